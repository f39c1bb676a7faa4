/*
 * Holds which view is active and two flags that show or hide vertical and horizontal stringer
 * forces.
 */
using LinearProgramming.Loads;
using LinearProgramming.Results;

namespace LinearProgramming
{
    public class DisplayOptions
    {
        public ActiveView activeView = ActiveView.Modelling;

        public bool showVerticalStringerForces { get; set; } = true;
        public bool showHorizontalStringerForces { get; set; } = true;
    }
}
