/*
 * Computes a circle's area as pi times radius squared, so radius 3 prints as 28.27433.
 */
using System;

namespace Shapes.Base
{
    public class Circle : Shape
    {
        double r;

        public override double CalculateArea()
        {
            return Math.PI * r * r;
        }

        public Circle(double r)
        {
            this.r = r;
            Name = "Circle";
        }
    }
}
