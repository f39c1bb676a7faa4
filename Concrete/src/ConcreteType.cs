/*
 * Holds a named concrete grade with its fck value; the constructor sets both once, and the private
 * setters keep them fixed after construction.
 */
namespace Concrete
{
    public class ConcreteType
    {

        #region Properties

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// fck
        /// </summary>
        public double fck { get; private set; }

        #endregion

        #region Constructors

        public ConcreteType(string Name, double fck)
        {
            this.Name = Name;
            this.fck = fck;
        }

        #endregion

    }
}
