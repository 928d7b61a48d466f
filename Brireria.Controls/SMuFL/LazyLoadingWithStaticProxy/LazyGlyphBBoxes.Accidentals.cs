/*
 * Exposes the bounding boxes of a set of accidental glyphs as read-only properties on the partial
 * LazyGlyphBBoxes class. Each property passes its own name to the inherited Load method and casts
 * the result to BoundingBox. This part holds no state: whatever storage or parsing stands behind a
 * name lives in the base class LazyLoadJsonStaticProxy, which is closed over IGlyphBBoxes, the
 * same interface the class implements. The properties can be read in any order and independently,
 * since each getter makes its own Load call.
 */
using Brireria.Controls.Model.SMuFL;
using Brireria.Core;
namespace Brireria.Controls.SMuFL.LazyLoadingWithStaticProxy
{
    public partial class LazyGlyphBBoxes : Core.Serialization.LazyLoadJsonStaticProxy<IGlyphBBoxes>, IGlyphBBoxes
    {
        /// <summary>
        /// Every property follows one pattern. nameof turns the property's identifier into the
        /// lookup key at compile time, so here Load receives the string
        /// "AccidentalJohnstonSevenSharpDown". The getter is expression-bodied, so every read calls
        /// Load again. Any reuse of earlier results depends on Load, not on this class.
        /// </summary>
        public BoundingBox AccidentalJohnstonSevenSharpDown => Load(nameof(AccidentalJohnstonSevenSharpDown)) as BoundingBox;

        /// <summary>
        /// The key is the identifier, so renaming a property also changes what Load is asked for.
        /// The compiler cannot check that the new name still exists in the data that Load resolves
        /// names against.
        /// </summary>
        public BoundingBox AccidentalJohnstonSevenSharpUp => Load(nameof(AccidentalJohnstonSevenSharpUp)) as BoundingBox;

        /// <summary>
        /// The as cast yields null instead of throwing when Load returns null or an object that is
        /// not a BoundingBox. Callers therefore have to check each result before using it.
        /// </summary>
        public BoundingBox AccidentalJohnstonSevenUp => Load(nameof(AccidentalJohnstonSevenUp)) as BoundingBox;

        public BoundingBox AccidentalJohnstonUp => Load(nameof(AccidentalJohnstonUp)) as BoundingBox;

        public BoundingBox AccidentalJohnstonUpEl => Load(nameof(AccidentalJohnstonUpEl)) as BoundingBox;

        /// <summary>
        /// Members are sorted by ordinal character comparison, not by musical family, so the Koma
        /// entries sit between the Johnston entries and AccidentalKoron. Inserting new properties
        /// at their ordinal position keeps the list easy to search.
        /// </summary>
        public BoundingBox AccidentalKomaFlat => Load(nameof(AccidentalKomaFlat)) as BoundingBox;

        public BoundingBox AccidentalKomaSharp => Load(nameof(AccidentalKomaSharp)) as BoundingBox;

        public BoundingBox AccidentalKoron => Load(nameof(AccidentalKoron)) as BoundingBox;

        public BoundingBox AccidentalKucukMucennebFlat => Load(nameof(AccidentalKucukMucennebFlat)) as BoundingBox;

        public BoundingBox AccidentalKucukMucennebSharp => Load(nameof(AccidentalKucukMucennebSharp)) as BoundingBox;

        public BoundingBox AccidentalLargeDoubleSharp => Load(nameof(AccidentalLargeDoubleSharp)) as BoundingBox;

        /// <summary>
        /// Ordinal sorting puts AccidentalLowerTwoSeptimalCommas before
        /// AccidentalLoweredStockhausen, because the uppercase T sorts before the lowercase e.
        /// </summary>
        public BoundingBox AccidentalLowerOneSeptimalComma => Load(nameof(AccidentalLowerOneSeptimalComma)) as BoundingBox;

        public BoundingBox AccidentalLowerOneTridecimalQuartertone => Load(nameof(AccidentalLowerOneTridecimalQuartertone)) as BoundingBox;

        public BoundingBox AccidentalLowerOneUndecimalQuartertone => Load(nameof(AccidentalLowerOneUndecimalQuartertone)) as BoundingBox;

