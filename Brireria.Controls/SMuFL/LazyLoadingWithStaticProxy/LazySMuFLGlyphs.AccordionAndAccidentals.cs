/*
 * Exposes glyph lookups on the partial class LazySMuFLGlyphs as read-only GlyphDefinition
 * properties. Each getter passes its own property name, as a string literal, to the Load method
 * inherited from LazyLoadJsonStaticProxy<ISMuFLGlyphs>. It then narrows the result with an
 * as-cast, so the cast itself never throws; a result that is null or of another type becomes null.
 * This part declares no fields, so any storage, caching or parsing behind a lookup lives in Load,
 * not in these getters. The properties are listed in ordinal alphabetical order of name.
 */
using Brireria.Controls.Model.SMuFL;

namespace Brireria.Controls.SMuFL.LazyLoadingWithStaticProxy
{
	public partial class LazySMuFLGlyphs : Brireria.Core.Serialization.LazyLoadJsonStaticProxy<ISMuFLGlyphs>, ISMuFLGlyphs
	{
		/// <summary>
		/// Every property below follows this pattern: a get-only accessor with no setter, so
		/// callers can read a glyph but cannot replace it through this object. If ISMuFLGlyphs
		/// declares a GlyphDefinition property with this name, this public getter implements it
		/// implicitly, and renaming the property here would leave that interface member
		/// unimplemented.
		/// </summary>
		public GlyphDefinition AccdnRh3RanksClarinet
		{
			get
			{
				// Worked trace: reading AccdnRh3RanksClarinet calls Load("AccdnRh3RanksClarinet").
				// If Load returns a GlyphDefinition, that same reference comes back; if it returns
				// null or an object of any other type, the as-cast yields null. Callers therefore
				// need a null check before using the result.
				return Load("AccdnRh3RanksClarinet") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksDoubleTremoloLower8Ve
		{
			get
			{
				// The key is passed to Load exactly as written, so its spelling and casing must
				// agree with the keys Load recognises. The compiler does not check the literal
				// against anything, so a typo only shows up at run time, as a null here or as
				// whatever Load does with an unknown key.
				return Load("AccdnRh3RanksDoubleTremoloLower8Ve") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksDoubleTremoloUpper8Ve
		{
			get
			{
				return Load("AccdnRh3RanksDoubleTremoloUpper8Ve") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksFullFactory
		{
			get
			{
				// Each read calls Load again, because nothing in this getter keeps the previous
				// result. Whether repeated reads cost a fresh lookup is therefore decided entirely
				// inside Load.
				return Load("AccdnRh3RanksFullFactory") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksHarmonium
		{
			get
			{
				return Load("AccdnRh3RanksHarmonium") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksImitationMusette
		{
			get
			{
				return Load("AccdnRh3RanksImitationMusette") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksLowerTremolo8
		{
			get
			{
				return Load("AccdnRh3RanksLowerTremolo8") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksMaster
		{
			get
			{
				return Load("AccdnRh3RanksMaster") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksOboe
		{
			get
			{
				return Load("AccdnRh3RanksOboe") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksOrgan
		{
			get
			{
				return Load("AccdnRh3RanksOrgan") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksPiccolo
		{
			get
			{
				return Load("AccdnRh3RanksPiccolo") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksTremoloLower8Ve
		{
			get
			{
				return Load("AccdnRh3RanksTremoloLower8Ve") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksTremoloUpper8Ve
		{
			get
			{
				return Load("AccdnRh3RanksTremoloUpper8Ve") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksTwoChoirs
		{
			get
			{
				return Load("AccdnRh3RanksTwoChoirs") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksUpperTremolo8
		{
			get
			{
				return Load("AccdnRh3RanksUpperTremolo8") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh3RanksViolin
		{
			get
			{
				return Load("AccdnRh3RanksViolin") as GlyphDefinition;
			}
		}
		/// <summary>
		/// The AccdnRh4Ranks getters follow the same pattern. The digit in these names is only a
		/// character of the key text and is never parsed as a number here.
		/// </summary>
		public GlyphDefinition AccdnRh4RanksAlto
		{
			get
			{
				return Load("AccdnRh4RanksAlto") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh4RanksBassAlto
		{
			get
			{
				return Load("AccdnRh4RanksBassAlto") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh4RanksMaster
		{
			get
			{
				return Load("AccdnRh4RanksMaster") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh4RanksSoftBass
		{
			get
			{
				return Load("AccdnRh4RanksSoftBass") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh4RanksSoftTenor
		{
			get
			{
				return Load("AccdnRh4RanksSoftTenor") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh4RanksSoprano
		{
			get
			{
				return Load("AccdnRh4RanksSoprano") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRh4RanksTenor
		{
			get
			{
				return Load("AccdnRh4RanksTenor") as GlyphDefinition;
			}
		}
		/// <summary>
		/// AccdnRicochet2 through AccdnRicochet6 differ only in the trailing digit of the key. No
		/// getter builds the key from a number, so supporting another count, for example 7, means
		/// adding a new property with its own literal.
		/// </summary>
		public GlyphDefinition AccdnRicochet2
		{
			get
			{
				return Load("AccdnRicochet2") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRicochet3
		{
			get
			{
				return Load("AccdnRicochet3") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRicochet4
		{
			get
			{
				return Load("AccdnRicochet4") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRicochet5
		{
			get
			{
				return Load("AccdnRicochet5") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRicochet6
		{
			get
			{
				return Load("AccdnRicochet6") as GlyphDefinition;
			}
		}
		/// <summary>
		/// The Stem getters insert Stem into the key and are looked up independently. Nothing here
		/// links AccdnRicochetStem2 to AccdnRicochet2, so a null from one says nothing about the
		/// other.
		/// </summary>
		public GlyphDefinition AccdnRicochetStem2
		{
			get
			{
				return Load("AccdnRicochetStem2") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRicochetStem3
		{
			get
			{
				return Load("AccdnRicochetStem3") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRicochetStem4
		{
			get
			{
				return Load("AccdnRicochetStem4") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRicochetStem5
		{
			get
			{
				return Load("AccdnRicochetStem5") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccdnRicochetStem6
		{
			get
			{
				return Load("AccdnRicochetStem6") as GlyphDefinition;
			}
		}
		/// <summary>
		/// Accidental1CommaFlat comes before AccidentalArrowDown because ordinal order places
		/// digits before letters. Keeping that order when adding a getter makes duplicate keys and
		/// property names easy to spot.
		/// </summary>
		public GlyphDefinition Accidental1CommaFlat
		{
			get
			{
				return Load("Accidental1CommaFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition Accidental1CommaSharp
		{
			get
			{
				return Load("Accidental1CommaSharp") as GlyphDefinition;
			}
		}
		public GlyphDefinition Accidental2CommaFlat
		{
			get
			{
				return Load("Accidental2CommaFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition Accidental2CommaSharp
		{
			get
			{
				return Load("Accidental2CommaSharp") as GlyphDefinition;
			}
		}
		public GlyphDefinition Accidental3CommaFlat
		{
			get
			{
				return Load("Accidental3CommaFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition Accidental3CommaSharp
		{
			get
			{
				return Load("Accidental3CommaSharp") as GlyphDefinition;
			}
		}
		public GlyphDefinition Accidental4CommaFlat
		{
			get
			{
				return Load("Accidental4CommaFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition Accidental5CommaSharp
		{
			get
			{
				return Load("Accidental5CommaSharp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalArrowDown
		{
			get
			{
				return Load("AccidentalArrowDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalArrowUp
		{
			get
			{
				return Load("AccidentalArrowUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalBakiyeFlat
		{
			get
			{
				return Load("AccidentalBakiyeFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalBakiyeSharp
		{
			get
			{
				return Load("AccidentalBakiyeSharp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalBuyukMucennebFlat
		{
			get
			{
				return Load("AccidentalBuyukMucennebFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalBuyukMucennebSharp
		{
			get
			{
				return Load("AccidentalBuyukMucennebSharp") as GlyphDefinition;
			}
		}
		/// <summary>
		/// The AccidentalCombining getters share a prefix, but each one is fetched alone. No getter
		/// here combines glyphs or looks up related keys; it only returns what Load yields for its
		/// own key.
		/// </summary>
		public GlyphDefinition AccidentalCombiningCloseCurlyBrace
		{
			get
			{
				return Load("AccidentalCombiningCloseCurlyBrace") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCombiningLower17Schisma
		{
			get
			{
				return Load("AccidentalCombiningLower17Schisma") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCombiningLower19Schisma
		{
			get
			{
				return Load("AccidentalCombiningLower19Schisma") as GlyphDefinition;
			}
		}
		/// <summary>
		/// AccidentalCombiningLower23Limit29LimitComma is among the longest keys. Its literal must
		/// match the property name character for character, as in every other getter. A rename done
		/// in only one of the two places compiles without complaint but stops this getter from
		/// finding its key.
		/// </summary>
		public GlyphDefinition AccidentalCombiningLower23Limit29LimitComma
		{
			get
			{
				return Load("AccidentalCombiningLower23Limit29LimitComma") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCombiningLower31Schisma
		{
			get
			{
				return Load("AccidentalCombiningLower31Schisma") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCombiningOpenCurlyBrace
		{
			get
			{
				return Load("AccidentalCombiningOpenCurlyBrace") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCombiningRaise17Schisma
		{
			get
			{
				return Load("AccidentalCombiningRaise17Schisma") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCombiningRaise19Schisma
		{
			get
			{
				return Load("AccidentalCombiningRaise19Schisma") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCombiningRaise23Limit29LimitComma
		{
			get
			{
				return Load("AccidentalCombiningRaise23Limit29LimitComma") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCombiningRaise31Schisma
		{
			get
			{
				return Load("AccidentalCombiningRaise31Schisma") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCommaSlashDown
		{
			get
			{
				return Load("AccidentalCommaSlashDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalCommaSlashUp
		{
			get
			{
				return Load("AccidentalCommaSlashUp") as GlyphDefinition;
			}
		}
		/// <summary>
		/// The AccidentalDoubleFlat family uses separate keys for its EqualTempered, arrow-count,
		/// Reversed and Turned variants, not a parameter. No getter accepts an arrow count or picks
		/// a variant at run time.
		/// </summary>
		public GlyphDefinition AccidentalDoubleFlat
		{
			get
			{
				return Load("AccidentalDoubleFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleFlatEqualTempered
		{
			get
			{
				return Load("AccidentalDoubleFlatEqualTempered") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleFlatOneArrowDown
		{
			get
			{
				return Load("AccidentalDoubleFlatOneArrowDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleFlatOneArrowUp
		{
			get
			{
				return Load("AccidentalDoubleFlatOneArrowUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleFlatReversed
		{
			get
			{
				return Load("AccidentalDoubleFlatReversed") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleFlatThreeArrowsDown
		{
			get
			{
				return Load("AccidentalDoubleFlatThreeArrowsDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleFlatThreeArrowsUp
		{
			get
			{
				return Load("AccidentalDoubleFlatThreeArrowsUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleFlatTurned
		{
			get
			{
				return Load("AccidentalDoubleFlatTurned") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleFlatTwoArrowsDown
		{
			get
			{
				return Load("AccidentalDoubleFlatTwoArrowsDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleFlatTwoArrowsUp
		{
			get
			{
				return Load("AccidentalDoubleFlatTwoArrowsUp") as GlyphDefinition;
			}
		}
		/// <summary>
		/// The AccidentalDoubleSharp getters mirror the DoubleFlat set above, key for key, with
		/// Sharp in place of Flat. Each still needs its own literal, since no key is derived from
		/// another.
		/// </summary>
		public GlyphDefinition AccidentalDoubleSharp
		{
			get
			{
				return Load("AccidentalDoubleSharp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleSharpEqualTempered
		{
			get
			{
				return Load("AccidentalDoubleSharpEqualTempered") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleSharpOneArrowDown
		{
			get
			{
				return Load("AccidentalDoubleSharpOneArrowDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleSharpOneArrowUp
		{
			get
			{
				return Load("AccidentalDoubleSharpOneArrowUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleSharpThreeArrowsDown
		{
			get
			{
				return Load("AccidentalDoubleSharpThreeArrowsDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleSharpThreeArrowsUp
		{
			get
			{
				return Load("AccidentalDoubleSharpThreeArrowsUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleSharpTwoArrowsDown
		{
			get
			{
				return Load("AccidentalDoubleSharpTwoArrowsDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalDoubleSharpTwoArrowsUp
		{
			get
			{
				return Load("AccidentalDoubleSharpTwoArrowsUp") as GlyphDefinition;
			}
		}
		/// <summary>
		/// In the FilledReversed getters, the ArrowDown and ArrowUp suffixes produce distinct keys.
		/// A null from the plain AccidentalFilledReversedFlatAndFlat lookup does not cause either
		/// arrow key to be tried instead.
		/// </summary>
		public GlyphDefinition AccidentalFilledReversedFlatAndFlat
		{
			get
			{
				return Load("AccidentalFilledReversedFlatAndFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFilledReversedFlatAndFlatArrowDown
		{
			get
			{
				return Load("AccidentalFilledReversedFlatAndFlatArrowDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFilledReversedFlatAndFlatArrowUp
		{
			get
			{
				return Load("AccidentalFilledReversedFlatAndFlatArrowUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFilledReversedFlatArrowDown
		{
			get
			{
				return Load("AccidentalFilledReversedFlatArrowDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFilledReversedFlatArrowUp
		{
			get
			{
				return Load("AccidentalFilledReversedFlatArrowUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFiveQuarterTonesFlatArrowDown
		{
			get
			{
				return Load("AccidentalFiveQuarterTonesFlatArrowDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFiveQuarterTonesSharpArrowUp
		{
			get
			{
				return Load("AccidentalFiveQuarterTonesSharpArrowUp") as GlyphDefinition;
			}
		}
		/// <summary>
		/// AccidentalFlat is the short key that the longer AccidentalFlat names below extend. This
		/// getter does not fall back to those variants, and they do not fall back to it.
		/// </summary>
		public GlyphDefinition AccidentalFlat
		{
			get
			{
				return Load("AccidentalFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFlatEqualTempered
		{
			get
			{
				return Load("AccidentalFlatEqualTempered") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFlatOneArrowDown
		{
			get
			{
				return Load("AccidentalFlatOneArrowDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFlatOneArrowUp
		{
			get
			{
				return Load("AccidentalFlatOneArrowUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFlatThreeArrowsDown
		{
			get
			{
				return Load("AccidentalFlatThreeArrowsDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFlatThreeArrowsUp
		{
			get
			{
				return Load("AccidentalFlatThreeArrowsUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFlatTurned
		{
			get
			{
				return Load("AccidentalFlatTurned") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFlatTwoArrowsDown
		{
			get
			{
				return Load("AccidentalFlatTwoArrowsDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalFlatTwoArrowsUp
		{
			get
			{
				return Load("AccidentalFlatTwoArrowsUp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalHalfSharpArrowDown
		{
			get
			{
				return Load("AccidentalHalfSharpArrowDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalHalfSharpArrowUp
		{
			get
			{
				return Load("AccidentalHalfSharpArrowUp") as GlyphDefinition;
			}
		}
		/// <summary>
		/// AccidentalJohnston13 and AccidentalJohnston31 come before AccidentalJohnstonDown because
		/// digits sort ahead of letters. The two numbered keys are separate strings, not one value
		/// written in two ways.
		/// </summary>
		public GlyphDefinition AccidentalJohnston13
		{
			get
			{
				return Load("AccidentalJohnston13") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalJohnston31
		{
			get
			{
				return Load("AccidentalJohnston31") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalJohnstonDown
		{
			get
			{
				return Load("AccidentalJohnstonDown") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalJohnstonEl
		{
			get
			{
				return Load("AccidentalJohnstonEl") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalJohnstonMinus
		{
			get
			{
				return Load("AccidentalJohnstonMinus") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalJohnstonPlus
		{
			get
			{
				return Load("AccidentalJohnstonPlus") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalJohnstonSeven
		{
			get
			{
				return Load("AccidentalJohnstonSeven") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalJohnstonUp
		{
			get
			{
				return Load("AccidentalJohnstonUp") as GlyphDefinition;
			}
		}
		/// <summary>
		/// The Koma, Koron and KucukMucenneb getters are used as written. Their keys are matched
		/// only by exact text, so spelling them differently would not reach the same entry.
		/// </summary>
		public GlyphDefinition AccidentalKomaFlat
		{
			get
			{
				return Load("AccidentalKomaFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalKomaSharp
		{
			get
			{
				return Load("AccidentalKomaSharp") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalKoron
		{
			get
			{
				return Load("AccidentalKoron") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalKucukMucennebFlat
		{
			get
			{
				return Load("AccidentalKucukMucennebFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalKucukMucennebSharp
		{
			get
			{
				return Load("AccidentalKucukMucennebSharp") as GlyphDefinition;
			}
		}
		/// <summary>
		/// AccidentalLargeDoubleSharp is its own key, separate from AccidentalDoubleSharp. Neither
		/// getter returns the other glyph when its own lookup yields null.
		/// </summary>
		public GlyphDefinition AccidentalLargeDoubleSharp
		{
			get
			{
				return Load("AccidentalLargeDoubleSharp") as GlyphDefinition;
			}
		}
		/// <summary>
		/// The AccidentalLower getters that follow are plain lookups. The numbers and qualifiers in
		/// their names change only the key string and do not affect how the result is computed.
		/// </summary>
		public GlyphDefinition AccidentalLowerOneSeptimalComma
		{
			get
			{
				return Load("AccidentalLowerOneSeptimalComma") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalLowerOneTridecimalQuartertone
		{
			get
			{
				return Load("AccidentalLowerOneTridecimalQuartertone") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalLowerOneUndecimalQuartertone
		{
			get
			{
				return Load("AccidentalLowerOneUndecimalQuartertone") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalLowerTwoSeptimalCommas
		{
			get
			{
				return Load("AccidentalLowerTwoSeptimalCommas") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalNarrowReversedFlat
		{
			get
			{
				return Load("AccidentalNarrowReversedFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalNarrowReversedFlatAndFlat
		{
			get
			{
				return Load("AccidentalNarrowReversedFlatAndFlat") as GlyphDefinition;
			}
		}
		/// <summary>
		/// AccidentalNatural, AccidentalNaturalEqualTempered and AccidentalNaturalFlat are three
		/// unrelated keys. A caller wanting a fallback among them has to code it, because these
		/// getters never try a second key.
		/// </summary>
		public GlyphDefinition AccidentalNatural
		{
			get
			{
				return Load("AccidentalNatural") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalNaturalEqualTempered
		{
			get
			{
				return Load("AccidentalNaturalEqualTempered") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalNaturalFlat
		{
			get
			{
				return Load("AccidentalNaturalFlat") as GlyphDefinition;
			}
		}
		public GlyphDefinition AccidentalNaturalOneArrowDown
		{
			get
			{
				return Load("AccidentalNaturalOneArrowDown") as GlyphDefinition;
			}
		}
		/// <summary>
		/// Last getter in this part. As with the others, a result from Load that is not a
		/// GlyphDefinition comes back as null. Adding a property after it needs only a new name and
		/// a matching literal, placed in sort order.
		/// </summary>
		public GlyphDefinition AccidentalNaturalOneArrowUp
		{
			get
			{
				return Load("AccidentalNaturalOneArrowUp") as GlyphDefinition;
			}
		}
	}
}
