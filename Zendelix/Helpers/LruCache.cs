/*
 * Wraps Android bitmaps, bitmap drawables and pictures as Java objects that report a size, so they
 * can be stored in memory caches. CacheFactory keeps one cache per item type and creates it the
 * first time that type is requested, with a size limit taken from the registered ICacheProvider.
 * Init must run before any get or add call, because creating a cache reads CacheProvider. CleanUp
 * empties and disposes every cache and forgets them, so the next request builds a fresh one from
 * the same provider.
 */
using Java.Lang;
using System;
using System.Collections.Generic;
using static Android.Content.ClipData;

namespace Zendelix.Helpers
{
    /// <summary>
    /// Lru bitmap container
    /// </summary>
    public class LruBitmap : Java.Lang.Object, ICacheItem
	{
        private Android.Graphics.Bitmap _bm;



        public Android.Graphics.Bitmap Bitmap { get { return _bm; } }


        /// <summary>
        /// Handle-and-ownership constructor used by the Xamarin runtime when it wraps an existing
        /// Java object; it leaves _bm null.
        /// </summary>
        public LruBitmap(IntPtr ptr, Android.Runtime.JniHandleOwnership ownerShip) : base(ptr, ownerShip)
		{
          	
        }

        public LruBitmap(Android.Graphics.Bitmap bm)
        {
            _bm = bm;
		}

		/// <summary>
		/// Reports size in whole kilobytes using integer division: a ByteCount of 480,000 gives
		/// 468. A null or already released bitmap counts as 0.
		/// </summary>
		public int GetSizeOfItem()
		{
			if (_bm != null && _bm.Handle != System.IntPtr.Zero)
				return _bm.ByteCount / 1024;

			return 0;
		}

        /// <summary>
        /// Only an explicit dispose releases the wrapped bitmap; the handle check avoids disposing
        /// a bitmap whose Java side is already gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (_bm != null && _bm.Handle != System.IntPtr.Zero)
                {
                    _bm.Dispose();
                    _bm = null;
                }
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Lru bitmap drawable container
    /// </summary>
    public class LruBitmapDrawable : Java.Lang.Object, ICacheItem
    {
        private Android.Graphics.Drawables.BitmapDrawable _bm;



        public Android.Graphics.Drawables.BitmapDrawable BitmapDrawable { get { return _bm; } }


        public LruBitmapDrawable(IntPtr ptr, Android.Runtime.JniHandleOwnership ownerShip) : base(ptr, ownerShip)
        {

        }

        public LruBitmapDrawable(Android.Graphics.Drawables.BitmapDrawable bm)
        {
            _bm = bm;
        }

        /// <summary>
        /// Counts each live drawable as one unit rather than by bytes, so its cache limit is an
        /// item count.
        /// </summary>
        public int GetSizeOfItem()
        {
            if (_bm != null && _bm.Handle != System.IntPtr.Zero)
                return 1;

            return 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_bm != null && _bm.Handle != System.IntPtr.Zero)
                {
                    _bm.Dispose();
                    _bm = null;
                }
            }

            base.Dispose(disposing);
        }
    }


    public class LruPicture : Java.Lang.Object, ICacheItem
    {
        private Android.Graphics.Picture _p;


        public Android.Graphics.Picture Picture { get { return _p; } }


        public LruPicture(IntPtr ptr, Android.Runtime.JniHandleOwnership ownerShip) : base(ptr, ownerShip)
        {

        }


        public LruPicture(Android.Graphics.Picture p)
        {
            _p = p;
        }

        /// <summary>
        /// Every picture counts as one unit, even when none is wrapped.
        /// </summary>
        public int GetSizeOfItem()
        {
           
            return 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_p != null && _p.Handle != System.IntPtr.Zero)
                {
                    _p.Dispose();
                    _p = null;
                }
            }

            base.Dispose(disposing);
        }
    }


    public class CacheFactory
    {
        /// <summary>
        /// Keyed by the item's .NET type, so each wrapper class gets its own cache and size limit.
        /// </summary>
        private static Dictionary<Type, IObjectCache> _instances = new Dictionary<Type, IObjectCache>();
        private static ICacheProvider _cacheProvider;


        public static ICacheProvider CacheProvider { get { return _cacheProvider; } }




        public static void Init(ICacheProvider cacheProvider)
        {
            _cacheProvider = cacheProvider;
        }

        /// <summary>
        /// The first request for a type asks the provider for a cache sized by GetMaxCacheSize for
        /// that type, and later requests return the same instance.
        /// </summary>
        public static IObjectCache GetInstance<T>() where T : ICacheItem
        {
            if(!_instances.ContainsKey(typeof(T)))
            {
                _instances.Add(typeof(T), CacheProvider.GetMemoryCacheInstance(CacheProvider.GetMaxCacheSize<T>()));
            }

            return _instances[typeof(T)];
        }

        public static bool AddItemToMemoryCache<T>(string key, T item, bool forceAdd = false) where T : Java.Lang.Object, ICacheItem
        {
            return GetInstance<T>().AddItemToMemoryCache<T>(key, item, forceAdd);
        }

        public static T GetItemFromMemCache<T>(string key) where T : Java.Lang.Object, ICacheItem
        {
            return GetInstance<T>().GetItemFromMemCache<T>(key);
        }

        /// <summary>
        /// Each cache is cleaned up before it is disposed. Clearing the dictionary then makes later
        /// calls create new caches, while the provider set by Init is kept.
        /// </summary>
        public static void CleanUp()
        {
            if(_instances != null)
            {
                foreach (KeyValuePair<Type, IObjectCache> item in _instances)
                {
                    item.Value.CleanUp();
                    item.Value.Dispose();
                }

                _instances.Clear();
            }
        }
    }
}
