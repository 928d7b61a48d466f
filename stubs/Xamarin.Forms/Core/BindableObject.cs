// Stand-in for Xamarin.Forms: BindableProperty and BindableObject (values, defaults, callbacks, bindings).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    public enum BindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneWayToSource,
        OneTime
    }

    public sealed class BindableProperty
    {
        public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate void BindingPropertyChangedDelegate<in TPropertyType>(BindableObject bindable, TPropertyType oldValue, TPropertyType newValue);
        public delegate void BindingPropertyChangingDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate void BindingPropertyChangingDelegate<in TPropertyType>(BindableObject bindable, TPropertyType oldValue, TPropertyType newValue);
        public delegate bool ValidateValueDelegate(BindableObject bindable, object value);
        public delegate bool ValidateValueDelegate<in TPropertyType>(BindableObject bindable, TPropertyType value);
        public delegate object CoerceValueDelegate(BindableObject bindable, object value);
        public delegate TPropertyType CoerceValueDelegate<TPropertyType>(BindableObject bindable, TPropertyType value);
        public delegate object CreateDefaultValueDelegate(BindableObject bindable);
        public delegate TPropertyType CreateDefaultValueDelegate<in TDeclarer, out TPropertyType>(TDeclarer bindable);

        public string PropertyName { get; private set; }
        public Type ReturnType { get; private set; }
        public Type DeclaringType { get; private set; }
        public object DefaultValue { get; private set; }
        public BindingMode DefaultBindingMode { get; private set; }
        internal bool IsAttached;
        internal ValidateValueDelegate Validate;
        internal BindingPropertyChangedDelegate Changed;
        internal BindingPropertyChangingDelegate Changing;
        internal CoerceValueDelegate Coerce;
        internal CreateDefaultValueDelegate DefaultCreator;

        private BindableProperty(string name, Type returnType, Type declaringType, object defaultValue, BindingMode mode,
            ValidateValueDelegate validate, BindingPropertyChangedDelegate changed, BindingPropertyChangingDelegate changing,
            CoerceValueDelegate coerce, CreateDefaultValueDelegate creator)
        {
            PropertyName = name;
            ReturnType = returnType;
            DeclaringType = declaringType;
            if (defaultValue == null && returnType.IsValueType)
            {
                defaultValue = Activator.CreateInstance(returnType);
            }
            DefaultValue = defaultValue;
            DefaultBindingMode = mode == BindingMode.Default ? BindingMode.OneWay : mode;
            Validate = validate;
            Changed = changed;
            Changing = changing;
            Coerce = coerce;
            DefaultCreator = creator;
        }

        /// <summary>
        /// Create checks no argument here. Xamarin.Forms throws ArgumentNullException for a null
        /// name, return type or declaring type, and ArgumentException when a non-null default does
        /// not fit the return type. In this stub a null return type fails with
        /// NullReferenceException in the constructor, and a mismatched default is kept as given.
        /// </summary>
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            return new BindableProperty(propertyName, returnType, declaringType, defaultValue, defaultBindingMode,
                validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator);
        }

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            var p = Create(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue,
                propertyChanged, propertyChanging, coerceValue, defaultValueCreator);
            p.IsAttached = true;
            return p;
        }

        [Obsolete("Generic form of XF 2.x")]
        public static BindableProperty Create<TDeclarer, TPropertyType>(Expression<Func<TDeclarer, TPropertyType>> getter,
            TPropertyType defaultValue, BindingMode defaultBindingMode = BindingMode.OneWay,
            ValidateValueDelegate<TPropertyType> validateValue = null, BindingPropertyChangedDelegate<TPropertyType> propertyChanged = null,
            BindingPropertyChangingDelegate<TPropertyType> propertyChanging = null, CoerceValueDelegate<TPropertyType> coerceValue = null,
            CreateDefaultValueDelegate<TDeclarer, TPropertyType> defaultValueCreator = null) where TDeclarer : BindableObject
        {
            var member = getter.Body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("getter must be a property expression", nameof(getter));
            }
            return Create(member.Member.Name, typeof(TPropertyType), typeof(TDeclarer), defaultValue, defaultBindingMode,
                validateValue == null ? null : (ValidateValueDelegate)((b, v) => validateValue(b, (TPropertyType)v)),
                propertyChanged == null ? null : (BindingPropertyChangedDelegate)((b, o, n) => propertyChanged(b, (TPropertyType)o, (TPropertyType)n)),
                propertyChanging == null ? null : (BindingPropertyChangingDelegate)((b, o, n) => propertyChanging(b, (TPropertyType)o, (TPropertyType)n)),
                coerceValue == null ? null : (CoerceValueDelegate)((b, v) => coerceValue(b, (TPropertyType)v)),
                defaultValueCreator == null ? null : (CreateDefaultValueDelegate)(b => defaultValueCreator((TDeclarer)b)));
        }

        public override string ToString()
        {
            return PropertyName;
        }
    }

    public abstract class BindableObject : INotifyPropertyChanged
    {
        private sealed class Slot
        {
            public object Value;
            public bool IsSet;
            public bool Inherited;
            public BindingExpression Binding;
        }

        public static readonly BindableProperty BindingContextProperty = BindableProperty.Create(nameof(BindingContext), typeof(object),
            typeof(BindableObject), null, BindingMode.OneWay, null, (b, o, n) => b.BindingContextChangedCore());

        private readonly Dictionary<BindableProperty, Slot> _slots = new Dictionary<BindableProperty, Slot>();

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get { return GetValue(BindingContextProperty); }
            set { SetValue(BindingContextProperty, value); }
        }

        public object GetValue(BindableProperty property)
        {
            if (property == null)
            {
                throw new ArgumentNullException(nameof(property));
            }
            Slot slot = GetSlot(property, false);
            if (slot != null && slot.IsSet)
            {
                return slot.Value;
            }
            if (property.DefaultCreator != null)
            {
                slot = GetSlot(property, true);
                slot.Value = property.DefaultCreator(this);
                // A value made by the default creator is marked as set here, so IsSet returns true
                // after the first GetValue. In Xamarin.Forms a created default still counts as a
                // default, and IsSet stays false.
                slot.IsSet = true;
                return slot.Value;
            }
            return property.DefaultValue;
        }

        public void SetValue(BindableProperty property, object value)
        {
            SetValueCore(property, value, false, false);
        }

        public bool IsSet(BindableProperty property)
        {
            Slot slot = GetSlot(property, false);
            return slot != null && slot.IsSet;
        }

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            if (binding == null)
            {
                throw new ArgumentNullException(nameof(binding));
            }
            RemoveBinding(targetProperty);
            Slot slot = GetSlot(targetProperty, true);
            slot.Binding = new BindingExpression(binding, this, targetProperty);
            slot.Binding.Apply();
        }

        public void RemoveBinding(BindableProperty property)
        {
            Slot slot = GetSlot(property, false);
            if (slot != null && slot.Binding != null)
            {
                slot.Binding.Detach();
                slot.Binding = null;
            }
        }

        public static void SetInheritedBindingContext(BindableObject bindable, object value)
        {
            Slot slot = bindable.GetSlot(BindingContextProperty, true);
            if ((slot.IsSet && !slot.Inherited) || slot.Binding != null)
            {
                return;
            }
            bindable.SetValueCore(BindingContextProperty, value, true, false);
            slot.Inherited = true;
        }

        protected virtual void OnBindingContextChanged()
        {
            BindingContextChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        internal void SetValueFromBinding(BindableProperty property, object value)
        {
            SetValueCore(property, value, true, true);
        }

        internal void ApplyBindings()
        {
            foreach (var pair in new List<KeyValuePair<BindableProperty, Slot>>(_slots))
            {
                if (pair.Value.Binding != null && pair.Key != BindingContextProperty)
                {
                    pair.Value.Binding.Apply();
                }
            }
        }

        private void BindingContextChangedCore()
        {
            Slot slot = GetSlot(BindingContextProperty, true);
            slot.Inherited = false;
            ApplyBindings();
            OnBindingContextChanged();
        }

        private Slot GetSlot(BindableProperty property, bool create)
        {
            Slot slot;
            if (!_slots.TryGetValue(property, out slot) && create)
            {
                slot = new Slot();
                _slots[property] = slot;
            }
            return slot;
        }

        private void SetValueCore(BindableProperty property, object value, bool fromBinding, bool keepBinding)
        {
            if (property == null)
            {
                throw new ArgumentNullException(nameof(property));
            }
            // Here SetValue also parses strings into Color, Thickness, GridLength and similar
            // types through the same conversions XAML attributes use, which Xamarin.Forms SetValue
            // does not do. A value that cannot be converted is stored unchanged, whereas
            // Xamarin.Forms logs a warning and keeps the old value.
            value = TypeConversion.ConvertTo(value, property.ReturnType);
            if (property.Validate != null && !property.Validate(this, value))
            {
                throw new ArgumentException("Value was an invalid value for " + property.PropertyName, nameof(value));
            }
            if (property.Coerce != null)
            {
                value = property.Coerce(this, value);
            }
            Slot slot = GetSlot(property, true);
            object old = GetValue(property);
            // The first SetValue on a property raises the changing and changed notifications even
            // when the value equals the default, because only a set slot counts as the same.
            // Xamarin.Forms compares against the current default and stays silent; it also
            // compares BindingContext by reference, not with Equals.
            bool same = slot.IsSet && Equals(old, value);
            if (!same)
            {
                property.Changing?.Invoke(this, old, value);
                OnPropertyChanging(property.PropertyName);
                slot.Value = value;
                slot.IsSet = true;
                RaiseChanged(property, old, value);
            }
            if (!fromBinding && slot.Binding != null)
            {
                BindingMode mode = slot.Binding.Mode;
                if (mode == BindingMode.TwoWay || mode == BindingMode.OneWayToSource)
                {
                    slot.Binding.UpdateSource(value);
                }
                else if (!keepBinding && !same)
                {
                    RemoveBinding(property);
                }
            }
        }

        private void RaiseChanged(BindableProperty property, object old, object value)
        {
            OnPropertyChanged(property.PropertyName);
            property.Changed?.Invoke(this, old, value);
        }
    }
}
