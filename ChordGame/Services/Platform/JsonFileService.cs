/*
 * Stores objects as JSON files in the app's personal folder, resolving the ISerializer from the
 * container on each call to convert between objects and text.
 */
using System;
using System.IO;
using Android.Graphics;
using ChordGame.Services.Platform;
using Zendelix;
using Zendelix.Services;
using Environment = System.Environment;

namespace ChordGame.Services.Platform
{
    public class JsonFileService : IJsonFileService
    {
        /// <summary>
        /// Every file name is treated as relative to the personal folder.
        /// </summary>
        private string PreparePath(string fileName)
        {
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fileName);
        }

        /// <summary>
        /// Returns default(T), which is null for reference types, when the file does not exist.
        /// </summary>
        public T LoadFromLibrary<T>(string fileName)
        {
            string path = PreparePath(fileName);
            if (!System.IO.File.Exists(path))
            {
                return default(T);
            }
            using (FileStream stream = System.IO.File.Open(path, FileMode.Open))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    string json = reader.ReadToEnd();

                    return Container.Instance.Resolve<ISerializer>().FromString<T>(json);
                }
            }
        }

        /// <summary>
        /// FileMode.Create truncates any existing file. The method returns true whenever no
        /// exception is thrown.
        /// </summary>
        public bool SaveToLibrary<T>(T instance, string fileName)
        {
            string path = PreparePath(fileName);
            using (FileStream stream = System.IO.File.Open(path, FileMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(stream))
                {
                    string json = Container.Instance.Resolve<ISerializer>().ToString(instance);
                    writer.Write(json);
                    return true;
                }
            }
        }

        /// <summary>
        /// Returns true only when an existing file was deleted; a missing file gives false.
        /// </summary>
        public bool DeleteFromLibrary(string fileName)
        {
            string path = PreparePath(fileName);

            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
                return true;
            }

            return false;
        }
    }
}
