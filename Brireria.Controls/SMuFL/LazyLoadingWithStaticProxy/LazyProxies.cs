namespace Brireria.Controls.SMuFL.LazyLoadingWithStaticProxy
{
    // The piece of the two generated classes that the slices leave out: their constructors.
    // Both read the font metadata JSON (bravura_metadata.json), each from its own section.
    public partial class LazyGlyphBBoxes
    {
        /// <summary>
        /// The second argument picks the metadata section, passed as written.
        /// </summary>
        public LazyGlyphBBoxes(string metadataJson)
            : base(metadataJson, "glyphBBoxes")
        {
        }
    }

    public partial class LazySMuFLGlyphs
    {
        /// <summary>
        /// Section names differ in casing: glyphnames here, glyphBBoxes above.
        /// </summary>
        public LazySMuFLGlyphs(string metadataJson)
            : base(metadataJson, "glyphnames")
        {
        }
    }
}
