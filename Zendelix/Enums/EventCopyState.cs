/*
 * Four copy states with explicit values, from None 0 to Removed 3.
 */
namespace Zendelix.Enums
{
	public enum EventCopyState
	{
		None = 0,
		Selected = 1,
		InBuffer = 2,
		Removed = 3
	}
}
