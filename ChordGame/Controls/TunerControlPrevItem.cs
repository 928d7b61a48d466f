/*
 * Holds a correct and a user answer for one history entry. A mismatch gives two colors and the
 * text "user |(correct)"; a match gives one color and the correct note alone.
 */
using Zendelix.Services;
using Xamarin.Forms;

namespace ChordGame.Controls {
	public class TunerControlPrevItem {
		public SemitoneOctave CorrectAnswer { get; set; }
		public SemitoneOctave UserAnswer { get; set; }
		public Color[] TextColors { get {
				if (!CorrectAnswer.Equals(UserAnswer)) {
					return new Color[] { Colors.MajorButtonColor, Colors.MinorButtonColor };
				} else {
					return new Color[] { Colors.MinorButtonColor };
				}
			}
		}

		public override string ToString() {
			if (!CorrectAnswer.NoteAndOctaveEquals(UserAnswer)) {
				return $"{UserAnswer} |({CorrectAnswer})";
			} else {
				return CorrectAnswer.ToString();
			}
		}
	}
}
