/*
 * Two explicit values: CopyDelete is 0 and Paste is 1.
 */
namespace Zendelix.Enums
{
	public enum ChordsContextMode
	{
		CopyDelete = 0,
		Paste = 1
	}
}
