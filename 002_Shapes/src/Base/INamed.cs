/*
 * Exposes a read-only name, which Shape implements and Program reads.
 */
namespace Shapes.Base
{
    public interface INamed
    {
        string Name { get; }
    }
}
