/*
 * Cross (0, the default) or Square (1); the EditionName strings are lowercase here.
 */
namespace com.pelnerix.omg.data
{
    public enum CellsShapeFilterEnum
    {
        [EditionName("cross")]
        Cross = 0,

        [EditionName("square")]
        Square = 1
    }
}
