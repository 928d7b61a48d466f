using Xamarin.Forms;

namespace ChordGame
{
    public static class Images
    {
        // The file names are the app's drawables (res/drawable).
        public static ImageSource ImageSourceFromFile(string fileName)
        {
            // Relies on the implicit conversion from string to ImageSource, which gives a file
            // source.
            return fileName;
        }
    }
}
