// Stand-in for Microsoft.SolverFoundation.Common.UnsolvableModelException (Solver Foundation is not served).
using System;

namespace Microsoft.SolverFoundation.Common
{
    public class UnsolvableModelException : Exception
    {
    }
}
