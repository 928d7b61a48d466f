// Stand-in for Xamarin.Forms.Platform.Android: the renderer base classes the project subclasses.
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using AView = global::Android.Views.View;
using AViewGroup = global::Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement)
        {
        }
    }

    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }
        AView View { get; }
        event EventHandler<VisualElementChangedEventArgs> ElementChanged;
        void SetElement(VisualElement element);
    }

    public abstract class VisualElementRenderer<TElement> : AViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        [Obsolete("Kept from Xamarin.Forms 2.x")]
        protected VisualElementRenderer() : base(Forms.Context)
        {
        }

        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element { get { return Element; } }

        public AView View { get { return this; } }

        /// <summary>
        /// Xamarin.Forms throws ArgumentNullException for a null element; here null is accepted,
        /// detaches the old element and raises ElementChanged with a null NewElement.
        /// </summary>
        public void SetElement(TElement element)
        {
            TElement old = Element;
            if (old != null)
            {
                old.PropertyChanged -= OnElementPropertyChangedHandler;
            }
            Element = element;
            if (element != null)
            {
                element.PropertyChanged += OnElementPropertyChangedHandler;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            SetElement((TElement)element);
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
            ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(e.OldElement, e.NewElement));
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void OnElementPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            OnElementPropertyChanged(sender, e);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        [Obsolete("Kept from Xamarin.Forms 2.x")]
        protected ViewRenderer()
        {
        }

        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl()
        {
            return default(TNativeView);
        }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
            {
                RemoveView(Control);
            }
            Control = control;
            if (control != null)
            {
                AddView(control);
            }
        }
    }

    public class LabelRenderer : ViewRenderer<Label, TextView>
    {
        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public LabelRenderer()
        {
        }

        protected override TextView CreateNativeControl()
        {
            return new TextView(Context);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(CreateNativeControl());
                }
                UpdateText();
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Label.TextProperty.PropertyName || e.PropertyName == Label.TextColorProperty.PropertyName)
            {
                UpdateText();
            }
        }

        /// <summary>
        /// Only Text and TextColor reach the TextView, while fonts, alignment, line breaks and
        /// formatted text, which the library's LabelRenderer applies, are ignored, and a default
        /// TextColor leaves the previous color in place.
        /// </summary>
        private void UpdateText()
        {
            Control.Text = Element.Text;
            if (!Element.TextColor.IsDefault)
            {
                Control.SetTextColor(Element.TextColor.ToAndroid());
            }
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override EditText CreateNativeControl()
        {
            return new EditText(Context);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(CreateNativeControl());
                    Control.TextChanged += (s, args) =>
                    {
                        if (Element != null && Element.Text != Control.Text)
                        {
                            Element.Text = Control.Text;
                        }
                    };
                }
                Control.Text = e.NewElement.Text;
            }
            base.OnElementChanged(e);
        }

        /// <summary>
        /// Text is the only property kept in step, both ways, while placeholder, keyboard and text
        /// color, which the library's EntryRenderer applies, are ignored.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == InputView.TextProperty.PropertyName && Control.Text != Element.Text)
            {
                Control.Text = Element.Text;
            }
        }
    }

    public class ImageRenderer : ViewRenderer<Image, ImageView>
    {
        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public ImageRenderer()
        {
        }

        protected override ImageView CreateNativeControl()
        {
            return new ImageView(Context);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(CreateNativeControl());
                }
                TryUpdateBitmap(e.OldElement);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Image.SourceProperty.PropertyName)
            {
                TryUpdateBitmap();
            }
        }

        protected virtual async Task TryUpdateBitmap(Image previous = null)
        {
            try
            {
                await UpdateBitmap(previous).ConfigureAwait(false);
            }
            finally
            {
                ((IImageController)Element)?.SetIsLoading(false);
            }
        }

        // Decodes a stream source into the ImageView; other sources leave it empty.
        protected async Task UpdateBitmap(Image previous = null)
        {
            Image image = Element;
            if (image == null || Control == null)
            {
                return;
            }
            ((IImageController)image).SetIsLoading(true);
            // Files and URIs, which Xamarin.Forms loads through its image source handlers, are not
            // loaded by this stub.
            var streamSource = image.Source as StreamImageSource;
            if (streamSource?.Stream == null)
            {
                Control.SetImageDrawable(null);
                return;
            }
            using (Stream stream = await streamSource.Stream(System.Threading.CancellationToken.None).ConfigureAwait(false))
            {
                Control.SetImageBitmap(stream == null ? null : global::Android.Graphics.BitmapFactory.DecodeStream(stream));
            }
        }
    }

    /// <summary>
    /// Nothing is drawn here: the BoxView's Color, which the library's BoxRenderer paints, is never
    /// applied.
    /// </summary>
    public class BoxRenderer : VisualElementRenderer<BoxView>
    {
        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public BoxRenderer()
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public abstract class ViewRenderer<TView, TNativeView> : Xamarin.Forms.Platform.Android.ViewRenderer<TView, TNativeView>
        where TView : View where TNativeView : AView
    {
        [Obsolete("Kept from Xamarin.Forms 2.x")]
        protected ViewRenderer()
        {
        }
    }
}
