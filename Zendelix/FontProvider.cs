/*
 * Hands out the engine's typefaces from one lazily created instance. Each typeface is created from
 * its asset path in Files the first time it is requested, then served from the cache. CleanUp
 * disposes the cached typefaces and drops the instance, so the next use of Instance starts with an
 * empty cache.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Zendelix.Enums;

namespace Zendelix
{
    // The engine's typefaces, loaded from the app's assets once and kept until CleanUp.
    public class FontProvider : IDisposable
    {
        /// <summary>
        /// Every TypefaceNames value passed to GetTypeface needs an entry here, or Files[name]
        /// throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<TypefaceNames, string> Files = new Dictionary<TypefaceNames, string>
        {
            { TypefaceNames.RobotoCondensed, "Fonts/RobotoCondensed-Regular.ttf" },
            { TypefaceNames.RhythmsDownstem, "Fonts/RhythmsDownstem.ttf" },
            { TypefaceNames.LatoLight, "Fonts/Lato-Light.ttf" }
        };

        private static FontProvider _instance;

        private readonly Dictionary<TypefaceNames, Typeface> _typefaces = new Dictionary<TypefaceNames, Typeface>();

        public static FontProvider Instance => _instance ?? (_instance = new FontProvider());

        public Typeface GetTypeface(TypefaceNames name)
        {
            if (!_typefaces.TryGetValue(name, out var typeface))
            {
                // Created from the app's assets at most once per name while the instance lives.
                typeface = Typeface.CreateFromAsset(Application.Context.Assets, Files[name]);
                _typefaces[name] = typeface;
            }
            return typeface;
        }

        public static void CleanUp()
        {
            _instance?.Dispose();
            // Set to null so the next Instance call builds a new provider instead of returning one
            // whose typefaces are disposed.
            _instance = null;
        }

        public void Dispose()
        {
            foreach (var typeface in _typefaces.Values)
            {
                typeface.Dispose();
            }
            // Cleared so GetTypeface reloads fonts instead of handing out disposed objects.
            _typefaces.Clear();
        }
    }
}
