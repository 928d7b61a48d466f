using Zendelix.Sequencer;
using Zendelix.Services;

namespace Zendelix.Helpers
{
    public static class StringHelper
    {
        // "root|suffix" for drawing the suffix raised: "C|m7"; the root alone when the chord type is unknown.
        public static string GetChordFullText(EventChord chord)
        {
            var descriptor = new ChordService().FindById(chord.Id);
            var root = chord.Root?.Name ?? "";
            // A chord without a root gives an empty root, so the result can be "" or "|m7".
            return descriptor == null ? root : root + "|" + descriptor.ShortName;
        }
    }
}
