/*
 * Provides Android LRU memory caches, plus a size limit for each of the three cache item types it
 * knows; any other type throws ArgumentException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Support.V4.Util;
using Java.Lang;

namespace Zendelix.Helpers
{
	public class AndroidCacheProvider: ICacheProvider
	{	
		public int GetMaxCacheSize<T>()
		{
			if (typeof(T) == typeof(LruBitmap))
				return (int)(Runtime.GetRuntime().MaxMemory() / 1024) / 8;
			else if (typeof(T) == typeof(LruPicture))
				return 40;
			else if (typeof(T) == typeof(LruBitmapDrawable))
				return 5;
			else
				throw new ArgumentException(string.Format("There is no max size value for type: {0}", typeof(T).ToString()));
		}

		public IObjectCache GetMemoryCacheInstance(int maxSize)
		{
			return new AndroidObjectCache(maxSize);
		}
	}
}
