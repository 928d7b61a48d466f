using Zendelix.Services;

namespace Zendelix.Extensions
{
    public static class NoteExtensions
    {
        // Note number (12 per octave, C0 = 0) to its name and octave, e.g. 28 -> "E2".
        public static string GetNoteString(this int note)
        {
            // Black keys are spelled with sharps, and the octave number follows the name with no
            // separator.
            return Semitone.ParseNote(note, AccidentalType.Sharp).NameShort + NoteService.Div(note, 12);
        }
    }
}
