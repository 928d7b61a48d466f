/*
 * Positions an image can take relative to its content.
 */
namespace XLabs.Enums
{
    public enum ImageOrientation
    {
        ImageToLeft,
        ImageOnTop,
        ImageToRight,
        ImageOnBottom,
        ImageCentered
    }
}
