/*
 * A shared wrapper over the platform IJsonFileService that saves, loads and deletes values by file
 * name, and returns a caller-supplied default when nothing loads.
 */
using Xamarin.Forms;

namespace ChordGame
{
    public class JsonFileService
    {
        private static JsonFileService instance;
        private readonly IJsonFileService jsonFS;

        public static JsonFileService Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new JsonFileService();
                }

                return instance;
            }
        }

        public JsonFileService()
        {
            this.jsonFS = DependencyService.Get<IJsonFileService>();
        }

        public bool SaveOrUpdateValue<T>(string fileName, T value)
        {
            // The argument order is swapped for the platform call, which takes the value first.
            return jsonFS.SaveToLibrary<T>(value, fileName);
        }

        public T GetValueOrDefault<T>(string fileName, T defaultValue)
        {
            var result = jsonFS.LoadFromLibrary<T>(fileName);

            // For a non-nullable value type T this comparison is always false, so the default is
            // returned only for reference or nullable types.
            if (result == null)
            {
                return defaultValue;
            }

            return result;
        }

        public void Remove(string fileName)
        {
            jsonFS.DeleteFromLibrary(fileName);
        }
    }
}
