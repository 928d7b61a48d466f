/*
 * Separate horizontal and vertical alignment enums, each 0 to 2, Center 1.
 */
namespace Zendelix.Enums
{
	public enum HorizontalTextAlignment
	{
		Left = 0,
		Center = 1,
		Right = 2
	}
	public enum VerticalTextAlignment
	{
		Top = 0,
		Center = 1,
		Bottom = 2
	}
}
