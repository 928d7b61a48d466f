/*
 * An element that, whenever drawn, writes its Text in TextColor inside its bounds through its draw
 * adapter.
 */
using System.Drawing;
using Zendelix.EngineElements;
using Zendelix.UI;

namespace Zendelix.Helper
{
	public class LabelElement: Element
	{
		public EngineColor TextColor { get; set; }
		public string Text { get; set; }
		
		public LabelElement ()
		{
		}
		
		public override void Draw (RectangleF rect = new RectangleF ())
		{
			adapter.SetFillColor(TextColor);
			adapter.DrawText (Bounds, Text, true, true);
		}
	}
}
