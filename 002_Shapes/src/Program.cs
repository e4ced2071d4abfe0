/*
 * Prints three shapes via Shape.ToString, then reads a name and an area through the two
 * interfaces, and waits for Enter.
 */
using System;
using Shapes.Base;

namespace Shapes
{
    class Program
    {
        static void Main(string[] args)
        {
            Shape square = new Square(10);
            Rectangle rectangle = new Rectangle(10, 15);
            Circle circle = new Circle(3);
            Console.WriteLine(square);
            Console.WriteLine(rectangle);
            Console.WriteLine(circle);
            // Square gets Name through Shape.
            INamed named = square;
            Console.WriteLine(named.Name);
            // This prints the raw area, not ToString's five-decimal form.
            IWithArea withArea = circle;
            Console.WriteLine(withArea.CalculateArea());
            Console.ReadLine();
        }
    }
}
