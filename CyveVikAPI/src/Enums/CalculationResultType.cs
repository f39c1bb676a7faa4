/*
 * Tags a result as coming from the initial or the modified solution.
 */
namespace CyveVikAPI.Enums
{
    public enum CalculationResultType
    {
        ModifiedSolution,
        InitialSolution
    }
}
