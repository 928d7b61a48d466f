using Zendelix.Engine;

namespace Zendelix
{
    // The engine's own settings, set once by Container.Init.
    public class Settings
    {
        public bool IsDebug { get; set; }

        /// <summary>
        /// Holds the enum's zero value until it is set.
        /// </summary>
        public TrackPreviewMode PreviewMode { get; set; }
    }
}
