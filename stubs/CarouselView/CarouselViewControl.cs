// Stand-in for CarouselView.FormsPlugin: a Forms view holding its items, item template and current position.
using System;
using System.Collections;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical
    }

    public class PositionSelectedEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    public class CarouselViewControl : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null);

        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((CarouselViewControl)bindable).PositionSelected?.Invoke(bindable, new PositionSelectedEventArgs { NewValue = (int)newValue }));

        public event EventHandler<PositionSelectedEventArgs> PositionSelected;

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public int Position
        {
            get { return (int)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public DataTemplate ItemTemplate { get; set; }
        public CarouselViewOrientation Orientation { get; set; }
        public int InterPageSpacing { get; set; }
        public bool ShowIndicators { get; set; }
        public Color IndicatorsTintColor { get; set; }
        public Color CurrentPageIndicatorTintColor { get; set; }
    }
}

namespace CarouselView.FormsPlugin.Android
{
    // The plug-in's Android renderer; only its start-up call is used.
    public class CarouselViewRenderer
    {
        public static bool IsInitialized { get; private set; }

        public static void Init()
        {
            IsInitialized = true;
        }
    }
}
