// Stand-in for MvvmLight namespaces that the app imports without using any of their types.
// A namespace exists in an assembly only through a type, hence the empty internal markers.
namespace GalaSoft.MvvmLight
{
    internal static class NamespaceMarker
    {
    }
}

namespace GalaSoft.MvvmLight.Helpers
{
    internal static class NamespaceMarker
    {
    }
}

namespace GalaSoft.MvvmLight.Threading
{
    internal static class NamespaceMarker
    {
    }
}

namespace GalaSoft.MvvmLight.Messaging
{
    internal static class NamespaceMarker
    {
    }
}
