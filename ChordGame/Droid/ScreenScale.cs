/*
 * Reports the display's scaled density, which also reflects the user's font-size setting.
 */
using ChordGame.Models;
using Android.App;

namespace ChordGame.Droid
{
    public class ScreenScale : IScreenScale
    {
        public float GetScreenScale()
        {
            return Application.Context.Resources.DisplayMetrics.ScaledDensity;
        }
    }
}
