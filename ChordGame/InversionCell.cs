/*
 * Cell that shows its int item as localized inversion text after the base setup.
 */
using ChordGame;

namespace ChordGame
{
    public class InversionCell : BaseItemCell<int>
    {
        protected override void SetupView()
        {
            base.SetupView();
            Text = LocalizationHelper.GetInversionText(item);
        }
    }
}
