// Stand-in for NineOldAndroids' AnimatorProxy: one proxy per view, handing pivot and scale on to the view.
using System.Runtime.CompilerServices;

namespace NineOldAndroids.View.Animation
{
    public sealed class AnimatorProxy : Java.Lang.Object
    {
        static readonly ConditionalWeakTable<global::Android.Views.View, AnimatorProxy> _proxies = new ConditionalWeakTable<global::Android.Views.View, AnimatorProxy>();
        readonly global::Android.Views.View _view;

        AnimatorProxy(global::Android.Views.View view)
        {
            _view = view;
        }

        public static AnimatorProxy Wrap(global::Android.Views.View view) => _proxies.GetValue(view, v => new AnimatorProxy(v));

        public float getPivotX() => _view.PivotX;
        public float getPivotY() => _view.PivotY;
        public void setPivotX(float pivotX) { _view.PivotX = pivotX; _view.Invalidate(); }
        public void setPivotY(float pivotY) { _view.PivotY = pivotY; _view.Invalidate(); }
        public void setScaleX(float scaleX) { _view.ScaleX = scaleX; _view.Invalidate(); }
        public void setScaleY(float scaleY) { _view.ScaleY = scaleY; _view.Invalidate(); }
    }
}
