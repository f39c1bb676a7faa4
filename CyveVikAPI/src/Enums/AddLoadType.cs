namespace CyveVikAPI.Enums
{
    public enum AddLoadType
    {
        /// <summary>
        /// Sums the new load with the existing one.
        /// </summary>
        AddLoad,    // This is used to add/sum new load.
        ReplaceLoad // This is used to replace loads.
    }
}
