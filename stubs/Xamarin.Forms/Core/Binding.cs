// Stand-in for Xamarin.Forms: Binding, converters, the path walker and the SetBinding extensions.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;

namespace Xamarin.Forms
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }
        public object FallbackValue { get; set; }
        public object TargetNullValue { get; set; }
    }

    public sealed class Binding : BindingBase
    {
        public const string SelfPath = ".";

        public Binding()
        {
        }

        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null,
            object converterParameter = null, string stringFormat = null, object source = null)
        {
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        public string Path { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }

        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public static Binding Create<TSource>(Expression<Func<TSource, object>> propertyGetter, BindingMode mode = BindingMode.Default,
            IValueConverter converter = null, object converterParameter = null, string stringFormat = null)
        {
            return new Binding(PathOf(propertyGetter.Body), mode, converter, converterParameter, stringFormat);
        }

        internal static string PathOf(Expression e)
        {
            var parts = new List<string>();
            while (e != null)
            {
                if (e is UnaryExpression u)
                {
                    e = u.Operand;
                }
                else if (e is MemberExpression m)
                {
                    parts.Insert(0, m.Member.Name);
                    e = m.Expression;
                }
                else
                {
                    break;
                }
            }
            return parts.Count == 0 ? SelfPath : string.Join(".", parts);
        }
    }

    // One binding applied to one target property: walks the path, listens to each step, writes back when TwoWay.
    internal sealed class BindingExpression
    {
        private readonly Binding _binding;
        private readonly BindableObject _target;
        private readonly BindableProperty _property;
        private readonly List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>> _listeners =
            new List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>>();
        private object _leaf;
        private PropertyInfo _leafProperty;

        public BindingExpression(BindingBase binding, BindableObject target, BindableProperty property)
        {
            // Any BindingBase that is not a Binding, such as a TemplateBinding, is replaced here
            // by a binding to the context itself with default mode and no converter, and its own
            // settings are ignored. Xamarin.Forms resolves each kind of binding against its own
            // source.
            _binding = binding as Binding ?? new Binding(Binding.SelfPath);
            _target = target;
            _property = property;
        }

        public BindingMode Mode
        {
            get { return _binding.Mode == BindingMode.Default ? _property.DefaultBindingMode : _binding.Mode; }
        }

        public void Apply()
        {
            Detach();
            object source = _binding.Source;
            if (source == null)
            {
                source = _property == BindableObject.BindingContextProperty
                    ? (_target as Element)?.Parent?.BindingContext
                    : _target.BindingContext;
            }
            if (source == null)
            {
                return;
            }
            string path = string.IsNullOrEmpty(_binding.Path) ? Binding.SelfPath : _binding.Path.Trim();
            // Paths are split only on dots, and each part is looked up as a public instance
            // property. An indexer step such as "Items[0]" finds no property, so the binding falls
            // back. Xamarin.Forms supports indexers in paths.
            string[] parts = path == Binding.SelfPath ? new string[0] : path.Split('.');
            object current = source;
            bool resolved = true;
            _leaf = null;
            _leafProperty = null;
            for (int i = 0; i < parts.Length; i++)
            {
                if (current == null)
                {
                    resolved = false;
                    break;
                }
                string name = parts[i];
                if (Mode != BindingMode.OneTime && current is INotifyPropertyChanged npc)
                {
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                        {
                            Apply();
                        }
                    };
                    // The handlers are plain strong subscriptions, so each source object along the
                    // path keeps this expression and its target alive until Detach runs.
                    // Xamarin.Forms subscribes through weak proxies, so it does not hold the
                    // target this way.
                    npc.PropertyChanged += handler;
                    _listeners.Add(new KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>(npc, handler));
                }
                PropertyInfo pi = current.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (pi == null)
                {
                    resolved = false;
                    break;
                }
                _leaf = current;
                _leafProperty = pi;
                current = pi.GetValue(current);
            }
            if (Mode == BindingMode.OneWayToSource)
            {
                UpdateSource(_target.GetValue(_property));
                return;
            }
            object value = resolved ? current : _binding.FallbackValue ?? _property.DefaultValue;
            if (resolved && value == null && _binding.TargetNullValue != null)
            {
                value = _binding.TargetNullValue;
            }
            if (_binding.Converter != null)
            {
                value = _binding.Converter.Convert(value, _property.ReturnType, _binding.ConverterParameter, CultureInfo.CurrentUICulture);
            }
            if (_binding.StringFormat != null)
            {
                value = string.Format(_binding.StringFormat, value);
            }
            _target.SetValueFromBinding(_property, value);
        }

        public void UpdateSource(object value)
        {
            if (_leaf == null || _leafProperty == null || !_leafProperty.CanWrite)
            {
                return;
            }
            if (_binding.Converter != null)
            {
                value = _binding.Converter.ConvertBack(value, _leafProperty.PropertyType, _binding.ConverterParameter, CultureInfo.CurrentUICulture);
            }
            _leafProperty.SetValue(_leaf, TypeConversion.ConvertTo(value, _leafProperty.PropertyType));
        }

        public void Detach()
        {
            foreach (var pair in _listeners)
            {
                pair.Key.PropertyChanged -= pair.Value;
            }
            _listeners.Clear();
        }
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path,
            BindingMode mode = BindingMode.Default, IValueConverter converter = null, string stringFormat = null)
        {
            self.SetBinding(targetProperty, new Binding(path, mode, converter, null, stringFormat));
        }

        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public static void SetBinding<TSource>(this BindableObject self, BindableProperty targetProperty,
            Expression<Func<TSource, object>> sourceProperty, BindingMode mode = BindingMode.Default,
            IValueConverter converter = null, string stringFormat = null)
        {
            self.SetBinding(targetProperty, new Binding(Binding.PathOf(sourceProperty.Body), mode, converter, null, stringFormat));
        }
    }

    // Plain conversions used by SetValue, bindings and XAML attributes.
    internal static class TypeConversion
    {
        public static object ConvertTo(object value, Type type)
        {
            if (value == null || type == typeof(object) || type.IsInstanceOfType(value))
            {
                return value;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is string s)
            {
                return FromString(s, target);
            }
            if (target == typeof(string))
            {
                return value.ToString();
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, value);
            }
            MethodInfo op = FindImplicit(target, value.GetType()) ?? FindImplicit(value.GetType(), value.GetType(), target);
            if (op != null)
            {
                return op.Invoke(null, new[] { value });
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
            {
                return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
            }
            // Where no conversion applies, the value is returned as it came, and the caller stores
            // it even though it is not of the property's type. Xamarin.Forms does not store a
            // value it cannot convert.
            return value;
        }

        public static object FromString(string s, Type target)
        {
            if (target == typeof(string) || target == typeof(object))
            {
                return s;
            }
            if (target.IsEnum)
            {
                return Enum.Parse(target, s.Replace("|", ","), true);
            }
            if (target == typeof(Color))
            {
                return Color.Parse(s);
            }
            if (target == typeof(Thickness))
            {
                double[] n = Numbers(s);
                return n.Length == 1 ? new Thickness(n[0]) : n.Length == 2 ? new Thickness(n[0], n[1]) : new Thickness(n[0], n[1], n[2], n[3]);
            }
            if (target == typeof(LayoutOptions))
            {
                return typeof(LayoutOptions).GetField(s.Trim()).GetValue(null);
            }
            if (target == typeof(GridLength))
            {
                return GridLength.Parse(s);
            }
            if (target == typeof(Rectangle))
            {
                double[] n = Numbers(s);
                return new Rectangle(n[0], n[1], n[2], n[3]);
            }
            if (target == typeof(ImageSource) || target == typeof(FileImageSource))
            {
                return (FileImageSource)s;
            }
            if (target == typeof(Keyboard))
            {
                return typeof(Keyboard).GetProperty(s.Trim()).GetValue(null);
            }
            if (target == typeof(ColumnDefinitionCollection) || target == typeof(RowDefinitionCollection))
            {
                return GridLength.ParseDefinitions(s, target);
            }
            if (typeof(IConvertible).IsAssignableFrom(target))
            {
                return System.Convert.ChangeType(s, target, CultureInfo.InvariantCulture);
            }
            MethodInfo op = FindImplicit(target, typeof(string));
            return op != null ? op.Invoke(null, new object[] { s }) : s;
        }

        private static double[] Numbers(string s)
        {
            string[] parts = s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var result = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                result[i] = double.Parse(parts[i], CultureInfo.InvariantCulture);
            }
            return result;
        }

        private static MethodInfo FindImplicit(Type owner, Type from, Type to = null)
        {
            foreach (MethodInfo m in owner.GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                if (m.Name == "op_Implicit" && m.GetParameters()[0].ParameterType.IsAssignableFrom(from)
                    && (to == null ? m.ReturnType == owner : to.IsAssignableFrom(m.ReturnType)))
                {
                    return m;
                }
            }
            return null;
        }
    }
}
