/*
 * Holds TrackPreviewMode, whose only value is Local, and AuthenticationType.
 */
namespace Zendelix.Engine
{
    public enum TrackPreviewMode
    {
        Local
    }

    public enum AuthenticationType
    {
        Local,
        Google,
        Facebook
    }
}
