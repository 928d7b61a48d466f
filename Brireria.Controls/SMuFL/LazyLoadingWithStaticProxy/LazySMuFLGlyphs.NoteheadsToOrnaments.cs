/*
 * Serves glyph definitions through read-only properties, each of which hands a fixed string key to
 * the inherited Load method and converts whatever comes back to GlyphDefinition with the as
 * operator. A caller reading a property drives the whole path: the getter passes its key, Load
 * produces an object, and the cast either yields that object as a GlyphDefinition or yields null.
 * The properties keep no fields or state of their own, and anything kept between reads belongs to
 * Load. No getter depends on another having been read first, so they can be read in any order.
 */
using Brireria.Core;
using Brireria.Core.Serialization;
using Brireria.Controls.Model.SMuFL;
using System;
using System.Resources;
using ServiceStack.Text;

namespace Brireria.Controls.SMuFL.LazyLoadingWithStaticProxy
{
    /// <summary>
    /// Lazy loads serialized glyph metadata.
    /// </summary>
    public partial class LazySMuFLGlyphs : LazyLoadJsonStaticProxy<ISMuFLGlyphs>, ISMuFLGlyphs
    {
        /// <summary>
        /// Each key string is spelled exactly like the property that carries it, so this getter's
        /// key is "NoteheadSlashWhiteWhole". If a property is renamed without editing its literal,
        /// the getter keeps asking Load for the old name, and the compiler cannot catch this
        /// because the key is only a string.
        /// </summary>
        public GlyphDefinition NoteheadSlashWhiteWhole { get { return Load("NoteheadSlashWhiteWhole") as GlyphDefinition; } }
        /// <summary>
        /// The as cast never throws. If Load returns null, or an object that is neither a
        /// GlyphDefinition nor derived from it, this getter returns null, so callers need their own
        /// null check before using the glyph's members.
        /// </summary>
        public GlyphDefinition NoteheadSlashX { get { return Load("NoteheadSlashX") as GlyphDefinition; } }
        /// <summary>
        /// The numeric suffix is part of the key, so "NoteheadSlashedBlack1" and
        /// "NoteheadSlashedBlack2" are two unrelated lookups to Load. Nothing in these getters ties
        /// the pair together or derives one from the other.
        /// </summary>
        public GlyphDefinition NoteheadSlashedBlack1 { get { return Load("NoteheadSlashedBlack1") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSlashedBlack2 { get { return Load("NoteheadSlashedBlack2") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSlashedDoubleWhole1 { get { return Load("NoteheadSlashedDoubleWhole1") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSlashedDoubleWhole2 { get { return Load("NoteheadSlashedDoubleWhole2") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSlashedHalf1 { get { return Load("NoteheadSlashedHalf1") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSlashedHalf2 { get { return Load("NoteheadSlashedHalf2") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSlashedWhole1 { get { return Load("NoteheadSlashedWhole1") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSlashedWhole2 { get { return Load("NoteheadSlashedWhole2") as GlyphDefinition; } }
        /// <summary>
        /// None of these properties has a setter, so a glyph cannot be replaced through this class.
        /// Changing what a name returns means changing what Load produces for that key.
        /// </summary>
        public GlyphDefinition NoteheadSquareBlack { get { return Load("NoteheadSquareBlack") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSquareBlackLarge { get { return Load("NoteheadSquareBlackLarge") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSquareBlackWhite { get { return Load("NoteheadSquareBlackWhite") as GlyphDefinition; } }
        public GlyphDefinition NoteheadSquareWhite { get { return Load("NoteheadSquareWhite") as GlyphDefinition; } }
        /// <summary>
        /// Every read calls Load again, and nothing here stores the result in a field. Whether a
        /// second read of NoteheadTriangleDownBlack loads afresh or reuses an earlier result is
        /// decided entirely inside Load.
        /// </summary>
        public GlyphDefinition NoteheadTriangleDownBlack { get { return Load("NoteheadTriangleDownBlack") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleDownDoubleWhole { get { return Load("NoteheadTriangleDownDoubleWhole") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleDownHalf { get { return Load("NoteheadTriangleDownHalf") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleDownWhite { get { return Load("NoteheadTriangleDownWhite") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleDownWhole { get { return Load("NoteheadTriangleDownWhole") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleLeftBlack { get { return Load("NoteheadTriangleLeftBlack") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleLeftWhite { get { return Load("NoteheadTriangleLeftWhite") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleRightBlack { get { return Load("NoteheadTriangleRightBlack") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleRightWhite { get { return Load("NoteheadTriangleRightWhite") as GlyphDefinition; } }
        /// <summary>
        /// Properties are kept in ordinal order of their key strings, with uppercase letters
        /// sorting before lowercase ones. That is why NoteheadSlashX comes before
        /// NoteheadSlashedBlack1 ('X' before 'e') and why this line follows
        /// NoteheadTriangleRightWhite ("Ri" before "Ro"). A new glyph can be placed by comparing
        /// its name character by character.
        /// </summary>
        public GlyphDefinition NoteheadTriangleRoundDownBlack { get { return Load("NoteheadTriangleRoundDownBlack") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleRoundDownWhite { get { return Load("NoteheadTriangleRoundDownWhite") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleUpBlack { get { return Load("NoteheadTriangleUpBlack") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleUpDoubleWhole { get { return Load("NoteheadTriangleUpDoubleWhole") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleUpHalf { get { return Load("NoteheadTriangleUpHalf") as GlyphDefinition; } }
        /// <summary>
        /// Direction words such as UpRight here are plain parts of the key, and the getter does not
        /// parse them. The Up, UpRight and Down variants are therefore independent entries as far
        /// as this code is concerned.
        /// </summary>
        public GlyphDefinition NoteheadTriangleUpRightBlack { get { return Load("NoteheadTriangleUpRightBlack") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleUpRightWhite { get { return Load("NoteheadTriangleUpRightWhite") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleUpWhite { get { return Load("NoteheadTriangleUpWhite") as GlyphDefinition; } }
        public GlyphDefinition NoteheadTriangleUpWhole { get { return Load("NoteheadTriangleUpWhole") as GlyphDefinition; } }
        /// <summary>
        /// Apart from the literal, the getter body is the same for every member. Adding a glyph
        /// means copying one line and changing both the property name and the string together.
        /// </summary>
        public GlyphDefinition NoteheadVoidWithX { get { return Load("NoteheadVoidWithX") as GlyphDefinition; } }
        public GlyphDefinition NoteheadWhole { get { return Load("NoteheadWhole") as GlyphDefinition; } }
        public GlyphDefinition NoteheadWholeFilled { get { return Load("NoteheadWholeFilled") as GlyphDefinition; } }
        public GlyphDefinition NoteheadWholeWithX { get { return Load("NoteheadWholeWithX") as GlyphDefinition; } }
        public GlyphDefinition NoteheadXBlack { get { return Load("NoteheadXBlack") as GlyphDefinition; } }
        public GlyphDefinition NoteheadXDoubleWhole { get { return Load("NoteheadXDoubleWhole") as GlyphDefinition; } }
        public GlyphDefinition NoteheadXHalf { get { return Load("NoteheadXHalf") as GlyphDefinition; } }
        public GlyphDefinition NoteheadXOrnate { get { return Load("NoteheadXOrnate") as GlyphDefinition; } }
        public GlyphDefinition NoteheadXOrnateEllipse { get { return Load("NoteheadXOrnateEllipse") as GlyphDefinition; } }
        public GlyphDefinition NoteheadXWhole { get { return Load("NoteheadXWhole") as GlyphDefinition; } }
        /// <summary>
        /// The switch from notehead keys to octave keys brings no change in mechanism. A name's
        /// prefix only affects which string reaches Load, not how the result is handled.
        /// </summary>
        public GlyphDefinition OctaveBassa { get { return Load("OctaveBassa") as GlyphDefinition; } }
        public GlyphDefinition OctaveLoco { get { return Load("OctaveLoco") as GlyphDefinition; } }
        public GlyphDefinition OctaveParensLeft { get { return Load("OctaveParensLeft") as GlyphDefinition; } }
        public GlyphDefinition OctaveParensRight { get { return Load("OctaveParensRight") as GlyphDefinition; } }
        public GlyphDefinition OrnamentBottomLeftConcaveStroke { get { return Load("OrnamentBottomLeftConcaveStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentBottomLeftConcaveStrokeLarge { get { return Load("OrnamentBottomLeftConcaveStrokeLarge") as GlyphDefinition; } }
        public GlyphDefinition OrnamentBottomLeftConvexStroke { get { return Load("OrnamentBottomLeftConvexStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentBottomRightConcaveStroke { get { return Load("OrnamentBottomRightConcaveStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentBottomRightConvexStroke { get { return Load("OrnamentBottomRightConvexStroke") as GlyphDefinition; } }
        /// <summary>
        /// Suppose Load("OrnamentComma") returned a string instead of a GlyphDefinition: the as
        /// operator turns it into null and the getter returns null without an exception. A mismatch
        /// between stored data and GlyphDefinition therefore shows up only as a missing glyph where
        /// it is used, not at this line.
        /// </summary>
        public GlyphDefinition OrnamentComma { get { return Load("OrnamentComma") as GlyphDefinition; } }
        public GlyphDefinition OrnamentDoubleObliqueLinesAfterNote { get { return Load("OrnamentDoubleObliqueLinesAfterNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentDoubleObliqueLinesBeforeNote { get { return Load("OrnamentDoubleObliqueLinesBeforeNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentDownCurve { get { return Load("OrnamentDownCurve") as GlyphDefinition; } }
        public GlyphDefinition OrnamentHaydn { get { return Load("OrnamentHaydn") as GlyphDefinition; } }
        public GlyphDefinition OrnamentHighLeftConcaveStroke { get { return Load("OrnamentHighLeftConcaveStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentHighLeftConvexStroke { get { return Load("OrnamentHighLeftConvexStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentHighRightConcaveStroke { get { return Load("OrnamentHighRightConcaveStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentHighRightConvexStroke { get { return Load("OrnamentHighRightConvexStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentHookAfterNote { get { return Load("OrnamentHookAfterNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentHookBeforeNote { get { return Load("OrnamentHookBeforeNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLeftFacingHalfCircle { get { return Load("OrnamentLeftFacingHalfCircle") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLeftFacingHook { get { return Load("OrnamentLeftFacingHook") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLeftPlus { get { return Load("OrnamentLeftPlus") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLeftShakeT { get { return Load("OrnamentLeftShakeT") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLeftVerticalStroke { get { return Load("OrnamentLeftVerticalStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLeftVerticalStrokeWithCross { get { return Load("OrnamentLeftVerticalStrokeWithCross") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLowLeftConcaveStroke { get { return Load("OrnamentLowLeftConcaveStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLowLeftConvexStroke { get { return Load("OrnamentLowLeftConvexStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLowRightConcaveStroke { get { return Load("OrnamentLowRightConcaveStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentLowRightConvexStroke { get { return Load("OrnamentLowRightConvexStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentMiddleVerticalStroke { get { return Load("OrnamentMiddleVerticalStroke") as GlyphDefinition; } }
        /// <summary>
        /// A property and its key must be edited as a pair. If this line were copied for a new
        /// glyph and only the property name changed, the new property would quietly fetch the
        /// OrnamentMordent glyph under a different name.
        /// </summary>
        public GlyphDefinition OrnamentMordent { get { return Load("OrnamentMordent") as GlyphDefinition; } }
        public GlyphDefinition OrnamentMordentInverted { get { return Load("OrnamentMordentInverted") as GlyphDefinition; } }
        public GlyphDefinition OrnamentObliqueLineAfterNote { get { return Load("OrnamentObliqueLineAfterNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentObliqueLineBeforeNote { get { return Load("OrnamentObliqueLineBeforeNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentObliqueLineHorizAfterNote { get { return Load("OrnamentObliqueLineHorizAfterNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentObliqueLineHorizBeforeNote { get { return Load("OrnamentObliqueLineHorizBeforeNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentOriscus { get { return Load("OrnamentOriscus") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPinceCouperin { get { return Load("OrnamentPinceCouperin") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPortDeVoixV { get { return Load("OrnamentPortDeVoixV") as GlyphDefinition; } }
        /// <summary>
        /// Long keys like this cost nothing extra in the getter. The literal is passed to Load as
        /// is, with no concatenation, formatting or case change, so Load sees exactly the
        /// characters between the quotes.
        /// </summary>
        public GlyphDefinition OrnamentPrecompAppoggTrill { get { return Load("OrnamentPrecompAppoggTrill") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompAppoggTrillSuffix { get { return Load("OrnamentPrecompAppoggTrillSuffix") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompCadence { get { return Load("OrnamentPrecompCadence") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompCadenceUpperPrefix { get { return Load("OrnamentPrecompCadenceUpperPrefix") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompCadenceUpperPrefixTurn { get { return Load("OrnamentPrecompCadenceUpperPrefixTurn") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompCadenceWithTurn { get { return Load("OrnamentPrecompCadenceWithTurn") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompDescendingSlide { get { return Load("OrnamentPrecompDescendingSlide") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompDoubleCadenceLowerPrefix { get { return Load("OrnamentPrecompDoubleCadenceLowerPrefix") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompDoubleCadenceUpperPrefix { get { return Load("OrnamentPrecompDoubleCadenceUpperPrefix") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompDoubleCadenceUpperPrefixTurn { get { return Load("OrnamentPrecompDoubleCadenceUpperPrefixTurn") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompInvertedMordentUpperPrefix { get { return Load("OrnamentPrecompInvertedMordentUpperPrefix") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompMordentRelease { get { return Load("OrnamentPrecompMordentRelease") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompMordentUpperPrefix { get { return Load("OrnamentPrecompMordentUpperPrefix") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompPortDeVoixMordent { get { return Load("OrnamentPrecompPortDeVoixMordent") as GlyphDefinition; } }
        /// <summary>
        /// OrnamentPrecompSlide and OrnamentPrecompSlideTrillBach differ only by a suffix. Ordinal
        /// sorting puts the shorter key first, because a string sorts before any longer string it
        /// is a prefix of.
        /// </summary>
        public GlyphDefinition OrnamentPrecompSlide { get { return Load("OrnamentPrecompSlide") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompSlideTrillBach { get { return Load("OrnamentPrecompSlideTrillBach") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompSlideTrillDAnglebert { get { return Load("OrnamentPrecompSlideTrillDAnglebert") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompSlideTrillMarpurg { get { return Load("OrnamentPrecompSlideTrillMarpurg") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompSlideTrillMuffat { get { return Load("OrnamentPrecompSlideTrillMuffat") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompSlideTrillSuffixMuffat { get { return Load("OrnamentPrecompSlideTrillSuffixMuffat") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompTrillLowerSuffix { get { return Load("OrnamentPrecompTrillLowerSuffix") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompTrillSuffixDandrieu { get { return Load("OrnamentPrecompTrillSuffixDandrieu") as GlyphDefinition; } }
        /// <summary>
        /// This compound name is resolved in the same single step as the simple OrnamentMordent. No
        /// getter here combines two other glyphs, so every compound name is one key passed to Load.
        /// </summary>
        public GlyphDefinition OrnamentPrecompTrillWithMordent { get { return Load("OrnamentPrecompTrillWithMordent") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompTurnTrillBach { get { return Load("OrnamentPrecompTurnTrillBach") as GlyphDefinition; } }
        public GlyphDefinition OrnamentPrecompTurnTrillDAnglebert { get { return Load("OrnamentPrecompTurnTrillDAnglebert") as GlyphDefinition; } }
        public GlyphDefinition OrnamentQuilisma { get { return Load("OrnamentQuilisma") as GlyphDefinition; } }
        public GlyphDefinition OrnamentRightFacingHalfCircle { get { return Load("OrnamentRightFacingHalfCircle") as GlyphDefinition; } }
        public GlyphDefinition OrnamentRightFacingHook { get { return Load("OrnamentRightFacingHook") as GlyphDefinition; } }
        public GlyphDefinition OrnamentRightVerticalStroke { get { return Load("OrnamentRightVerticalStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentSchleifer { get { return Load("OrnamentSchleifer") as GlyphDefinition; } }
        /// <summary>
        /// OrnamentShake3 sorts before OrnamentShakeMuffat1 because the digit '3' has a lower code
        /// than 'M'. Keeping the order makes duplicates easy to spot: a duplicate property name
        /// fails to compile, but two properties sharing one key string compile and return the same
        /// glyph.
        /// </summary>
        public GlyphDefinition OrnamentShake3 { get { return Load("OrnamentShake3") as GlyphDefinition; } }
        public GlyphDefinition OrnamentShakeMuffat1 { get { return Load("OrnamentShakeMuffat1") as GlyphDefinition; } }
        public GlyphDefinition OrnamentShortObliqueLineAfterNote { get { return Load("OrnamentShortObliqueLineAfterNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentShortObliqueLineBeforeNote { get { return Load("OrnamentShortObliqueLineBeforeNote") as GlyphDefinition; } }
        public GlyphDefinition OrnamentTopLeftConcaveStroke { get { return Load("OrnamentTopLeftConcaveStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentTopLeftConvexStroke { get { return Load("OrnamentTopLeftConvexStroke") as GlyphDefinition; } }
        public GlyphDefinition OrnamentTopRightConcaveStroke { get { return Load("OrnamentTopRightConcaveStroke") as GlyphDefinition; } }
        /// <summary>
        /// The last getter follows the same pattern as the first. The class has no constructor,
        /// field or override of its own here, so all loading behaviour, including what happens when
        /// a key has no stored definition, comes from Load in the base class.
        /// </summary>
        public GlyphDefinition OrnamentTopRightConvexStroke { get { return Load("OrnamentTopRightConvexStroke") as GlyphDefinition; } }
    }
}
