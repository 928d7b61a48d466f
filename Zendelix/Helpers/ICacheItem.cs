/*
 * Cache contracts: items report their size, a provider gives per-type limits and creates caches,
 * which store only Java objects.
 */
using System;

namespace Zendelix.Helpers
{
	public interface ICacheItem
	{
		int GetSizeOfItem ();
	}

	public interface ICacheProvider
	{
		int GetMaxCacheSize<T>();
		IObjectCache GetMemoryCacheInstance (int maxSize);
	}

	public interface IObjectCache : IDisposable
	{
		bool AddItemToMemoryCache<T>(string key, T item, bool forceAdd = false) where T : Java.Lang.Object;
		T GetItemFromMemCache<T>(string key) where T : Java.Lang.Object;
		void CleanUp ();
	}
}
