/*
 * Extends the Xamarin.Forms Label with two bindable properties, a text string and an array of
 * colors, each defaulting to null and settable through bindings or styles.
 */
using System.Linq.Expressions;
using Xamarin.Forms;

namespace ChordGame
{
	public class ColoredLabel : Label
	{
		public static readonly BindableProperty ColoredTextProperty =
			BindableProperty.Create<ColoredLabel, string>(p => p.ColoredText, null);

		public string ColoredText
		{
			get => (string)GetValue(ColoredTextProperty);
			set => SetValue(ColoredTextProperty, value);
		}

		/// <summary>
		/// The array is stored by reference, so editing its elements in place raises no change
		/// notification; assign a new array to signal a change.
		/// </summary>
		public static readonly BindableProperty TextColorsProperty =
			BindableProperty.Create<ColoredLabel, Color[]>(p => p.TextColors, null);

		public Color[] TextColors
		{
			get => (Color[])GetValue(TextColorsProperty);
			set => SetValue(TextColorsProperty, value);
		}
	}
}
