/*
 * Cell that shows a SymbolInfo item's DurationStringValue as its text after the base setup.
 */
using ChordGame;
using ChordGame.Models;

namespace ChordGame
{
    public class SymbolItemCell : BaseItemCell<SymbolInfo>
    {
        protected override void SetupView()
        {
            base.SetupView();
            Text = Item.DurationStringValue;
        }
    }
}
