/*
 * Two explicit values: Relative is 0 and Chords is 1.
 */
namespace Zendelix.Enums
{
	public enum ToolboxMode
	{
		Relative = 0,
		Chords = 1
	}
}
