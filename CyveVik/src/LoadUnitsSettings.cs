using GenerelFunctions;

namespace CyveVik
{
    /// <summary>
    /// Gives the model's units the default units as soon as it is created: those kept in
    /// Settings.pss by the units dialog, else the built-in ones.
    /// </summary>
    public class LoadUnitsSettings
    {
        public LoadUnitsSettings()
        {
            VariablesCyveVik.SetDefaultUnits();
            for (int i = 0; i < VariablesCyveVik.AllUnits.Length; i++)
            {
                OpenUnitsSettings.Units[i].ChangeUnit(VariablesCyveVik.AllUnits[i].Unit, VariablesCyveVik.AllUnits[i].Decimals);
            }
        }
    }
}
