/*
 * Base for named shapes: subclasses set Name through the protected setter in their constructors
 * and supply CalculateArea, and ToString joins the two.
 */
namespace Shapes.Base
{
    public abstract class Shape : INamed, IWithArea
    {
        private string name;
        public string Name
        {
            get
            {
                return this.name;
            }
            protected set
            {
                this.name = value;
            }
        }
        public abstract double CalculateArea();
        public override string ToString()
        {
            // Five decimals, e.g. "Circle: 28.27433".
            return Name + ": " + CalculateArea().ToString("0.00000");
        }
    }
}
