/*
 * A borderless-looking game button styled with transparent background, bold white text, a font
 * size from FontService and a border width and corner radius scaled through IDisplayInfo; Button
 * returns the same instance typed as Button.
 */
using Xamarin.Forms;

namespace ChordGame
{
	public class GameButton : ExtendedButton
	{
		public Button Button { get { return this; } }

		public GameButton()
		{
			SetupView();
		}

		private void SetupView()
		{
			BackgroundColor = Color.Transparent;
			AllCaps = false;
			FontAttributes = FontAttributes.Bold;
			this.Clickable = false;
			TextColor = Color.White;
			FontSize = FontService.Instance.GetFontSize(1.2f);
			BorderWidth = (double)DependencyService.Get<IDisplayInfo>().PrepareBorder(3);
			BorderRadius = (int)DependencyService.Get<IDisplayInfo>().PrepareXFUnit(10);
			HorizontalOptions = LayoutOptions.Fill;
			VerticalOptions = LayoutOptions.Fill;
		}
	}
}
