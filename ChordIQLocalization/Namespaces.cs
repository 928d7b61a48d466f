// The app imports these two namespaces; nothing else declares them, so each holds a placeholder type.
namespace ChordIQLocalization
{
    /// <summary>
    /// Internal and empty, so it adds nothing to the public API.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}

namespace Zendelix.ChordIQLocalization.Resources
{
    internal static class NamespacePlaceholder
    {
    }
}
