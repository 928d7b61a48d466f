/*
 * Shows one interval choice as a square-cornered cell whose text is the interval name NoteService
 * gives for its item.
 */
using Xamarin.Forms;
using Zendelix.Services;
using Zendelix.Enums;

namespace ChordGame
{
    public class IntervalCell : BaseItemCell<AccidentalPosition>
	{
		protected override void SetupView()
		{
            base.SetupView();
            Text = NoteService.ToIntervalName(Item);
            BorderRadius = 0;
		}
	}
}
