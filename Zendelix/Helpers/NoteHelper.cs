using System.Linq;

namespace Zendelix.Helpers
{
    // Frets of a fingering: -1 muted, 0 open.
    public static class NoteHelper
    {
        // First and last fret of the diagram window (five frets, from the nut when the chord fits there).
        public static int[] GetMinMaxNotes(int[] frets)
        {
            // Muted (-1) and open (0) strings do not move the window.
            var pressed = frets.Where(f => f > 0).ToList();
            var max = pressed.Any() ? pressed.Max() : 1;
            // For example, {-1,3,2,0,1,0} has max 3 and gives 1..5, while {5,7,7,6,5,5} has max 7
            // and gives 5..9. With no pressed fret the window is 1..5.
            var min = max <= 5 ? 1 : pressed.Min();
            return new[] { min, System.Math.Max(max, min + 4) };
        }

        // The lowest pressed fret (where a barre lies), 0 when none is pressed.
        public static int GetActualMinNote(int[] frets)
        {
            var pressed = frets.Where(f => f > 0).ToList();
            return pressed.Any() ? pressed.Min() : 0;
        }

        public static int? GetFingerForString(int[] fingers, int stringIndex)
        {
            // Null when there is no fingers array, the index is past its end, or the entry is 0 or
            // below.
            if (fingers == null || stringIndex >= fingers.Length || fingers[stringIndex] <= 0)
            {
                return null;
            }
            return fingers[stringIndex];
        }

        // The note sounded by a string at a fret.
        public static int NoteByApp(int[] tune, int fret, int stringIndex)
        {
            // tune holds each open string's note, so fret 3 on an open 40 gives 43.
            return tune[stringIndex] + fret;
        }
    }
}
