/*
 * Platform contract that vibrates the device for the given duration.
 */
namespace ChordGame
{
    public interface IVibrator
    {
        void Vibrate(long duration);
    }
}
