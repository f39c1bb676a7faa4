/*
 * Lists the program's views; Reinforcement is set to 4, so no member has value 3.
 */
namespace LinearProgramming
{
    public enum ActiveView
    {
        Modelling,
        ReactionsAndShearForces,
        StringerForces,
        Reinforcement = 4
        
    }
}
