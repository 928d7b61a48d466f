/*
 * Lazily creates one shared provider that loads typefaces from the app's assets and hands them out
 * by name. CleanUp disposes the loaded typefaces and drops the shared instance, so the next access
 * to Instance loads them again.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Java.Lang;
using Enum = System.Enum;
using Exception = System.Exception;


namespace ChordGame.Droid
{
    public class FontProvider : IDisposable
    {
        private static FontProvider _instance;

        private Dictionary<TypefaceNames, Typeface> _typefaces = new Dictionary<TypefaceNames, Typeface>();

        public static FontProvider Instance => _instance ?? (_instance = new FontProvider());

        protected FontProvider()
        {
            _typefaces.Add(TypefaceNames.RobotoCondensed, Typeface.CreateFromAsset(Application.Context.Assets, "Fonts/RobotoCondensed-Regular.ttf"));
        }

        public Typeface GetTypeface(TypefaceNames name)
        {
            if (_typefaces.TryGetValue(name, out Typeface typeface))
            {
                return typeface;
            }

            // Only RobotoCondensed is loaded in the constructor. Any other name throws, and so
            // does any name after Dispose has cleared the table.
            throw new ArgumentException($"There is no typeface with the given name: {name.ToString()}.");
        }

        public static void CleanUp()
        {
            if (_instance != null)
            {
                _instance.Dispose();
                _instance = null;
            }
        }

        public void Dispose()
        {
            foreach (var typeface in _typefaces.Values)
            {
                typeface.Dispose();
            }

            _typefaces.Clear();
        }
    }
}
