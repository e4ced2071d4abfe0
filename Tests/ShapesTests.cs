/*
 * Checks the full console text that EntryPoint.Run returns for the Shapes program.
 */
using System;
using Shapes.Base;
using Xunit;

namespace Tests
{
    [Collection("Console")]
    public class ShapesTests
    {
        [Fact]
        public void PrintsFiguresThenNameAndAreaThroughInterfaces()
        {
            // The final empty entry makes the joined text end with a newline after the last
            // printed line.
            var expected = new[] {
                "Square: 100.00000", "Rectangle: 150.00000", "Circle: 28.27433", "Square", "28.2743338823081", "",
            };
            Assert.Equal(string.Join(Environment.NewLine, expected), EntryPoint.Run(typeof(Shape).Assembly));
        }
    }
}
