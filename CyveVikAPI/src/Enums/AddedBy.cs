/*
 * Two-value tag that separates items added by the user from those added programmatically.
 */
namespace CyveVikAPI.Enums
{
    public enum AddedBy
    {
        User,
        Programmatically
    }
}
