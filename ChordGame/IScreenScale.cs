/*
 * Platform contract returning the screen scale factor as a float.
 */
namespace ChordGame
{
    public interface IScreenScale
    {
        float GetScreenScale();
    }
}