        public BoundingBox AccidentalLowerTwoSeptimalCommas => Load(nameof(AccidentalLowerTwoSeptimalCommas)) as BoundingBox;

        public BoundingBox AccidentalLoweredStockhausen => Load(nameof(AccidentalLoweredStockhausen)) as BoundingBox;

        public BoundingBox AccidentalNarrowReversedFlat => Load(nameof(AccidentalNarrowReversedFlat)) as BoundingBox;

        public BoundingBox AccidentalNarrowReversedFlatAndFlat => Load(nameof(AccidentalNarrowReversedFlatAndFlat)) as BoundingBox;

        /// <summary>
        /// Each natural variant that follows asks Load for its own key instead of reusing or
        /// adjusting the plain natural's box. If a variant is absent from the data, this class
        /// provides no fallback to AccidentalNatural.
        /// </summary>
        public BoundingBox AccidentalNatural => Load(nameof(AccidentalNatural)) as BoundingBox;

        public BoundingBox AccidentalNaturalArabic => Load(nameof(AccidentalNaturalArabic)) as BoundingBox;

        public BoundingBox AccidentalNaturalEqualTempered => Load(nameof(AccidentalNaturalEqualTempered)) as BoundingBox;

        public BoundingBox AccidentalNaturalFlat => Load(nameof(AccidentalNaturalFlat)) as BoundingBox;

        public BoundingBox AccidentalNaturalLoweredStockhausen => Load(nameof(AccidentalNaturalLoweredStockhausen)) as BoundingBox;

        public BoundingBox AccidentalNaturalOneArrowDown => Load(nameof(AccidentalNaturalOneArrowDown)) as BoundingBox;

        public BoundingBox AccidentalNaturalOneArrowUp => Load(nameof(AccidentalNaturalOneArrowUp)) as BoundingBox;

        public BoundingBox AccidentalNaturalParens => Load(nameof(AccidentalNaturalParens)) as BoundingBox;

        public BoundingBox AccidentalNaturalRaisedStockhausen => Load(nameof(AccidentalNaturalRaisedStockhausen)) as BoundingBox;

        public BoundingBox AccidentalNaturalReversed => Load(nameof(AccidentalNaturalReversed)) as BoundingBox;

        public BoundingBox AccidentalNaturalSharp => Load(nameof(AccidentalNaturalSharp)) as BoundingBox;

        public BoundingBox AccidentalNaturalSmall => Load(nameof(AccidentalNaturalSmall)) as BoundingBox;

        public BoundingBox AccidentalNaturalThreeArrowsDown => Load(nameof(AccidentalNaturalThreeArrowsDown)) as BoundingBox;

        public BoundingBox AccidentalNaturalThreeArrowsUp => Load(nameof(AccidentalNaturalThreeArrowsUp)) as BoundingBox;

        public BoundingBox AccidentalNaturalTwoArrowsDown => Load(nameof(AccidentalNaturalTwoArrowsDown)) as BoundingBox;

        public BoundingBox AccidentalNaturalTwoArrowsUp => Load(nameof(AccidentalNaturalTwoArrowsUp)) as BoundingBox;

        public BoundingBox AccidentalOneAndAHalfSharpsArrowDown => Load(nameof(AccidentalOneAndAHalfSharpsArrowDown)) as BoundingBox;

        public BoundingBox AccidentalOneAndAHalfSharpsArrowUp => Load(nameof(AccidentalOneAndAHalfSharpsArrowUp)) as BoundingBox;

        public BoundingBox AccidentalOneQuarterToneFlatFerneyhough => Load(nameof(AccidentalOneQuarterToneFlatFerneyhough)) as BoundingBox;

        public BoundingBox AccidentalOneQuarterToneFlatStockhausen => Load(nameof(AccidentalOneQuarterToneFlatStockhausen)) as BoundingBox;

        public BoundingBox AccidentalOneQuarterToneSharpFerneyhough => Load(nameof(AccidentalOneQuarterToneSharpFerneyhough)) as BoundingBox;

        public BoundingBox AccidentalOneQuarterToneSharpStockhausen => Load(nameof(AccidentalOneQuarterToneSharpStockhausen)) as BoundingBox;

