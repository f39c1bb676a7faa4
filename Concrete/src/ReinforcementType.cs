/*
 * Holds a named reinforcement type with its fy value; the constructor sets both once, and the
 * private setters keep them fixed, so shared instances stay unchanged.
 */
namespace Concrete
{
    public class ReinforcementType
    {

        #region Properties

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// fy
        /// </summary>
        public double fy { get; private set; }

        #endregion

        #region Constructors

        public ReinforcementType(string Name, double fy)
        {
            this.Name = Name;
            this.fy = fy;
        }

        #endregion

    }
}
