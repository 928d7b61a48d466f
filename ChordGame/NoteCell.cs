/*
 * A square-cornered button that shows one semitone's name, with a larger font on non-phone
 * devices. IsWrongAnswer switches its background between the major and minor button colours, and
 * only changes it when the value actually changes.
 */
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame
{
	public class NoteCell : GameButton
	{
		int width;

		public Semitone Semitone { get; set; }

		public NoteCell(Semitone semitone)
		{
			Semitone = semitone;
			SetupView();
		}

		void SetupView()
		{
			var displayInfo = DependencyService.Get<IDisplayInfo>();
            FontSize = (Device.Idiom == TargetIdiom.Phone) ? 16 : 26;

            BackgroundColor = Colors.MinorButtonColor;
			BorderWidth = displayInfo.PrepareBorder(3);
			BorderRadius = 0;
            Text = Semitone.Name;
        }

		bool _isWrongAnswer;

		public bool IsWrongAnswer
		{
			get { return _isWrongAnswer; }
			set { 
				if(_isWrongAnswer != value) {
					_isWrongAnswer = value;
					BackgroundColor = value ? Colors.MajorButtonColor : Colors.MinorButtonColor;
				}
			}
		}
	}
}
