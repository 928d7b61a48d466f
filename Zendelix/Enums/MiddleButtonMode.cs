/*
 * Four explicit values: Save, Remix, SaveRemix and Clear, 0 to 3.
 */
namespace Zendelix.Enums
{
	public enum MiddleButtonMode
	{
		Save = 0,
		Remix = 1,
		SaveRemix = 2,
		Clear = 3
	}
}
