/*
 * Base RelativeLayout for Android views that reach shared services through the global Container.
 * Each service property resolves on every read rather than caching the result, and GetString looks
 * up localized text through the ILocalization registered there. All three constructors run
 * Initialize, so shared setup placed there runs whichever way the view is created.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Zendelix.Services;
using System;

namespace Zendelix
{

    public class BaseAndroidView : RelativeLayout
    {
        public BaseAndroidView(Context context) : base(context)
        {
            Initialize();
        }

        public BaseAndroidView(Context context, IAttributeSet attrs) : base (context, attrs)
        {
            Initialize();
        }

        public BaseAndroidView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        internal Workspace Workspace
        {
            get { return Resolve<Workspace>(); }
        }
        internal Player Player
        {
            get { return Resolve<Player>(); }
        }
        internal Settings Settings
        {
            get { return Resolve<Settings>(); }
        }
        internal ChordService ChordService
        {
            get { return Resolve<ChordService>(); }
        }
        internal GuitarChordsService GuitarChordsService
        {
            get { return Resolve<GuitarChordsService>(); }
        }

        /// <summary>
        /// Every call goes through Container.Instance, so a property reflects whatever the
        /// container returns at the moment it is read.
        /// </summary>
        internal T Resolve<T>()
        {
            return Container.Instance.Resolve<T>();
        }

        internal string GetString(string key)
        {
            // The key is lowercased first, so "Title" and "title" fetch the same entry; a null key
            // throws NullReferenceException.
            return Container.Instance.Resolve<ILocalization>().GetString(key.ToLower());
        }
    }
}
