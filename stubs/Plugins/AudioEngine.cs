// Stand-in for the Plugin.AudioEngine namespace, which the app imports without using any of its types.
// A namespace exists in an assembly only through a type, hence the empty internal marker.
namespace Plugin.AudioEngine
{
    internal static class NamespaceMarker
    {
    }
}
