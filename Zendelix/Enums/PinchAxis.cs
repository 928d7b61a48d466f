/*
 * None is explicitly 0, then Horizontal is 1 and Vertical 2.
 */
namespace Zendelix.Enums
{
	public enum PinchAxis
	{
		None = 0,
		Horizontal,
		Vertical
	}
}
