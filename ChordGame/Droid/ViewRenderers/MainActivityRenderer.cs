/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
namespace ChordGame.Droid.ViewRenderers
{
    public class MainActivityRenderer
    {
        public MainActivityRenderer()
        {
        }
    }
}
