/*
 * Holds a measured SizeF bounds together with a font size.
 */
namespace Zendelix.Helpers
{
	public struct MeasureResult
	{
		public System.Drawing.SizeF Bounds;
		public float FontSize;
	}
}
