/*
 * Sets the chord's text: in type-only practice it is the first long type name, otherwise the short
 * name built from the descriptor and root.
 */
using Zendelix.Services;

namespace ChordGame
{
    public class ChordCell : BaseItemCell<ChordGameDto>
    {
        protected override void SetupView()
        {
            base.SetupView();
            Text = Item.ShowOnlyTypeName
                ? Item.Chord.Descriptor.LongNames[0]
                : ChordService.GetShortName(Item.Chord.Descriptor, Item.Chord.Root);
        }
    }
}
