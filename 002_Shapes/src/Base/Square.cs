/*
 * Passes the side as both Rectangle arguments, then sets Name to "Square".
 */
namespace Shapes.Base
{
    public class Square : Rectangle
    {
        public Square(double a)
            : base(a, a)
        {
            Name = "Square";
        }
    }
}
