/*
 * Adapts Android's LruCache to IObjectCache. Items are stored by string key and sized through
 * ICacheItem when they implement it. They are disposed whenever they leave the cache, whether by
 * eviction, removal, replacement or CleanUp.
 */
using System;
using Android.Support.V4.Util;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Zendelix.Helpers
{
	public class AndroidObjectCache: LruCache, IObjectCache
	{
#region ctor

	public AndroidObjectCache(int maxSize) : base(maxSize) {}
	
	public AndroidObjectCache(System.IntPtr jniRef, Android.Runtime.JniHandleOwnership ownership) : base(jniRef, ownership) {}
	
#endregion

		public bool AddItemToMemoryCache<T>(string key, T item, bool forceAdd = false) where T: Object
		{
			// Adds the item only when the key holds no item of type T (a missing key and an item
			// of another type both count), or when forceAdd is set. Returns whether Put ran.
			if (GetItemFromMemCache<T>(key) == null | forceAdd)
			{
				Put(key, item);
				return true;
			}

			return false;
		}

		public T GetItemFromMemCache<T>(string key) where T: Object
		{
			return Get(key) as T;
		}

		protected override void EntryRemoved(bool evicted, Object key, Object oldValue, Object newValue)
		{
			// Only values whose Java peer is still alive are disposed, so a value already disposed
			// elsewhere is skipped.
			if (oldValue != null && oldValue.Handle != IntPtr.Zero)
				oldValue.Dispose();
		}

		protected override int SizeOf(Object key, Object value)
		{
			if (value is ICacheItem)
				return (value as ICacheItem).GetSizeOfItem();

			// Items that are not ICacheItem fall back to LruCache's default size of one per entry.
			return base.SizeOf(key, value);
		}

		public void CleanUp()
		{
			// Nothing runs once the Java object is gone. Eviction errors are logged and tracked
			// rather than thrown.
			if (Handle == IntPtr.Zero) return;

			try
			{
				EvictAll();
			}
			catch (System.Exception ex)
			{
				Services.Logger.Error(ex);
				Helper.Analytics.TrackException("CleanUP", ex);
			}
		}
	}
}
