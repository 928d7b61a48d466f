// Stand-in for Xamarin.Forms.Xaml: LoadFromXaml builds what a page's embedded .xaml names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Xamarin.Forms.Xaml;

namespace Xamarin.Forms.Internals
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> enumeration, Action<T> action)
        {
            foreach (var item in enumeration)
            {
                action(item);
            }
        }

        public static int IndexOf<T>(this IEnumerable<T> enumerable, T item)
        {
            var i = 0;
            foreach (var element in enumerable)
            {
                if (Equals(element, item))
                {
                    return i;
                }
                i++;
            }
            return -1;
        }
    }
}

namespace Xamarin.Forms.Xaml
{
    [Flags]
    public enum XamlCompilationOptions
    {
        Skip = 1,
        Compile = 2
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
        {
            XamlCompilationOptions = xamlCompilationOptions;
        }

        public XamlCompilationOptions XamlCompilationOptions { get; set; }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message) : base(message)
        {
        }
    }

    public static class Extensions
    {
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            XElement root = XamlLoader.FindXaml(callingType);
            new XamlLoader(view, callingType.Assembly).Load(view, root);
            return view;
        }
    }

    internal sealed class XamlLoader
    {
        private const string FormsNs = "http://xamarin.com/schemas/2014/forms";
        private const string XNs = "http://schemas.microsoft.com/winfx/2009/xaml";
        private static readonly Dictionary<string, XElement> _byClass = new Dictionary<string, XElement>();
        private static readonly HashSet<Assembly> _scanned = new HashSet<Assembly>();

        private readonly object _root;
        private readonly Assembly _assembly;
        private readonly List<object> _path = new List<object>();
        private Element _scope;
        private Element _pageScope;

        public XamlLoader(object root, Assembly assembly)
        {
            _root = root;
            _assembly = assembly;
        }

        // The embedded .xaml whose x:Class is the type's full name.
        public static XElement FindXaml(Type type)
        {
            lock (_byClass)
            {
                if (!_scanned.Contains(type.Assembly))
                {
                    _scanned.Add(type.Assembly);
                    foreach (string name in type.Assembly.GetManifestResourceNames().Where(n => n.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase)))
                    {
                        using (Stream s = type.Assembly.GetManifestResourceStream(name))
                        {
                            XElement x = XElement.Load(s);
                            string cls = (string)x.Attribute(XName.Get("Class", XNs));
                            if (cls != null)
                            {
                                _byClass[cls] = x;
                            }
                        }
                    }
                }
                XElement found;
                if (!_byClass.TryGetValue(type.FullName, out found))
                {
                    throw new XamlParseException("No embedded xaml for " + type.FullName);
                }
                return found;
            }
        }

        public void Load(object target, XElement element)
        {
            _scope = target as Element;
            _pageScope = _scope;
            Fill(target, element);
        }

        private void Fill(object target, XElement element)
        {
            _path.Add(target);
            foreach (XElement child in element.Elements().Where(e => e.Name.LocalName.EndsWith(".Resources")))
            {
                SetMember(target, child);
            }
            foreach (XAttribute a in element.Attributes())
            {
                if (a.IsNamespaceDeclaration)
                {
                    continue;
                }
                if (a.Name.NamespaceName == XNs)
                {
                    if (a.Name.LocalName == "Name" && _scope != null)
                    {
                        _scope.RegisterName(a.Value, target);
                        if (target is Element named)
                        {
                            named.StyleId = a.Value;
                        }
                    }
                    continue;
                }
                SetProperty(target, a.Name, a.Value, element);
            }
            var content = new List<XElement>();
            foreach (XElement child in element.Elements())
            {
                if (child.Name.NamespaceName == XNs && child.Name.LocalName == "Arguments")
                {
                    continue;
                }
                if (child.Name.LocalName.Contains("."))
                {
                    if (!child.Name.LocalName.EndsWith(".Resources"))
                    {
                        SetMember(target, child);
                    }
                }
                else
                {
                    content.Add(child);
                }
            }
            if (content.Count > 0)
            {
                if (target is ResourceDictionary dict)
                {
                    foreach (XElement c in content)
                    {
                        dict[(string)c.Attribute(XName.Get("Key", XNs))] = Create(c);
                    }
                }
                else
                {
                    var attr = target.GetType().GetCustomAttribute<ContentPropertyAttribute>(true);
                    if (attr == null)
                    {
                        throw new XamlParseException("No content property on " + target.GetType().Name);
                    }
                    Assign(target, attr.Name, content);
                }
            }
            else if (!element.HasElements && !string.IsNullOrWhiteSpace(element.Value))
            {
                var attr = target.GetType().GetCustomAttribute<ContentPropertyAttribute>(true);
                if (attr != null)
                {
                    SetProperty(target, attr.Name, element.Value.Trim(), element);
                }
            }
            _path.RemoveAt(_path.Count - 1);
        }

        // <Type.Property> children: a value, or items added to a collection.
        private void SetMember(object target, XElement member)
        {
            string[] parts = member.Name.LocalName.Split('.');
            Type owner = ResolveType(member.Name.NamespaceName, parts[0]);
            if (!owner.IsInstanceOfType(target))
            {
                object value = Create(member.Elements().Single());
                SetAttached(target, owner, parts[1], value);
                return;
            }
            Assign(target, parts[1], member.Elements().ToList());
        }

        private void Assign(object target, string name, List<XElement> children)
        {
            PropertyInfo pi = FindProperty(target.GetType(), name);
            if (pi == null)
            {
                throw new XamlParseException("No property " + name + " on " + target.GetType().Name);
            }
            bool isCollection = typeof(IEnumerable).IsAssignableFrom(pi.PropertyType) && pi.PropertyType != typeof(string)
                && !typeof(DataTemplate).IsAssignableFrom(pi.PropertyType);
            if (isCollection && (children.Count != 1 || !pi.CanWrite || !pi.PropertyType.IsAssignableFrom(ResolveType(children[0]))))
            {
                object list = pi.GetValue(target);
                MethodInfo add = list.GetType().GetMethods().First(m => m.Name == "Add" && m.GetParameters().Length == 1);
                foreach (XElement c in children)
                {
                    if (list is ResourceDictionary dict)
                    {
                        dict[(string)c.Attribute(XName.Get("Key", XNs))] = Create(c);
                    }
                    else
                    {
                        add.Invoke(list, new[] { Create(c) });
                    }
                }
                return;
            }
            SetValue(target, name, Create(children.Single()));
        }

        private object Create(XElement element)
        {
            Type type = ResolveType(element);
            if (typeof(DataTemplate).IsAssignableFrom(type) && !typeof(DataTemplateSelector).IsAssignableFrom(type))
            {
                XElement inner = element.Elements().Single();
                List<object> path = _path.ToList();
                Element pageScope = _pageScope;
                return new DataTemplate(() => new XamlLoader(_root, _assembly) { _pageScope = pageScope }.LoadTemplate(inner, path));
            }
            if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal))
            {
                return TypeConversion.FromString(element.Value.Trim(), type);
            }
            XElement argsElement = element.Element(XName.Get("Arguments", XNs));
            object obj = argsElement == null
                ? Activator.CreateInstance(type)
                : Activator.CreateInstance(type, argsElement.Elements().Select(Create).ToArray());
            Fill(obj, element);
            return obj;
        }

        private object LoadTemplate(XElement element, List<object> outerPath)
        {
            _path.AddRange(outerPath);
            Type type = ResolveType(element);
            object obj = Activator.CreateInstance(type);
            _scope = obj as Element;
            Fill(obj, element);
            return obj;
        }

        private void SetProperty(object target, XName xname, string text, XElement context)
        {
            string name = xname.LocalName;
            if (name.Contains("."))
            {
                string[] parts = name.Split('.');
                Type owner = ResolveType(xname.NamespaceName, parts[0], context);
                BindableProperty attached = FindBindable(owner, parts[1]);
                SetAttached(target, owner, parts[1], attached == null ? (object)text : Convert(text, attached.ReturnType, context));
                return;
            }
            EventInfo ev = target.GetType().GetEvent(name);
            if (ev != null)
            {
                MethodInfo handler = _root.GetType().GetMethod(text, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                ev.AddEventHandler(target, Delegate.CreateDelegate(ev.EventHandlerType, _root, handler));
                return;
            }
            BindableProperty bp = FindBindable(target.GetType(), name);
            PropertyInfo pi = FindProperty(target.GetType(), name);
            Type type = bp?.ReturnType ?? pi?.PropertyType;
            if (type == null)
            {
                throw new XamlParseException("No property " + name + " on " + target.GetType().Name);
            }
            object value = Convert(text, type, context);
            if (value is BindingBase binding && bp != null)
            {
                ((BindableObject)target).SetBinding(bp, binding);
                return;
            }
            SetValue(target, name, value);
        }

        private void SetValue(object target, string name, object value)
        {
            BindableProperty bp = FindBindable(target.GetType(), name);
            if (bp != null && target is BindableObject bo)
            {
                if (value is BindingBase binding)
                {
                    bo.SetBinding(bp, binding);
                }
                else
                {
                    bo.SetValue(bp, value);
                }
                return;
            }
            PropertyInfo pi = FindProperty(target.GetType(), name);
            pi.SetValue(target, TypeConversion.ConvertTo(value, pi.PropertyType));
        }

        private static void SetAttached(object target, Type owner, string name, object value)
        {
            BindableProperty bp = FindBindable(owner, name);
            if (bp == null)
            {
                throw new XamlParseException("No attached property " + owner.Name + "." + name);
            }
            ((BindableObject)target).SetValue(bp, value);
        }

        private object Convert(string text, Type type, XElement context)
        {
            string t = text.Trim();
            if (t.StartsWith("{}"))
            {
                return t.Substring(2);
            }
            if (t.StartsWith("{") && t.EndsWith("}"))
            {
                return MarkupExtension(t.Substring(1, t.Length - 2), type, context);
            }
            // A NamedSize name on a double or float property maps to one fixed number per enum
            // value here, whatever the platform or element. Xamarin.Forms instead asks
            // Device.GetNamedSize, whose answer depends on the platform and on the element type.
            if ((type == typeof(double) || type == typeof(float)) && Enum.TryParse(t, out NamedSize size) && Enum.IsDefined(size))
            {
                double[] sizes = { 14, 12, 14, 22, 20 };
                return sizes[(int)size];
            }
            return TypeConversion.FromString(text, type);
        }

        private object MarkupExtension(string body, Type type, XElement context)
        {
            int space = body.IndexOf(' ');
            string kind = space < 0 ? body : body.Substring(0, space);
            var args = SplitArgs(space < 0 ? string.Empty : body.Substring(space + 1));
            string first = args.FirstOrDefault(a => !a.Contains("="));
            switch (kind)
            {
                case "Binding":
                    var binding = new Binding(first ?? Binding.SelfPath);
                    foreach (string a in args.Where(a => a.Contains("=")))
                    {
                        string key = a.Substring(0, a.IndexOf('=')).Trim();
                        string val = a.Substring(a.IndexOf('=') + 1).Trim().Trim('\'');
                        PropertyInfo pi = typeof(Binding).GetProperty(key);
                        pi.SetValue(binding, key == "Path" ? val : Convert(val, pi.PropertyType, context));
                    }
                    return binding;
                case "StaticResource":
                // DynamicResource is looked up once and set as a plain value here, the same as
                // StaticResource. In Xamarin.Forms it links the property to the key, so a later
                // change to that resource updates the property.
                case "DynamicResource":
                    return FindResource(first);
                case "x:Static":
                    int dot = first.LastIndexOf('.');
                    Type owner = ResolveQualified(first.Substring(0, dot), context);
                    string member = first.Substring(dot + 1);
                    MemberInfo m = owner.GetMember(member, BindingFlags.Public | BindingFlags.Static).First();
                    return m is FieldInfo f ? f.GetValue(null) : ((PropertyInfo)m).GetValue(null);
                case "x:Reference":
                    return _scope?.FindByName(first) ?? _pageScope?.FindByName(first);
                case "x:Null":
                    return null;
                case "x:Type":
                    return ResolveQualified(first, context);
                // Only the extensions listed above are recognized, and anything else throws here.
                // Xamarin.Forms also handles others, such as OnPlatform, OnIdiom, TemplateBinding
                // and x:Array, and any class implementing IMarkupExtension.
                default:
                    throw new XamlParseException("Unknown markup extension " + kind);
            }
        }

        private object FindResource(string key)
        {
            for (int i = _path.Count - 1; i >= 0; i--)
            {
                object value;
                if (_path[i] is ResourceDictionary dict && dict.TryFind(key, out value))
                {
                    return value;
                }
                if (_path[i] is VisualElement ve && ve.TryFindResource(key, out value))
                {
                    return value;
                }
            }
            object appValue;
            if (Application.Current != null && Application.Current.Resources.TryFind(key, out appValue))
            {
                return appValue;
            }
            throw new XamlParseException("No resource " + key);
        }

        private static List<string> SplitArgs(string s)
        {
            var result = new List<string>();
            int depth = 0;
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                else if (!quoted && c == '{')
                {
                    depth++;
                }
                else if (!quoted && c == '}')
                {
                    depth--;
                }
                else if (!quoted && depth == 0 && c == ',')
                {
                    result.Add(s.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            if (s.Trim().Length > 0)
            {
                result.Add(s.Substring(start).Trim());
            }
            return result;
        }

        private Type ResolveQualified(string qualified, XElement context)
        {
            int colon = qualified.IndexOf(':');
            string ns = colon < 0 ? FormsNs : context.GetNamespaceOfPrefix(qualified.Substring(0, colon)).NamespaceName;
            return ResolveType(ns, qualified.Substring(colon + 1), context);
        }

        private Type ResolveType(XElement element)
        {
            return ResolveType(element.Name.NamespaceName, element.Name.LocalName.Split('.')[0], element);
        }

        private Type ResolveType(string ns, string name, XElement context = null)
        {
            Type type = null;
            if (ns == XNs)
            {
                type = Type.GetType("System." + name);
            }
            else if (ns == FormsNs || ns.Length == 0)
            {
                type = typeof(Element).Assembly.GetType("Xamarin.Forms." + name);
            }
            else if (ns.StartsWith("clr-namespace:"))
            {
                string[] parts = ns.Substring("clr-namespace:".Length).Split(';');
                string clrNs = parts[0];
                string asmName = parts.Skip(1).Select(p => p.Trim()).Where(p => p.StartsWith("assembly=")).Select(p => p.Substring(9)).FirstOrDefault();
                Assembly asm = asmName == null ? _assembly : Assembly.Load(asmName);
                type = asm.GetType(clrNs + "." + name);
            }
            if (type == null)
            {
                throw new XamlParseException("Type " + name + " not found in " + ns);
            }
            return type;
        }

        private static BindableProperty FindBindable(Type type, string name)
        {
            FieldInfo f = type.GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            return f?.GetValue(null) as BindableProperty;
        }

        private static PropertyInfo FindProperty(Type type, string name)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.Name == name);
        }
    }
}
