// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init, the activity that loads the Application, ExportRenderer
// and the platform that creates the exported renderers for the elements of the page shown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Platform.Android;
using AColor = global::Android.Graphics.Color;
using AView = global::Android.Views.View;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        [Obsolete("Kept from Xamarin.Forms 2.x")]
        public static Context Context { get; private set; }

        /// <summary>
        /// In this stub, Init only records the context and sets IsInitialized. The Xamarin.Forms
        /// Init also sets up device information, platform services and renderer registration before
        /// any page is shown.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            IsInitialized = true;
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : Attribute
    {
        public ExportRendererAttribute(Type handler, Type target)
        {
            Handler = handler;
            Target = target;
        }

        public Type Handler { get; }
        public Type Target { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportEffectAttribute : Attribute
    {
        public ExportEffectAttribute(Type effectType, string uniqueName)
        {
            EffectType = effectType;
            UniqueName = uniqueName;
        }

        public Type EffectType { get; }
        public string UniqueName { get; }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self)
        {
            return self.IsDefault ? new AColor(0, 0, 0, 0)
                : new AColor((int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255), (int)(self.A * 255));
        }

        public static AColor ToAndroid(this Color self, Color defaultColor)
        {
            return (self.IsDefault ? defaultColor : self).ToAndroid();
        }
    }

    public class FormsAppCompatActivity : global::Android.Support.V7.App.AppCompatActivity
    {
        private Xamarin.Forms.Application _application;
        private bool _stopped;

        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        // The platform of the loaded application: it creates the renderers.
        public Platform Platform { get; private set; }

        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }
            if (!Forms.IsInitialized)
            {
                Forms.Init(this, null);
            }
            _application = application;
            Xamarin.Forms.Application.Current = application;
            Platform = new Platform(this, application);
            application.SendStart();
            application.Show();
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (_stopped)
            {
                _stopped = false;
                _application?.SendResume();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            _stopped = true;
            _application?.SendSleep();
        }

        public override void OnBackPressed()
        {
            Page page = _application?.VisiblePage;
            if (page != null && page.SendBackButtonPressed())
            {
                return;
            }
            if (page != null && page != _application.MainPage)
            {
                page.Navigation.PopModalAsync();
                return;
            }
            base.OnBackPressed();
        }
    }

    public class Platform
    {
        public static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        private static Dictionary<Type, Type> _registered;
        private readonly Context _context;
        private readonly HashSet<Page> _watched = new HashSet<Page>();

        public Platform(Context context, Application application)
        {
            _context = context;
            application.PageAppearing += (s, page) => Attach(page);
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element)
        {
            return (IVisualElementRenderer)element.GetValue(RendererProperty);
        }

        public static void SetRenderer(VisualElement element, IVisualElementRenderer renderer)
        {
            element.SetValue(RendererProperty, renderer);
        }

        // The renderer type exported for the element's type or its nearest base type, or null.
        public static Type GetRendererType(Type elementType)
        {
            lock (typeof(Platform))
            {
                if (_registered == null)
                {
                    _registered = new Dictionary<Type, Type>();
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        foreach (ExportRendererAttribute attr in a.GetCustomAttributes<ExportRendererAttribute>())
                        {
                            _registered[attr.Handler] = attr.Target;
                        }
                    }
                }
            }
            for (Type t = elementType; t != null; t = t.BaseType)
            {
                Type renderer;
                if (_registered.TryGetValue(t, out renderer))
                {
                    return renderer;
                }
            }
            return null;
        }

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            Type type = GetRendererType(element.GetType());
            // When no renderer is exported for the element's type chain, this stub returns null
            // and the element gets no renderer. Xamarin.Forms falls back to a default renderer
            // instead, so it never returns null here.
            if (type == null)
            {
                return null;
            }
            ConstructorInfo withContext = type.GetConstructor(new[] { typeof(Context) });
            var renderer = (IVisualElementRenderer)(withContext != null ? withContext.Invoke(new object[] { context }) : Activator.CreateInstance(type));
            SetRenderer(element, renderer);
            renderer.SetElement(element);
            return renderer;
        }

        private void Attach(Page page)
        {
            if (_watched.Add(page))
            {
                page.DescendantAdded += (s, e) =>
                {
                    Page owner = e.Element.Parent as Page ?? OwnerPage(e.Element);
                    if (owner != null && owner.IsShown)
                    {
                        AttachOne(e.Element);
                    }
                };
            }
            AttachOne(page);
            foreach (Element element in page.Descendants().ToList())
            {
                if (OwnerPage(element) == page)
                {
                    AttachOne(element);
                }
            }
        }

        private static Page OwnerPage(Element element)
        {
            for (Element e = element.Parent; e != null; e = e.Parent)
            {
                if (e is Page p)
                {
                    return p;
                }
            }
            return null;
        }

        private void AttachOne(Element element)
        {
            var visual = element as VisualElement;
            if (visual != null && GetRenderer(visual) == null)
            {
                CreateRendererWithContext(visual, _context);
            }
        }
    }
}
