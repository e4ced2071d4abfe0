/*
 * Declares area calculation; with no modifier it is internal to this assembly.
 */
namespace Shapes.Base
{
    interface IWithArea
    {
        double CalculateArea();
    }
}
