/*
 * Display metrics contract: pick a value by screen-size class, scale fonts and units, size borders
 * and read safe-area insets.
 */
using Xamarin.Forms;

namespace ChordGame
{
    public interface IDisplayInfo
    {
        T GetValueForDisplaySize<T>(T def, T small, T normal, T large, T xlarge);
        int CalculateFontSize(float scale);
        float PrepareXFUnit(float scale);
        float PrepareBorder(float borderWidth);
        Thickness GetSafeAreaInsets();
    }
}
