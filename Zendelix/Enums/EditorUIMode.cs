/*
 * Four editor modes with explicit values from 0 to 3.
 */
namespace Zendelix.Enums
{
	public enum EditorUIMode
	{
		Song = 0,
		Style = 1,
		Drumset = 2,
		Solo = 3
	}
}
