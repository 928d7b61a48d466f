using ChordGame.Models;
using Android.App;

namespace ChordGame.Droid
{
    public class ScreenScale : IScreenScale
    {
        public float GetScreenScale()
        {
            var context = Application.Context;
            return context.Resources.DisplayMetrics.ScaledDensity;
        }
    }
}
