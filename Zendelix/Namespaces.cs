// Namespaces that the project's using directives name but where nothing of the engine's is used: each holds a mark.
namespace Zendelix.Bluetooth.Models { internal static class EngineNamespaceMark { } }
namespace Zendelix.Common { internal static class EngineNamespaceMark { } }
namespace Zendelix.Engine.Core.Build { internal static class EngineNamespaceMark { } }
namespace Zendelix.Extensions { internal static class EngineNamespaceMark { } }
namespace Zendelix.MidiDriver { internal static class EngineNamespaceMark { } }
namespace Zendelix.MidiDriver.Storage { internal static class EngineNamespaceMark { } }
namespace Zendelix.Models { internal static class EngineNamespaceMark { } }
namespace Zendelix.Piano { internal static class EngineNamespaceMark { } }
namespace Zendelix.Plugin.MusicPlayer { internal static class EngineNamespaceMark { } }
namespace Zendelix.Rest { internal static class EngineNamespaceMark { } }
namespace Zendelix.Screens { internal static class EngineNamespaceMark { } }
namespace Zendelix.Screens.Popups { internal static class EngineNamespaceMark { } }
namespace Zendelix.Sequencer.Music { internal static class EngineNamespaceMark { } }
namespace Zendelix.Services.Interfaces { internal static class EngineNamespaceMark { } }
namespace Zendelix.Services.Intervals { internal static class EngineNamespaceMark { } }
namespace Zendelix.Services.Logging { internal static class EngineNamespaceMark { } }
namespace Zendelix.Services.Uml { internal static class EngineNamespaceMark { } }
namespace Zendelix.Ui { internal static class EngineNamespaceMark { } }

namespace Zendelix.Services
{
    // Named by `using static` in two app files; the font sizes they use are ChordGame.FontService's.
    public static class FontService
    {
    }
}
