/*
 * Extension helpers that attach an Element's native Android view to a parent's, queue work on a
 * view's message queue, and change an element's position or size one coordinate at a time.
 */
using Android.Views;
using Zendelix.EngineElements;
using System;
using System.Drawing;

namespace Zendelix
{
    public static class ElementExtensions
    {
        internal static void AddSubview(this Element view, Element child, int idx = -1)
        {
            // The child takes the parent's Context before its native view is attached.
            child.Context = view.Context;

            // A negative idx, including the default -1, appends the child after the existing ones.
            if (idx >= 0)
            {
                view.NativeView.AddView(child.NativeView, idx);
            }
            else
            {
                view.NativeView.AddView(child.NativeView);
            }
        }

        internal static void RunOnMainThread(this Element element, Action delegateToInvoke)
        {
            // View.Post queues the delegate to run later on the UI thread, even when called from
            // that thread.
            element.NativeView.Post(delegateToInvoke);
        }

        internal static void AdjustFrame(this Element element, float? x = null, float? y = null, float? width = null, float? height = null)
        {
            // Only supplied values change: AdjustFrame(width: 100) keeps the current height and
            // leaves Location untouched.
            if (x != null || y != null)
            {
                element.Location = new PointF(x ?? element.Location.X, y ?? element.Location.Y);
            }
            if (width != null || height != null)
            {
                element.Size = new SizeF(width ?? element.Size.Width, height ?? element.Size.Height);
            }
        }
    }
}
