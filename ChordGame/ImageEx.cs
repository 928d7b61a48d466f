/*
 * Extends the Forms Image with a bindable boolean, ShowDefaultImage, which defaults to true and is
 * stored through the bindable property system so bindings and styles can set it.
 */
using Xamarin.Forms;

namespace ChordGame
{
	public class ImageEx : Image
	{
		public static readonly BindableProperty ShowDefaultImageProperty = BindableProperty.Create(
			propertyName: nameof(ShowDefaultImage),
			returnType: typeof(bool),
			declaringType: typeof(ImageEx),
			defaultValue: true);

		public bool ShowDefaultImage
		{
			get { return (bool)GetValue(ShowDefaultImageProperty); }
			set { SetValue(ShowDefaultImageProperty, value); }
		}
	}
}
