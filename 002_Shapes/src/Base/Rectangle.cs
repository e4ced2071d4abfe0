/*
 * Holds a rectangle's two side lengths, gives its area as their product and names it "Rectangle".
 */
namespace Shapes.Base
{
    public class Rectangle : Shape
    {
        double a;
        double b;

        public override double CalculateArea()
        {
            return a * b;
        }

        public Rectangle(double a, double b)
        {
            this.a = a;
            this.b = b;
            Name = "Rectangle";
        }
    }
}
