/*
 * Defines an internal two-member enum, whose first member is its default zero value.
 */
namespace CyveVik.Models.TrackingModels
{
    internal enum OptimizationParameter 
    {
        OptimalPlasticSolution,
        Custom
    }
}
