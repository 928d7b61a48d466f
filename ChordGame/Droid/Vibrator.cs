/*
 * Wraps the Android system vibrator, which is fetched once from the current main activity at
 * construction, so MainActivity.Current must be set before a Vibrator is created.
 */
using ChordGame.Models;
using Vibra = Android.OS.Vibrator;

namespace ChordGame.Droid
{
    public class Vibrator : IVibrator
    {
        private Vibra _vibrator;

        public Vibrator()
        {
            _vibrator =  (Vibra)MainActivity.Current.ApplicationContext.GetSystemService(Android.Content.Context.VibratorService);
        }

        public void Vibrate(long duration)
        {
            // The duration is in milliseconds, as the Android API expects.
            _vibrator.Vibrate(duration);
        }
    }
}
