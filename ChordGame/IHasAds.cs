/*
 * Contract for something that can attempt to show an advertisement.
 */
namespace ChordGame {
    public interface IHasAds
    {
        void TryShowAd();
    }
}