        public BoundingBox AccidentalOneThirdToneFlatFerneyhough => Load(nameof(AccidentalOneThirdToneFlatFerneyhough)) as BoundingBox;

        public BoundingBox AccidentalOneThirdToneSharpFerneyhough => Load(nameof(AccidentalOneThirdToneSharpFerneyhough)) as BoundingBox;

        /// <summary>
        /// AccidentalParensLeft and AccidentalParensRight are looked up independently of combined
        /// glyphs such as AccidentalNaturalParens and AccidentalSharpParens. Nothing in this class
        /// relates their boxes to one another.
        /// </summary>
        public BoundingBox AccidentalParensLeft => Load(nameof(AccidentalParensLeft)) as BoundingBox;

        public BoundingBox AccidentalParensRight => Load(nameof(AccidentalParensRight)) as BoundingBox;

        public BoundingBox AccidentalQuarterFlatEqualTempered => Load(nameof(AccidentalQuarterFlatEqualTempered)) as BoundingBox;

        public BoundingBox AccidentalQuarterSharpEqualTempered => Load(nameof(AccidentalQuarterSharpEqualTempered)) as BoundingBox;

        /// <summary>
        /// Digits sort before uppercase letters in ordinal order, which is why
        /// AccidentalQuarterToneFlat4 precedes AccidentalQuarterToneFlatArabic.
        /// </summary>
        public BoundingBox AccidentalQuarterToneFlat4 => Load(nameof(AccidentalQuarterToneFlat4)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneFlatArabic => Load(nameof(AccidentalQuarterToneFlatArabic)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneFlatArrowUp => Load(nameof(AccidentalQuarterToneFlatArrowUp)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneFlatFilledReversed => Load(nameof(AccidentalQuarterToneFlatFilledReversed)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneFlatNaturalArrowDown => Load(nameof(AccidentalQuarterToneFlatNaturalArrowDown)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneFlatPenderecki => Load(nameof(AccidentalQuarterToneFlatPenderecki)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneFlatStein => Load(nameof(AccidentalQuarterToneFlatStein)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneFlatVanBlankenburg => Load(nameof(AccidentalQuarterToneFlatVanBlankenburg)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneSharp4 => Load(nameof(AccidentalQuarterToneSharp4)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneSharpArabic => Load(nameof(AccidentalQuarterToneSharpArabic)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneSharpArrowDown => Load(nameof(AccidentalQuarterToneSharpArrowDown)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneSharpBusotti => Load(nameof(AccidentalQuarterToneSharpBusotti)) as BoundingBox;

        /// <summary>
        /// The extra spaces inside the call do not affect the key, since nameof still yields the
        /// bare identifier AccidentalQuarterToneSharpNaturalArrowUp.
        /// </summary>
        public BoundingBox AccidentalQuarterToneSharpNaturalArrowUp => Load(nameof(AccidentalQuarterToneSharpNaturalArrowUp)     ) as BoundingBox;

        public BoundingBox AccidentalQuarterToneSharpStein => Load(nameof(AccidentalQuarterToneSharpStein)) as BoundingBox;

        public BoundingBox AccidentalQuarterToneSharpWiggle => Load(nameof(AccidentalQuarterToneSharpWiggle)) as BoundingBox;

        public BoundingBox AccidentalRaiseOneSeptimalComma => Load(nameof(AccidentalRaiseOneSeptimalComma)) as BoundingBox;

        public BoundingBox AccidentalRaiseOneTridecimalQuartertone => Load(nameof(AccidentalRaiseOneTridecimalQuartertone)) as BoundingBox;

        public BoundingBox AccidentalRaiseOneUndecimalQuartertone => Load(nameof(AccidentalRaiseOneUndecimalQuartertone)) as BoundingBox;

        public BoundingBox AccidentalRaiseTwoSeptimalCommas => Load(nameof(AccidentalRaiseTwoSeptimalCommas)) as BoundingBox;

        public BoundingBox AccidentalRaisedStockhausen => Load(nameof(AccidentalRaisedStockhausen)) as BoundingBox;

        public BoundingBox AccidentalReversedFlatAndFlatArrowDown => Load(nameof(AccidentalReversedFlatAndFlatArrowDown)) as BoundingBox;

        public BoundingBox AccidentalReversedFlatAndFlatArrowUp => Load(nameof(AccidentalReversedFlatAndFlatArrowUp)) as BoundingBox;

        public BoundingBox AccidentalReversedFlatArrowDown => Load(nameof(AccidentalReversedFlatArrowDown)) as BoundingBox;

        public BoundingBox AccidentalReversedFlatArrowUp => Load(nameof(AccidentalReversedFlatArrowUp)) as BoundingBox;

        /// <summary>
        /// The key here is exactly AccidentalSharp. Longer names that start with it, such as
        /// AccidentalSharpSharp or AccidentalSharpParens, are separate keys with their own Load
        /// calls, and this class does no prefix matching.
        /// </summary>
        public BoundingBox AccidentalSharp => Load(nameof(AccidentalSharp)) as BoundingBox;

        public BoundingBox AccidentalSharpArabic => Load(nameof(AccidentalSharpArabic)) as BoundingBox;

        public BoundingBox AccidentalSharpEqualTempered => Load(nameof(AccidentalSharpEqualTempered)) as BoundingBox;

        public BoundingBox AccidentalSharpJohnstonDown => Load(nameof(AccidentalSharpJohnstonDown)) as BoundingBox;

        public BoundingBox AccidentalSharpJohnstonDownEl => Load(nameof(AccidentalSharpJohnstonDownEl)) as BoundingBox;

        public BoundingBox AccidentalSharpJohnstonEl => Load(nameof(AccidentalSharpJohnstonEl)) as BoundingBox;

        public BoundingBox AccidentalSharpJohnstonUp => Load(nameof(AccidentalSharpJohnstonUp)) as BoundingBox;

        public BoundingBox AccidentalSharpJohnstonUpEl => Load(nameof(AccidentalSharpJohnstonUpEl)) as BoundingBox;

        public BoundingBox AccidentalSharpLoweredStockhausen => Load(nameof(AccidentalSharpLoweredStockhausen)) as BoundingBox;

        public BoundingBox AccidentalSharpOneArrowDown => Load(nameof(AccidentalSharpOneArrowDown)) as BoundingBox;

        public BoundingBox AccidentalSharpOneArrowUp => Load(nameof(AccidentalSharpOneArrowUp)) as BoundingBox;

        public BoundingBox AccidentalSharpOneHorizontalStroke => Load(nameof(AccidentalSharpOneHorizontalStroke)) as BoundingBox;

        public BoundingBox AccidentalSharpParens => Load(nameof(AccidentalSharpParens)) as BoundingBox;

        public BoundingBox AccidentalSharpRaisedStockhausen => Load(nameof(AccidentalSharpRaisedStockhausen)) as BoundingBox;

        public BoundingBox AccidentalSharpRepeatedLineStockhausen => Load(nameof(AccidentalSharpRepeatedLineStockhausen)) as BoundingBox;

        public BoundingBox AccidentalSharpRepeatedSpaceStockhausen => Load(nameof(AccidentalSharpRepeatedSpaceStockhausen)) as BoundingBox;

        public BoundingBox AccidentalSharpReversed => Load(nameof(AccidentalSharpReversed)) as BoundingBox;

        public BoundingBox AccidentalSharpSharp => Load(nameof(AccidentalSharpSharp)) as BoundingBox;

        public BoundingBox AccidentalSharpSmall => Load(nameof(AccidentalSharpSmall)) as BoundingBox;

        public BoundingBox AccidentalSharpThreeArrowsDown => Load(nameof(AccidentalSharpThreeArrowsDown)) as BoundingBox;

        public BoundingBox AccidentalSharpThreeArrowsUp => Load(nameof(AccidentalSharpThreeArrowsUp)) as BoundingBox;

        public BoundingBox AccidentalSharpTwoArrowsDown => Load(nameof(AccidentalSharpTwoArrowsDown)) as BoundingBox;

        public BoundingBox AccidentalSharpTwoArrowsUp => Load(nameof(AccidentalSharpTwoArrowsUp)) as BoundingBox;

        /// <summary>
        /// The Sims keys show ordinal ordering on digits. AccidentalSims12Down comes before
        /// AccidentalSims4Down because the character 1 sorts before 4, not because the numbers 12
        /// and 4 are compared.
        /// </summary>
        public BoundingBox AccidentalSims12Down => Load(nameof(AccidentalSims12Down)) as BoundingBox;

        public BoundingBox AccidentalSims12Up => Load(nameof(AccidentalSims12Up)) as BoundingBox;

        public BoundingBox AccidentalSims4Down => Load(nameof(AccidentalSims4Down)) as BoundingBox;

        public BoundingBox AccidentalSims4Up => Load(nameof(AccidentalSims4Up)) as BoundingBox;

        public BoundingBox AccidentalSims6Down => Load(nameof(AccidentalSims6Down)) as BoundingBox;

        public BoundingBox AccidentalSims6Up => Load(nameof(AccidentalSims6Up)) as BoundingBox;

        /// <summary>
        /// Each property has a getter and no setter, so the boxes cannot be replaced through this
        /// class. A result can only change if Load returns something different for the same key.
        /// </summary>
        public BoundingBox AccidentalSori => Load(nameof(AccidentalSori)) as BoundingBox;

        public BoundingBox AccidentalTavenerFlat => Load(nameof(AccidentalTavenerFlat)) as BoundingBox;

        public BoundingBox AccidentalTavenerSharp => Load(nameof(AccidentalTavenerSharp)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesFlatArabic => Load(nameof(AccidentalThreeQuarterTonesFlatArabic)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesFlatArrowDown => Load(nameof(AccidentalThreeQuarterTonesFlatArrowDown)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesFlatArrowUp => Load(nameof(AccidentalThreeQuarterTonesFlatArrowUp)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesFlatCouper => Load(nameof(AccidentalThreeQuarterTonesFlatCouper)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesFlatGrisey => Load(nameof(AccidentalThreeQuarterTonesFlatGrisey)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesFlatTartini => Load(nameof(AccidentalThreeQuarterTonesFlatTartini)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesFlatZimmermann => Load(nameof(AccidentalThreeQuarterTonesFlatZimmermann)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesSharpArabic => Load(nameof(AccidentalThreeQuarterTonesSharpArabic)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesSharpArrowDown => Load(nameof(AccidentalThreeQuarterTonesSharpArrowDown)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesSharpArrowUp => Load(nameof(AccidentalThreeQuarterTonesSharpArrowUp)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesSharpBusotti => Load(nameof(AccidentalThreeQuarterTonesSharpBusotti)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesSharpStein => Load(nameof(AccidentalThreeQuarterTonesSharpStein)) as BoundingBox;

        public BoundingBox AccidentalThreeQuarterTonesSharpStockhausen => Load(nameof(AccidentalThreeQuarterTonesSharpStockhausen)) as BoundingBox;

        /// <summary>
        /// Each read costs one Load call with a constant string plus one type test for the cast. A
        /// caller that needs the same box repeatedly, for example inside a layout loop, can keep
        /// the returned reference instead of reading the property every time.
        /// </summary>
        public BoundingBox AccidentalTripleFlat => Load(nameof(AccidentalTripleFlat)) as BoundingBox;

        public BoundingBox AccidentalTripleFlatJoinedStems => Load(nameof(AccidentalTripleFlatJoinedStems)) as BoundingBox;

        public BoundingBox AccidentalTripleSharp => Load(nameof(AccidentalTripleSharp)) as BoundingBox;

        public BoundingBox AccidentalTwoThirdTonesFlatFerneyhough => Load(nameof(AccidentalTwoThirdTonesFlatFerneyhough)) as BoundingBox;

        public BoundingBox AccidentalTwoThirdTonesSharpFerneyhough => Load(nameof(AccidentalTwoThirdTonesSharpFerneyhough)) as BoundingBox;

        /// <summary>
        /// AccidentalWilsonMinus ends this part of the class. It uses the same Load-and-cast
        /// pattern, so a null result here means the same as for any property above.
        /// </summary>
        public BoundingBox AccidentalWilsonMinus => Load(nameof(AccidentalWilsonMinus)) as BoundingBox;
    }
}
