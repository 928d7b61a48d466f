/*
 * Exposes read-only BoundingBox properties, one per glyph name, running from the mensural fusa
 * forms through the prolation signs, as members of the partial class LazyGlyphBBoxes. The class
 * derives from LazyLoadJsonStaticProxy over IGlyphBBoxes and also declares IGlyphBBoxes itself.
 * Every getter follows one pattern: it passes a fixed string key to the inherited Load method and
 * converts the returned object with the as operator. The getters hold no state and need no order
 * of calls. Any storage, parsing or caching behind the keys belongs to Load.
 */
namespace Brireria.Controls.SMuFL.LazyLoadingWithStaticProxy {
    using Brireria.Controls.Model.SMuFL;

    public partial class LazyGlyphBBoxes : Brireria.Core.Serialization.LazyLoadJsonStaticProxy<Brireria.Controls.Model.SMuFL.IGlyphBBoxes>, Brireria.Controls.Model.SMuFL.IGlyphBBoxes {

        /// <summary>
        /// Every getter here has this shape: no backing field, no argument check and no setter.
        /// Callers can only read, and each read goes back through Load with the fixed key.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralFusaVoidStemDown {
            get {
                // The key literal is written separately from the property name. They are spelled
                // the same here, but renaming the property leaves the lookup key unchanged, and
                // editing only the string changes which entry is read. Because of the as cast, a
                // null from Load and an object of another type both come back as null rather than
                // throwing, so callers must test the result before using it.
                return this.Load("MensuralFusaVoidStemDown") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// This getter differs from the stem-down one above only in the last word of its key, "Up"
        /// versus "Down". A slip in that word would read the other glyph's entry instead of this
        /// one.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralFusaVoidStemUp {
            get {
                return this.Load("MensuralFusaVoidStemUp") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Two clef getters follow the fusa pair. Properties in this file are in ordinal string
        /// order of their names, which is why the Prolation10 and Prolation11 getters sit before
        /// Prolation2 further down.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralGclef {
            get {
                return this.Load("MensuralGclef") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Trace: reading MensuralGclefPetrucci calls Load("MensuralGclefPetrucci"). If Load
        /// returns a BoundingBox instance, that same reference is returned. If it returns, say, a
        /// string, the as operator yields null and no InvalidCastException is raised.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralGclefPetrucci {
            get {
                return this.Load("MensuralGclefPetrucci") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Starts twelve longa getters: three fills (Black, BlackVoid, Void) × two stem directions
        /// (Down, Up) × two sides (Left, Right) = 12. Each combination has its own key literal, so
        /// adding a variant means adding a getter with its own key.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaBlackStemDownLeft {
            get {
                // The key goes to Load exactly as written, with no trimming, prefixing or case
                // change here. Any matching rule applied to it belongs to Load.
                return this.Load("MensuralLongaBlackStemDownLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaBlackStemDownRight {
            get {
                return this.Load("MensuralLongaBlackStemDownRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Within each fill, the stem-up keys follow the two stem-down keys. In ordinal order
        /// "StemDown" sorts before "StemUp" because 'D' comes before 'U'.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaBlackStemUpLeft {
            get {
                return this.Load("MensuralLongaBlackStemUpLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaBlackStemUpRight {
            get {
                return this.Load("MensuralLongaBlackStemUpRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// BlackVoid keys insert "Void" after "Black" rather than replacing it. So
        /// MensuralLongaBlackVoidStemDownLeft and MensuralLongaBlackStemDownLeft are distinct keys
        /// that differ only by that inserted word.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaBlackVoidStemDownLeft {
            get {
                return this.Load("MensuralLongaBlackVoidStemDownLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaBlackVoidStemDownRight {
            get {
                return this.Load("MensuralLongaBlackVoidStemDownRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaBlackVoidStemUpLeft {
            get {
                return this.Load("MensuralLongaBlackVoidStemUpLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaBlackVoidStemUpRight {
            get {
                return this.Load("MensuralLongaBlackVoidStemUpRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Void variants drop "Black" entirely. With the two blocks before it, this block completes
        /// the longa grid, ending with the stem-up right entry.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaVoidStemDownLeft {
            get {
                return this.Load("MensuralLongaVoidStemDownLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaVoidStemDownRight {
            get {
                return this.Load("MensuralLongaVoidStemDownRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaVoidStemUpLeft {
            get {
                return this.Load("MensuralLongaVoidStemUpLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralLongaVoidStemUpRight {
            get {
                return this.Load("MensuralLongaVoidStemUpRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// The maxima block repeats the longa grid, with "Maxima" in place of "Longa" in both
        /// property names and keys. It has 12 getters in the same Black, BlackVoid, Void order,
        /// each with Down before Up and Left before Right.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaBlackStemDownLeft {
            get {
                return this.Load("MensuralMaximaBlackStemDownLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaBlackStemDownRight {
            get {
                return this.Load("MensuralMaximaBlackStemDownRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaBlackStemUpLeft {
            get {
                return this.Load("MensuralMaximaBlackStemUpLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaBlackStemUpRight {
            get {
                return this.Load("MensuralMaximaBlackStemUpRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaBlackVoidStemDownLeft {
            get {
                return this.Load("MensuralMaximaBlackVoidStemDownLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaBlackVoidStemDownRight {
            get {
                return this.Load("MensuralMaximaBlackVoidStemDownRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaBlackVoidStemUpLeft {
            get {
                return this.Load("MensuralMaximaBlackVoidStemUpLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaBlackVoidStemUpRight {
            get {
                return this.Load("MensuralMaximaBlackVoidStemUpRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// These are the void maxima getters. Nothing here ties a key to a single property, so if
        /// two properties were given the same key they would both read the same entry.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaVoidStemDownLeft {
            get {
                return this.Load("MensuralMaximaVoidStemDownLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaVoidStemDownRight {
            get {
                return this.Load("MensuralMaximaVoidStemDownRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaVoidStemUpLeft {
            get {
                return this.Load("MensuralMaximaVoidStemUpLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMaximaVoidStemUpRight {
            get {
                return this.Load("MensuralMaximaVoidStemUpRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Starts thirty minima getters: three fills × two stem directions × five shapes (no
        /// suffix, ExtendedFlag, FlagLeft, FlagRight, FlaredFlag) = 30. Unlike the longa and maxima
        /// keys, these carry no Left or Right side word except in the FlagLeft and FlagRight
        /// shapes.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemDown {
            get {
                return this.Load("MensuralMinimaBlackStemDown") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// This key is the plain stem-down key "MensuralMinimaBlackStemDown" with "ExtendedFlag"
        /// appended. Every flag variant shares that prefix and differs only at its end.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemDownExtendedFlag {
            get {
                return this.Load("MensuralMinimaBlackStemDownExtendedFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// FlagLeft and FlagRight are separate keys with separate results. Nothing here mirrors one
        /// box to derive the other.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemDownFlagLeft {
            get {
                return this.Load("MensuralMinimaBlackStemDownFlagLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemDownFlagRight {
            get {
                return this.Load("MensuralMinimaBlackStemDownFlagRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// This is the last of the five black stem-down shapes. The stem-up run that follows
        /// repeats the same five suffixes in the same order.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemDownFlaredFlag {
            get {
                return this.Load("MensuralMinimaBlackStemDownFlaredFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// The plain stem-up key is a prefix of the four keys after it, for example
        /// "MensuralMinimaBlackStemUpFlagLeft". Each getter passes its full string, so no prefix
        /// matching happens here.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemUp {
            get {
                return this.Load("MensuralMinimaBlackStemUp") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemUpExtendedFlag {
            get {
                return this.Load("MensuralMinimaBlackStemUpExtendedFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemUpFlagLeft {
            get {
                return this.Load("MensuralMinimaBlackStemUpFlagLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemUpFlagRight {
            get {
                return this.Load("MensuralMinimaBlackStemUpFlagRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackStemUpFlaredFlag {
            get {
                return this.Load("MensuralMinimaBlackStemUpFlaredFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// The black-void minima start here and mirror the ten black getters above, with "Void"
        /// inserted after "Black" in each key.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemDown {
            get {
                return this.Load("MensuralMinimaBlackVoidStemDown") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemDownExtendedFlag {
            get {
                return this.Load("MensuralMinimaBlackVoidStemDownExtendedFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemDownFlagLeft {
            get {
                return this.Load("MensuralMinimaBlackVoidStemDownFlagLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemDownFlagRight {
            get {
                return this.Load("MensuralMinimaBlackVoidStemDownFlagRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemDownFlaredFlag {
            get {
                return this.Load("MensuralMinimaBlackVoidStemDownFlaredFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemUp {
            get {
                return this.Load("MensuralMinimaBlackVoidStemUp") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemUpExtendedFlag {
            get {
                return this.Load("MensuralMinimaBlackVoidStemUpExtendedFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemUpFlagLeft {
            get {
                return this.Load("MensuralMinimaBlackVoidStemUpFlagLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemUpFlagRight {
            get {
                return this.Load("MensuralMinimaBlackVoidStemUpFlagRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaBlackVoidStemUpFlaredFlag {
            get {
                return this.Load("MensuralMinimaBlackVoidStemUpFlaredFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// These are the void minima, the last ten of the thirty. The getter raises no exception of
        /// its own: a non-BoundingBox result becomes null, while any exception raised inside Load
        /// passes straight through to the caller.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemDown {
            get {
                return this.Load("MensuralMinimaVoidStemDown") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemDownExtendedFlag {
            get {
                return this.Load("MensuralMinimaVoidStemDownExtendedFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemDownFlagLeft {
            get {
                return this.Load("MensuralMinimaVoidStemDownFlagLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemDownFlagRight {
            get {
                return this.Load("MensuralMinimaVoidStemDownFlagRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemDownFlaredFlag {
            get {
                return this.Load("MensuralMinimaVoidStemDownFlaredFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemUp {
            get {
                return this.Load("MensuralMinimaVoidStemUp") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemUpExtendedFlag {
            get {
                return this.Load("MensuralMinimaVoidStemUpExtendedFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemUpFlagLeft {
            get {
                return this.Load("MensuralMinimaVoidStemUpFlagLeft") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemUpFlagRight {
            get {
                return this.Load("MensuralMinimaVoidStemUpFlagRight") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralMinimaVoidStemUpFlaredFlag {
            get {
                return this.Load("MensuralMinimaVoidStemUpFlaredFlag") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Both modus getters end in "Vert" in name and key. Apart from the sign word they are
        /// identical, and each returns whatever Load yields for its own key.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralModusImperfectumVert {
            get {
                return this.Load("MensuralModusImperfectumVert") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralModusPerfectumVert {
            get {
                return this.Load("MensuralModusPerfectumVert") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Starts fourteen notehead getters for longa, maxima, minima, semibrevis and semiminima
        /// heads. These are keyed apart from the stemmed note getters, so a notehead box and a
        /// stemmed note box come from different entries.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadLongaBlack {
            get {
                return this.Load("MensuralNoteheadLongaBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadLongaBlackVoid {
            get {
                return this.Load("MensuralNoteheadLongaBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadLongaVoid {
            get {
                return this.Load("MensuralNoteheadLongaVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// The longa and maxima heads each come in four fills: Black, BlackVoid, Void and White.
        /// White does not appear in the stemmed longa or maxima keys above, so here it exists only
        /// as a notehead key.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadLongaWhite {
            get {
                return this.Load("MensuralNoteheadLongaWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadMaximaBlack {
            get {
                return this.Load("MensuralNoteheadMaximaBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadMaximaBlackVoid {
            get {
                return this.Load("MensuralNoteheadMaximaBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadMaximaVoid {
            get {
                return this.Load("MensuralNoteheadMaximaVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadMaximaWhite {
            get {
                return this.Load("MensuralNoteheadMaximaWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Minima and semiminima appear among the noteheads only in their White form.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadMinimaWhite {
            get {
                return this.Load("MensuralNoteheadMinimaWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Semibrevis heads come as Black, BlackVoid, BlackVoidTurned and Void. There is no White
        /// semibrevis key here.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadSemibrevisBlack {
            get {
                return this.Load("MensuralNoteheadSemibrevisBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadSemibrevisBlackVoid {
            get {
                return this.Load("MensuralNoteheadSemibrevisBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// This is the only key here with the suffix "Turned". It is an entry of its own beside the
        /// plain black-void semibrevis key, not a flag applied to it.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadSemibrevisBlackVoidTurned {
            get {
                return this.Load("MensuralNoteheadSemibrevisBlackVoidTurned") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadSemibrevisVoid {
            get {
                return this.Load("MensuralNoteheadSemibrevisVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralNoteheadSemiminimaWhite {
            get {
                return this.Load("MensuralNoteheadSemiminimaWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Starts thirty-two oblique getters: direction (Asc, Desc) × interval (2Nd, 3Rd, 4Th, 5Th)
        /// × fill (Black, BlackVoid, Void, White) = 2 × 4 × 4 = 32. Fill varies fastest.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc2NdBlack {
            get {
                // The interval part of the key is spelled "2Nd" with a capital N, matching the
                // property name. A key typed as "MensuralObliqueAsc2ndBlack" is a different string
                // and would not address this entry.
                return this.Load("MensuralObliqueAsc2NdBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc2NdBlackVoid {
            get {
                return this.Load("MensuralObliqueAsc2NdBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc2NdVoid {
            get {
                return this.Load("MensuralObliqueAsc2NdVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc2NdWhite {
            get {
                return this.Load("MensuralObliqueAsc2NdWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc3RdBlack {
            get {
                return this.Load("MensuralObliqueAsc3RdBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc3RdBlackVoid {
            get {
                return this.Load("MensuralObliqueAsc3RdBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc3RdVoid {
            get {
                return this.Load("MensuralObliqueAsc3RdVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc3RdWhite {
            get {
                return this.Load("MensuralObliqueAsc3RdWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// The 4Th and 5Th groups keep the same four-fill order as 2Nd and 3Rd. Ordinal order keeps
        /// the numbers 2 to 5 in sequence because each is a single digit.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc4ThBlack {
            get {
                return this.Load("MensuralObliqueAsc4ThBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc4ThBlackVoid {
            get {
                return this.Load("MensuralObliqueAsc4ThBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc4ThVoid {
            get {
                return this.Load("MensuralObliqueAsc4ThVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc4ThWhite {
            get {
                return this.Load("MensuralObliqueAsc4ThWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc5ThBlack {
            get {
                return this.Load("MensuralObliqueAsc5ThBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc5ThBlackVoid {
            get {
                return this.Load("MensuralObliqueAsc5ThBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc5ThVoid {
            get {
                return this.Load("MensuralObliqueAsc5ThVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueAsc5ThWhite {
            get {
                return this.Load("MensuralObliqueAsc5ThWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// The descending obliques start here, repeating the ascending set with "Desc" in place of
        /// "Asc", 16 getters per direction.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc2NdBlack {
            get {
                return this.Load("MensuralObliqueDesc2NdBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc2NdBlackVoid {
            get {
                return this.Load("MensuralObliqueDesc2NdBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc2NdVoid {
            get {
                return this.Load("MensuralObliqueDesc2NdVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc2NdWhite {
            get {
                return this.Load("MensuralObliqueDesc2NdWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc3RdBlack {
            get {
                return this.Load("MensuralObliqueDesc3RdBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc3RdBlackVoid {
            get {
                return this.Load("MensuralObliqueDesc3RdBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc3RdVoid {
            get {
                return this.Load("MensuralObliqueDesc3RdVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc3RdWhite {
            get {
                return this.Load("MensuralObliqueDesc3RdWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc4ThBlack {
            get {
                return this.Load("MensuralObliqueDesc4ThBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc4ThBlackVoid {
            get {
                return this.Load("MensuralObliqueDesc4ThBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc4ThVoid {
            get {
                return this.Load("MensuralObliqueDesc4ThVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc4ThWhite {
            get {
                return this.Load("MensuralObliqueDesc4ThWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// This is the last interval group. After MensuralObliqueDesc5ThWhite the oblique keys end
        /// and the prolation signs begin.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc5ThBlack {
            get {
                return this.Load("MensuralObliqueDesc5ThBlack") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc5ThBlackVoid {
            get {
                return this.Load("MensuralObliqueDesc5ThBlackVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc5ThVoid {
            get {
                return this.Load("MensuralObliqueDesc5ThVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralObliqueDesc5ThWhite {
            get {
                return this.Load("MensuralObliqueDesc5ThWhite") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// Starts the eleven numbered prolation getters, MensuralProlation1 through
        /// MensuralProlation11. The number is only part of the key string and no getter computes a
        /// key from an index, so picking a sign by number means choosing the matching property.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation1 {
            get {
                return this.Load("MensuralProlation1") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// This getter sits after Prolation1 and before Prolation2 because ordinal order compares
        /// "10" with "2" character by character, and '1' sorts before '2'.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation10 {
            get {
                return this.Load("MensuralProlation10") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation11 {
            get {
                return this.Load("MensuralProlation11") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// The single-digit sequence resumes here, 2 through 9, each with its own literal key.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation2 {
            get {
                return this.Load("MensuralProlation2") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation3 {
            get {
                return this.Load("MensuralProlation3") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation4 {
            get {
                return this.Load("MensuralProlation4") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation5 {
            get {
                return this.Load("MensuralProlation5") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation6 {
            get {
                return this.Load("MensuralProlation6") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation7 {
            get {
                return this.Load("MensuralProlation7") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation8 {
            get {
                return this.Load("MensuralProlation8") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// This is the highest single-digit getter. It closes the numbered run even though
        /// Prolation10 and Prolation11 are larger numbers, for the ordering reason given above.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlation9 {
            get {
                return this.Load("MensuralProlation9") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// The combining-dot getters follow the numbered signs. Their keys name the dot on its own,
        /// so its box is read separately from any numbered sign's box.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlationCombiningDot {
            get {
                return this.Load("MensuralProlationCombiningDot") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }

        /// <summary>
        /// This is the void form of the combining dot and the last getter in the file. Like every
        /// other getter here, it returns the Load result only when that result is a BoundingBox,
        /// and null otherwise.
        /// </summary>
        public Brireria.Controls.Model.SMuFL.BoundingBox MensuralProlationCombiningDotVoid {
            get {
                return this.Load("MensuralProlationCombiningDotVoid") as Brireria.Controls.Model.SMuFL.BoundingBox;
            }
        }
    }
}
