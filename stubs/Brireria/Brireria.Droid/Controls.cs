// Stand-in for Brireria.Controls: note color, the chord helper and the SMuFL font built from Brireria.Controls' metadata.
using System.IO;
using Brireria.Controls.SMuFL.LazyLoadingWithStaticProxy;
using Brireria.Music.Model;

namespace Brireria.Controls.Primitives
{
    public class Color
    {
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public byte A { get; }
    }
}

namespace Brireria.Controls.Extensions
{
    public static class NoteExtensions
    {
        // The notes sound together: all after the first hang on its stem.
        public static Note[] MakeChord(this Note[] notes)
        {
            for (var i = 1; i < notes.Length; i++)
            {
                notes[i].IsChordElement = true;
            }
            return notes;
        }
    }
}

namespace Brireria.Controls.SMuFL
{
    public class SMuFLMusicFont
    {
        public SMuFLMusicFont(string metadataJson)
        {
            BoundingBoxes = new LazyGlyphBBoxes(metadataJson);
            Glyphs = new LazySMuFLGlyphs(metadataJson);
        }

        public LazyGlyphBBoxes BoundingBoxes { get; }

        public LazySMuFLGlyphs Glyphs { get; }

        // The metadata is embedded in T's assembly, or else in Brireria.Controls', which ships it.
        public static SMuFLMusicFont CreateFromJsonResource<T>(string resourceName)
        {
            var stream = typeof(T).Assembly.GetManifestResourceStream(resourceName)
                ?? typeof(LazyGlyphBBoxes).Assembly.GetManifestResourceStream(resourceName);
            using (var reader = new StreamReader(stream))
            {
                return new SMuFLMusicFont(reader.ReadToEnd());
            }
        }
    }
}

// Named in a using of 001; nothing of it is used.
namespace Brireria.Controls.Forms
{
    internal static class NamespacePlaceholder
    {
    }
}
