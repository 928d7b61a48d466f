/*
 * Reads the Bravura metadata JSON embedded beside LazyGlyphBBoxes and checks that both lazy
 * wrappers parse glyph boxes and codepoints from it on access.
 */
using System.IO;
using Brireria.Controls.SMuFL.LazyLoadingWithStaticProxy;
using Xunit;

namespace ChordIQ.Tests
{
    public class SmuflTests
    {
        [Fact]
        public void GlyphDataIsLoadedLazilyFromTheMetadata()
        {
            string json;
            using (var stream = typeof(LazyGlyphBBoxes).Assembly.GetManifestResourceStream("bravura_metadata.json"))
            {
                json = new StreamReader(stream).ReadToEnd();
            }
            var boxes = new LazyGlyphBBoxes(json);
            var glyphs = new LazySMuFLGlyphs(json);

            Assert.Equal(new[] { 2.7, 1.0 }, boxes.FClef.BBoxNE);
            // The same instance on both reads shows that the box is kept after the first load
            // instead of being parsed again.
            Assert.Same(boxes.FClef, boxes.FClef);
            Assert.Equal("U+E030", glyphs.BarlineSingle.Codepoint);
            Assert.Equal("U+E264", glyphs.AccidentalDoubleFlat.Codepoint);
        }
    }
}
