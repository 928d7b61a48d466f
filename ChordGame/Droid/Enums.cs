/*
 * Android-side enums naming animation styles and the single typeface the app references.
 */
namespace ChordGame.Droid
{
    public enum AnimationType
    {
        atNone,
        atScaling,
        atFlashing,
        atFlashingTap,
        atFading,
    }

    public enum TypefaceNames
    {
        RobotoCondensed
    }
}
