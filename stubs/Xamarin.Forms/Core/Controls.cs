// Stand-in for Xamarin.Forms: the controls (Label, Button, Image and sources, Entry, Editor, Switch, Picker, Slider, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue)
        {
            OldTextValue = oldTextValue;
            NewTextValue = newTextValue;
        }

        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    public class ToggledEventArgs : EventArgs
    {
        public ToggledEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(double oldValue, double newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double OldValue { get; }
        public double NewValue { get; }
    }

    [ContentProperty("Text")]
    public class Label : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Label), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Label), Color.Default);
        /// <summary>
        /// This default is a fixed 14, whereas Xamarin.Forms takes its default from the platform's
        /// named default size; Button and InputView do the same here.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Label), 14.0);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(Label), FontAttributes.None);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty VerticalTextAlignmentProperty = BindableProperty.Create(nameof(VerticalTextAlignment), typeof(TextAlignment), typeof(Label), TextAlignment.Start);
        public static readonly BindableProperty LineBreakModeProperty = BindableProperty.Create(nameof(LineBreakMode), typeof(LineBreakMode), typeof(Label), LineBreakMode.WordWrap);
        public static readonly BindableProperty TextDecorationsProperty = BindableProperty.Create(nameof(TextDecorations), typeof(TextDecorations), typeof(Label), TextDecorations.None);

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public Color TextColor { get { return (Color)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontAttributes FontAttributes { get { return (FontAttributes)GetValue(FontAttributesProperty); } set { SetValue(FontAttributesProperty, value); } }
        public TextAlignment HorizontalTextAlignment { get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); } set { SetValue(HorizontalTextAlignmentProperty, value); } }
        public TextAlignment VerticalTextAlignment { get { return (TextAlignment)GetValue(VerticalTextAlignmentProperty); } set { SetValue(VerticalTextAlignmentProperty, value); } }
        public LineBreakMode LineBreakMode { get { return (LineBreakMode)GetValue(LineBreakModeProperty); } set { SetValue(LineBreakModeProperty, value); } }
        public TextDecorations TextDecorations { get { return (TextDecorations)GetValue(TextDecorationsProperty); } set { SetValue(TextDecorationsProperty, value); } }

        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public TextAlignment XAlign { get { return HorizontalTextAlignment; } set { HorizontalTextAlignment = value; } }

        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public TextAlignment YAlign { get { return VerticalTextAlignment; } set { VerticalTextAlignment = value; } }
    }

    public class Button : View
    {
        public sealed class ButtonContentLayout
        {
            public enum ImagePosition { Left, Top, Right, Bottom }

            public ButtonContentLayout(ImagePosition position, double spacing)
            {
                Position = position;
                Spacing = spacing;
            }

            public ImagePosition Position { get; }
            public double Spacing { get; }
        }

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Button), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Button), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(Button), 14.0);
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(Button), FontAttributes.None);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(Button), Color.Default);
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(Button), -1.0);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(int), typeof(Button), -1);
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(Button), null);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Button), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Button), null);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Button), default(Thickness));
        public static readonly BindableProperty ContentLayoutProperty = BindableProperty.Create(nameof(ContentLayout), typeof(ButtonContentLayout), typeof(Button), new ButtonContentLayout(ButtonContentLayout.ImagePosition.Left, 10));

        public event EventHandler Clicked;
        /// <summary>
        /// Nothing in this stub raises Pressed, whereas Xamarin.Forms raises it from SendPressed
        /// and also has a Released event.
        /// </summary>
        public event EventHandler Pressed;

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public Color TextColor { get { return (Color)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontAttributes FontAttributes { get { return (FontAttributes)GetValue(FontAttributesProperty); } set { SetValue(FontAttributesProperty, value); } }
        public Color BorderColor { get { return (Color)GetValue(BorderColorProperty); } set { SetValue(BorderColorProperty, value); } }
        public double BorderWidth { get { return (double)GetValue(BorderWidthProperty); } set { SetValue(BorderWidthProperty, value); } }
        public int CornerRadius { get { return (int)GetValue(CornerRadiusProperty); } set { SetValue(CornerRadiusProperty, value); } }
        public ImageSource ImageSource { get { return (ImageSource)GetValue(ImageSourceProperty); } set { SetValue(ImageSourceProperty, value); } }
        /// <summary>
        /// Setting Command here neither subscribes to CanExecuteChanged nor changes IsEnabled, as
        /// Xamarin.Forms does, so a command that cannot run leaves the button enabled.
        /// </summary>
        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }
        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }
        public ButtonContentLayout ContentLayout { get { return (ButtonContentLayout)GetValue(ContentLayoutProperty); } set { SetValue(ContentLayoutProperty, value); } }

        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public int BorderRadius { get { return CornerRadius; } set { CornerRadius = value; } }

        // The user's click.
        public void SendClicked()
        {
            if (!IsEnabled)
            {
                return;
            }
            // CanExecute is asked at click time; Xamarin.Forms executes the command directly and
            // relies on IsEnabled.
            ICommand cmd = Command;
            if (cmd != null && cmd.CanExecute(CommandParameter))
            {
                cmd.Execute(CommandParameter);
            }
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ImageButton : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(ImageButton), null);
        public static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(ImageButton), Aspect.AspectFit);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ImageButton), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ImageButton), null);

        public event EventHandler Clicked;

        public ImageSource Source { get { return (ImageSource)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
        public Aspect Aspect { get { return (Aspect)GetValue(AspectProperty); } set { SetValue(AspectProperty, value); } }
        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }

        /// <summary>
        /// There is no IsEnabled check, unlike Button above and Xamarin.Forms' ImageButton, so a
        /// disabled ImageButton still runs its command and raises Clicked.
        /// </summary>
        public void SendClicked()
        {
            ICommand cmd = Command;
            if (cmd != null && cmd.CanExecute(CommandParameter))
            {
                cmd.Execute(CommandParameter);
            }
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public abstract class ImageSource : Element
    {
        public static ImageSource FromStream(Func<Stream> stream)
        {
            // When Stream is invoked, the factory runs synchronously on the caller's thread and
            // the token is ignored; Xamarin.Forms wraps the factory in Task.Run with that token.
            return new StreamImageSource { Stream = token => Task.FromResult(stream()) };
        }

        public static ImageSource FromFile(string file)
        {
            return new FileImageSource { File = file };
        }

        /// <summary>
        /// Every non-null string becomes a FileImageSource; Xamarin.Forms turns an absolute
        /// non-file URI into a UriImageSource instead.
        /// </summary>
        public static implicit operator ImageSource(string source)
        {
            return source == null ? null : FromFile(source);
        }
    }

    public sealed class StreamImageSource : ImageSource
    {
        public Func<CancellationToken, Task<Stream>> Stream { get; set; }
    }

    public sealed class FileImageSource : ImageSource
    {
        public string File { get; set; }

        public static implicit operator FileImageSource(string file)
        {
            return file == null ? null : new FileImageSource { File = file };
        }

        public static implicit operator string(FileImageSource file)
        {
            return file?.File;
        }
    }

    public interface IImageController
    {
        void SetIsLoading(bool isLoading);
    }

    public class Image : View, IImageController
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(Image), null);
        public static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(Image), Aspect.AspectFit);
        public static readonly BindableProperty IsOpaqueProperty = BindableProperty.Create(nameof(IsOpaque), typeof(bool), typeof(Image), false);
        /// <summary>
        /// This is an ordinary property here, so any caller can SetValue it; Xamarin.Forms exposes
        /// IsLoading through a read-only property key.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(Image), false);

        public ImageSource Source { get { return (ImageSource)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
        public Aspect Aspect { get { return (Aspect)GetValue(AspectProperty); } set { SetValue(AspectProperty, value); } }
        public bool IsOpaque { get { return (bool)GetValue(IsOpaqueProperty); } set { SetValue(IsOpaqueProperty, value); } }
        public bool IsLoading { get { return (bool)GetValue(IsLoadingProperty); } }

        void IImageController.SetIsLoading(bool isLoading)
        {
            SetValue(IsLoadingProperty, isLoading);
        }
    }

    public abstract class InputView : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(InputView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((InputView)b).TextChanged?.Invoke(b, new TextChangedEventArgs((string)o, (string)n)));
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(InputView), Keyboard.Default);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(InputView), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(InputView), Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(InputView), 14.0);

        public event EventHandler<TextChangedEventArgs> TextChanged;
        /// <summary>
        /// Nothing in this stub raises Completed; Xamarin.Forms raises it from SendCompleted.
        /// </summary>
        public event EventHandler Completed;

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public Keyboard Keyboard { get { return (Keyboard)GetValue(KeyboardProperty); } set { SetValue(KeyboardProperty, value); } }
        public string Placeholder { get { return (string)GetValue(PlaceholderProperty); } set { SetValue(PlaceholderProperty, value); } }
        public Color TextColor { get { return (Color)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
    }

    public class Entry : InputView
    {
        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(Entry), false);
        public static readonly BindableProperty PlaceholderColorProperty = BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(Entry), Color.Default);
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Entry), TextAlignment.Start);

        public bool IsPassword { get { return (bool)GetValue(IsPasswordProperty); } set { SetValue(IsPasswordProperty, value); } }
        public Color PlaceholderColor { get { return (Color)GetValue(PlaceholderColorProperty); } set { SetValue(PlaceholderColorProperty, value); } }
        public TextAlignment HorizontalTextAlignment { get { return (TextAlignment)GetValue(HorizontalTextAlignmentProperty); } set { SetValue(HorizontalTextAlignmentProperty, value); } }
    }

    public class Editor : InputView
    {
    }

    public class Switch : View
    {
        public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(Switch), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Switch)b).Toggled?.Invoke(b, new ToggledEventArgs((bool)n)));

        public event EventHandler<ToggledEventArgs> Toggled;

        public bool IsToggled { get { return (bool)GetValue(IsToggledProperty); } set { SetValue(IsToggledProperty, value); } }
    }

    public class Slider : View
    {
        /// <summary>
        /// Minimum and Maximum carry no validation, and changing them does not re-clamp Value;
        /// Xamarin.Forms rejects a Minimum not below Maximum and the reverse, and clamps Value
        /// again when either changes.
        /// </summary>
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(nameof(Minimum), typeof(double), typeof(Slider), 0.0);
        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(nameof(Maximum), typeof(double), typeof(Slider), 1.0);
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(Slider), 0.0, BindingMode.TwoWay,
            coerceValue: (b, v) => Math.Min(((Slider)b).Maximum, Math.Max(((Slider)b).Minimum, (double)v)),
            propertyChanged: (b, o, n) => ((Slider)b).ValueChanged?.Invoke(b, new ValueChangedEventArgs((double)o, (double)n)));

        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        public double Minimum { get { return (double)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        public double Maximum { get { return (double)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
    }

    public class ActivityIndicator : View
    {
        public static readonly BindableProperty IsRunningProperty = BindableProperty.Create(nameof(IsRunning), typeof(bool), typeof(ActivityIndicator), false);
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(ActivityIndicator), Color.Default);

        public bool IsRunning { get { return (bool)GetValue(IsRunningProperty); } set { SetValue(IsRunningProperty, value); } }
        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }
    }

    public class BoxView : View
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(BoxView), Color.Default);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(BoxView), 0.0);

        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }
        public double CornerRadius { get { return (double)GetValue(CornerRadiusProperty); } set { SetValue(CornerRadiusProperty, value); } }
    }

    public class Picker : View
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Picker), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Picker), Color.Default);
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(Picker), -1, BindingMode.TwoWay,
            coerceValue: (b, v) => ((Picker)b).CoerceIndex((int)v),
            propertyChanged: (b, o, n) => ((Picker)b).OnSelectedIndexChanged());
        /// <summary>
        /// Only assigning a new list resets the items; this stub does not listen to an
        /// INotifyCollectionChanged source, unlike Xamarin.Forms, so adding to or removing from the
        /// bound list leaves Items and the selection stale.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(Picker), null,
            propertyChanged: (b, o, n) => ((Picker)b).ResetItems());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(Picker), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Picker)b).OnSelectedItemChanged(n));

        private readonly ObservableCollection<string> _items = new ObservableCollection<string>();
        private BindingBase _itemDisplayBinding;
        private bool _syncing;

        public Picker()
        {
            _items.CollectionChanged += (s, e) =>
            {
                if (ItemsSource == null)
                {
                    SelectedIndex = CoerceIndex(SelectedIndex);
                }
            };
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Items stays writable while ItemsSource is set, and ResetItems overwrites it on the next
        /// reset; Xamarin.Forms locks Items then and throws on changes.
        /// </summary>
        public IList<string> Items { get { return _items; } }
        public string Title { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }
        public Color TextColor { get { return (Color)GetValue(TextColorProperty); } set { SetValue(TextColorProperty, value); } }
        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public IList ItemsSource { get { return (IList)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }

        public BindingBase ItemDisplayBinding
        {
            get { return _itemDisplayBinding; }
            set { _itemDisplayBinding = value; ResetItems(); }
        }

        private int Count
        {
            get { return ItemsSource != null ? ItemsSource.Count : _items.Count; }
        }

        private int CoerceIndex(int index)
        {
            return Math.Min(Math.Max(index, -1), Count - 1);
        }

        private void ResetItems()
        {
            if (ItemsSource == null)
            {
                return;
            }
            _syncing = true;
            _items.Clear();
            foreach (object item in ItemsSource)
            {
                _items.Add(DisplayOf(item));
            }
            _syncing = false;
            int index = SelectedItem != null ? ItemsSource.IndexOf(SelectedItem) : SelectedIndex;
            SelectedIndex = CoerceIndex(index);
            OnSelectedIndexChanged();
        }

        private string DisplayOf(object item)
        {
            // Only a Binding is copied onto the helper label, keeping just its path, converter,
            // parameter and format; any other BindingBase falls back to ToString, whereas
            // Xamarin.Forms applies whatever ItemDisplayBinding it is given.
            var binding = _itemDisplayBinding as Binding;
            if (binding == null || item == null)
            {
                return item?.ToString();
            }
            var holder = new Label { BindingContext = item };
            holder.SetBinding(Label.TextProperty, new Binding(binding.Path, BindingMode.OneWay, binding.Converter, binding.ConverterParameter, binding.StringFormat));
            return holder.Text;
        }

        private void OnSelectedIndexChanged()
        {
            if (_syncing)
            {
                return;
            }
            _syncing = true;
            int index = SelectedIndex;
            SelectedItem = index < 0 ? null : ItemsSource != null ? ItemsSource[index] : _items[index];
            _syncing = false;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnSelectedItemChanged(object item)
        {
            if (_syncing)
            {
                return;
            }
            SelectedIndex = ItemsSource != null ? ItemsSource.IndexOf(item) : _items.IndexOf(item as string);
        }
    }
}
