/*
 * Two implicit values: String is 0 and Fret is 1.
 */
namespace Zendelix.Views
{
	public enum NoteSelectionMode
	{
		String,
		Fret
	}
}
