namespace Zendelix.Engine
{
    public enum TrackPreviewMode
    {
        Local,
        Remote
    }

    public enum AuthenticationType
    {
        Local,
        Google,
        Facebook
    }
}
