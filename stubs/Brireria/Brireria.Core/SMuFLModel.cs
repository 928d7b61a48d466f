// Stand-in for Brireria.Controls.Model.SMuFL: the glyph data read from the SMuFL font metadata.
namespace Brireria.Controls.Model.SMuFL
{
    // A glyph's box in staff spaces: its north-east corner, [x, y].
    public class BoundingBox
    {
        public double[] BBoxNE { get; set; }
    }

    public class GlyphDefinition
    {
        // "U+E050"
        public string Codepoint { get; set; }
    }

    // Implemented by the generated proxies of Brireria.Controls, one property per glyph.
    public interface IGlyphBBoxes
    {
    }

    public interface ISMuFLGlyphs
    {
    }
}

// Named in usings of Brireria.Controls and the app; nothing of it is used.
namespace Brireria.Controls.Parser
{
    internal static class NamespacePlaceholder
    {
    }
}
