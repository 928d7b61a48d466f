/*
 * Exposes, as read-only properties of IGlyphBBoxes, the bounding boxes for a run of glyph names:
 * mensural proportion, rest and note signs, metronome note figures, a few miscellaneous marks, and
 * note heads up to E. Each getter passes a string key equal to its own property name to the
 * inherited Load method of LazyLoadJsonStaticProxy<IGlyphBBoxes>. It then converts the result with
 * an as cast, so every property relies on whatever loading and storage that base class provides.
 * No getter keeps state of its own and no call order is needed between them. The only coupling is
 * that each key literal must match its property name character for character.
 */
using Brireria.Controls.Model.SMuFL;
using Brireria.Core.Serialization;
using Brireria.Controls.SMuFL;

namespace Brireria.Controls.SMuFL.LazyLoadingWithStaticProxy
{
    public partial class LazyGlyphBBoxes : LazyLoadJsonStaticProxy<IGlyphBBoxes>, IGlyphBBoxes
    {
    	/// <summary>
    	/// The key literal is the property name itself, and the same holds for every getter below.
    	/// Renaming a property without changing its string changes which entry Load is asked for,
    	/// and the compiler cannot catch the mismatch.
    	/// </summary>
    	public BoundingBox MensuralProlationCombiningStroke
    	{
    		// The as cast yields null instead of throwing when Load returns null or an object that
    		// is not a BoundingBox. Callers therefore have to be ready for a null box rather than
    		// an exception.
    		get{return Load("MensuralProlationCombiningStroke") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// ThreeDots and ThreeDotsTri are separate keys that differ only by suffix. Each is looked
    	/// up on its own, and neither falls back to the other.
    	/// </summary>
    	public BoundingBox MensuralProlationCombiningThreeDots
    	{
    		get{return Load("MensuralProlationCombiningThreeDots") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProlationCombiningThreeDotsTri
    	{
    		get{return Load("MensuralProlationCombiningThreeDotsTri") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProlationCombiningTwoDots
    	{
    		get{return Load("MensuralProlationCombiningTwoDots") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// The numbered proportion keys 1 to 4 are written out as distinct literals rather than
    	/// built from an index. Adding another number means adding a new property with its own
    	/// string.
    	/// </summary>
    	public BoundingBox MensuralProportion1
    	{
    		get{return Load("MensuralProportion1") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProportion2
    	{
    		get{return Load("MensuralProportion2") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProportion3
    	{
    		get{return Load("MensuralProportion3") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProportion4
    	{
    		get{return Load("MensuralProportion4") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Old is part of the key, so this is an entry separate from MensuralProportion4. Each one
    	/// is fetched only by its full name.
    	/// </summary>
    	public BoundingBox MensuralProportion4Old
    	{
    		get{return Load("MensuralProportion4Old") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Major and Minor are two independent lookups. Nothing here relates one box to the other,
    	/// so any size relation between them comes only from the loaded data.
    	/// </summary>
    	public BoundingBox MensuralProportionMajor
    	{
    		get{return Load("MensuralProportionMajor") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProportionMinor
    	{
    		get{return Load("MensuralProportionMinor") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Dupla1 and Dupla2 follow the same numbered-suffix form as the plain proportions, each as
    	/// a hand-written literal.
    	/// </summary>
    	public BoundingBox MensuralProportionProportioDupla1
    	{
    		get{return Load("MensuralProportionProportioDupla1") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProportionProportioDupla2
    	{
    		get{return Load("MensuralProportionProportioDupla2") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProportionProportioQuadrupla
    	{
    		get{return Load("MensuralProportionProportioQuadrupla") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProportionProportioTripla
    	{
    		get{return Load("MensuralProportionProportioTripla") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralProportionTempusPerfectum
    	{
    		get{return Load("MensuralProportionTempusPerfectum") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// The rest getters start here. Like all getters in this class they have no setter, so
    	/// these boxes cannot be changed through this interface and any change has to come through
    	/// what Load returns.
    	/// </summary>
    	public BoundingBox MensuralRestBrevis
    	{
    		get{return Load("MensuralRestBrevis") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralRestFusa
    	{
    		get{return Load("MensuralRestFusa") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Imperfecta and Perfecta are full words inside the key, giving two entries for the same
    	/// rest value.
    	/// </summary>
    	public BoundingBox MensuralRestLongaImperfecta
    	{
    		get{return Load("MensuralRestLongaImperfecta") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralRestLongaPerfecta
    	{
    		get{return Load("MensuralRestLongaPerfecta") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralRestMaxima
    	{
    		get{return Load("MensuralRestMaxima") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralRestMinima
    	{
    		get{return Load("MensuralRestMinima") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralRestSemibrevis
    	{
    		get{return Load("MensuralRestSemibrevis") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralRestSemifusa
    	{
    		get{return Load("MensuralRestSemifusa") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralRestSemiminima
    	{
    		get{return Load("MensuralRestSemiminima") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Stem direction is part of the key, so StemDown and StemUp are separate entries. Combined
    	/// with the Black, BlackVoid and Void fillings, this gives six distinct Semiminima lookups
    	/// in this block.
    	/// </summary>
    	public BoundingBox MensuralSemiminimaBlackStemDown
    	{
    		get{return Load("MensuralSemiminimaBlackStemDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralSemiminimaBlackStemUp
    	{
    		get{return Load("MensuralSemiminimaBlackStemUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralSemiminimaBlackVoidStemDown
    	{
    		get{return Load("MensuralSemiminimaBlackVoidStemDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralSemiminimaBlackVoidStemUp
    	{
    		get{return Load("MensuralSemiminimaBlackVoidStemUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralSemiminimaVoidStemDown
    	{
    		get{return Load("MensuralSemiminimaVoidStemDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralSemiminimaVoidStemUp
    	{
    		get{return Load("MensuralSemiminimaVoidStemUp") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Signum Down and Up are two literals. Neither box is derived by mirroring the other here.
    	/// </summary>
    	public BoundingBox MensuralSignumDown
    	{
    		get{return Load("MensuralSignumDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralSignumUp
    	{
    		get{return Load("MensuralSignumUp") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// The Horiz suffix makes these keys distinct from MensuralProportionTempusPerfectum above,
    	/// which uses a different literal. No box is shared between the two names.
    	/// </summary>
    	public BoundingBox MensuralTempusImperfectumHoriz
    	{
    		get{return Load("MensuralTempusImperfectumHoriz") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralTempusPerfectumHoriz
    	{
    		get{return Load("MensuralTempusPerfectumHoriz") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// The White forms are their own key family. No getter maps a white note to the black or
    	/// void versions above, so each filling has to exist as its own entry.
    	/// </summary>
    	public BoundingBox MensuralWhiteBrevis
    	{
    		get{return Load("MensuralWhiteBrevis") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralWhiteFusa
    	{
    		get{return Load("MensuralWhiteFusa") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralWhiteLonga
    	{
    		get{return Load("MensuralWhiteLonga") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralWhiteMaxima
    	{
    		get{return Load("MensuralWhiteMaxima") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralWhiteMinima
    	{
    		get{return Load("MensuralWhiteMinima") as BoundingBox;}
    	}
    	
    	public BoundingBox MensuralWhiteSemiminima
    	{
    		get{return Load("MensuralWhiteSemiminima") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Met-prefixed keys begin here. MetAugmentationDot is looked up directly and is not
    	/// computed from any note box.
    	/// </summary>
    	public BoundingBox MetAugmentationDot
    	{
    		get{return Load("MetAugmentationDot") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Ordinal keys keep the casing of the property name, with capital T and N as in 1024Th and
    	/// 32Nd. A lowercase spelling such as MetNote1024thDown would be a different string and so
    	/// a different key.
    	/// </summary>
    	public BoundingBox MetNote1024ThDown
    	{
    		get{return Load("MetNote1024ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote1024ThUp
    	{
    		get{return Load("MetNote1024ThUp") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// The Met note figures come in Up and Down pairs for each duration. For example, 128Th
    	/// gives MetNote128ThDown and MetNote128ThUp, two lookups with no shared result.
    	/// </summary>
    	public BoundingBox MetNote128ThDown
    	{
    		get{return Load("MetNote128ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote128ThUp
    	{
    		get{return Load("MetNote128ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote16ThDown
    	{
    		get{return Load("MetNote16ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote16ThUp
    	{
    		get{return Load("MetNote16ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote256ThDown
    	{
    		get{return Load("MetNote256ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote256ThUp
    	{
    		get{return Load("MetNote256ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote32NdDown
    	{
    		get{return Load("MetNote32NdDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote32NdUp
    	{
    		get{return Load("MetNote32NdUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote512ThDown
    	{
    		get{return Load("MetNote512ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote512ThUp
    	{
    		get{return Load("MetNote512ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote64ThDown
    	{
    		get{return Load("MetNote64ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote64ThUp
    	{
    		get{return Load("MetNote64ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote8ThDown
    	{
    		get{return Load("MetNote8ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNote8ThUp
    	{
    		get{return Load("MetNote8ThUp") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// DoubleWhole and DoubleWholeSquare are separate keys. The Square variant is not a flag on
    	/// the plain one but a lookup of its own.
    	/// </summary>
    	public BoundingBox MetNoteDoubleWhole
    	{
    		get{return Load("MetNoteDoubleWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNoteDoubleWholeSquare
    	{
    		get{return Load("MetNoteDoubleWholeSquare") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// From Half through Quarter the Met figures keep the Up and Down pairing. MetNoteWhole has
    	/// a single key with no direction suffix.
    	/// </summary>
    	public BoundingBox MetNoteHalfDown
    	{
    		get{return Load("MetNoteHalfDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNoteHalfUp
    	{
    		get{return Load("MetNoteHalfUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNoteQuarterDown
    	{
    		get{return Load("MetNoteQuarterDown") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNoteQuarterUp
    	{
    		get{return Load("MetNoteQuarterUp") as BoundingBox;}
    	}
    	
    	public BoundingBox MetNoteWhole
    	{
    		get{return Load("MetNoteWhole") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// The arrow directions are encoded in the key, so Left and Right are two entries rather
    	/// than one box reflected.
    	/// </summary>
    	public BoundingBox MetricModulationArrowLeft
    	{
    		get{return Load("MetricModulationArrowLeft") as BoundingBox;}
    	}
    	
    	public BoundingBox MetricModulationArrowRight
    	{
    		get{return Load("MetricModulationArrowRight") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// The Misc keys are independent of the note families. Each returns whatever Load yields
    	/// for that exact name, cast as above.
    	/// </summary>
    	public BoundingBox MiscDoNotCopy
    	{
    		get{return Load("MiscDoNotCopy") as BoundingBox;}
    	}
    	
    	public BoundingBox MiscDoNotPhotocopy
    	{
    		get{return Load("MiscDoNotPhotocopy") as BoundingBox;}
    	}
    	
    	public BoundingBox MiscEyeglasses
    	{
    		get{return Load("MiscEyeglasses") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// The Note-prefixed keys without Met repeat the durations of the Met set, 1024Th down to
    	/// 8Th in Up and Down pairs. They are still distinct strings, so the two families never
    	/// share an entry.
    	/// </summary>
    	public BoundingBox Note1024ThDown
    	{
    		get{return Load("Note1024ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox Note1024ThUp
    	{
    		get{return Load("Note1024ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox Note128ThDown
    	{
    		get{return Load("Note128ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox Note128ThUp
    	{
    		get{return Load("Note128ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox Note16ThDown
    	{
    		get{return Load("Note16ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox Note16ThUp
    	{
    		get{return Load("Note16ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox Note256ThDown
    	{
    		get{return Load("Note256ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox Note256ThUp
    	{
    		get{return Load("Note256ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox Note32NdDown
    	{
    		get{return Load("Note32NdDown") as BoundingBox;}
    	}
    	
    	public BoundingBox Note32NdUp
    	{
    		get{return Load("Note32NdUp") as BoundingBox;}
    	}
    	
    	public BoundingBox Note512ThDown
    	{
    		get{return Load("Note512ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox Note512ThUp
    	{
    		get{return Load("Note512ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox Note64ThDown
    	{
    		get{return Load("Note64ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox Note64ThUp
    	{
    		get{return Load("Note64ThUp") as BoundingBox;}
    	}
    	
    	public BoundingBox Note8ThDown
    	{
    		get{return Load("Note8ThDown") as BoundingBox;}
    	}
    	
    	public BoundingBox Note8ThUp
    	{
    		get{return Load("Note8ThUp") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// The named note heads combine a letter, an optional Flat or Sharp, and a Black, Half or
    	/// Whole filling into one literal. For A that gives nine keys: ABlack, AHalf and AWhole,
    	/// plus the Flat and Sharp forms of each.
    	/// </summary>
    	public BoundingBox NoteABlack
    	{
    		get{return Load("NoteABlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteAFlatBlack
    	{
    		get{return Load("NoteAFlatBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteAFlatHalf
    	{
    		get{return Load("NoteAFlatHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteAFlatWhole
    	{
    		get{return Load("NoteAFlatWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteAHalf
    	{
    		get{return Load("NoteAHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteASharpBlack
    	{
    		get{return Load("NoteASharpBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteASharpHalf
    	{
    		get{return Load("NoteASharpHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteASharpWhole
    	{
    		get{return Load("NoteASharpWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteAWhole
    	{
    		get{return Load("NoteAWhole") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// B repeats the nine-key layout shown for A, spelled out in full, so each combination must
    	/// be present as its own property.
    	/// </summary>
    	public BoundingBox NoteBBlack
    	{
    		get{return Load("NoteBBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteBFlatBlack
    	{
    		get{return Load("NoteBFlatBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteBFlatHalf
    	{
    		get{return Load("NoteBFlatHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteBFlatWhole
    	{
    		get{return Load("NoteBFlatWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteBHalf
    	{
    		get{return Load("NoteBHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteBSharpBlack
    	{
    		get{return Load("NoteBSharpBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteBSharpHalf
    	{
    		get{return Load("NoteBSharpHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteBSharpWhole
    	{
    		get{return Load("NoteBSharpWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteBWhole
    	{
    		get{return Load("NoteBWhole") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// C follows the same nine combinations of accidental and filling. Nothing maps a missing
    	/// combination to another one.
    	/// </summary>
    	public BoundingBox NoteCBlack
    	{
    		get{return Load("NoteCBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteCFlatBlack
    	{
    		get{return Load("NoteCFlatBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteCFlatHalf
    	{
    		get{return Load("NoteCFlatHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteCFlatWhole
    	{
    		get{return Load("NoteCFlatWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteCHalf
    	{
    		get{return Load("NoteCHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteCSharpBlack
    	{
    		get{return Load("NoteCSharpBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteCSharpHalf
    	{
    		get{return Load("NoteCSharpHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteCSharpWhole
    	{
    		get{return Load("NoteCSharpWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteCWhole
    	{
    		get{return Load("NoteCWhole") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// D also has nine letter-name keys. The Do getters after it are a different family that
    	/// shares only the leading D.
    	/// </summary>
    	public BoundingBox NoteDBlack
    	{
    		get{return Load("NoteDBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDFlatBlack
    	{
    		get{return Load("NoteDFlatBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDFlatHalf
    	{
    		get{return Load("NoteDFlatHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDFlatWhole
    	{
    		get{return Load("NoteDFlatWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDHalf
    	{
    		get{return Load("NoteDHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDSharpBlack
    	{
    		get{return Load("NoteDSharpBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDSharpHalf
    	{
    		get{return Load("NoteDSharpHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDSharpWhole
    	{
    		get{return Load("NoteDSharpWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDWhole
    	{
    		get{return Load("NoteDWhole") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Do is a syllable after the Note prefix rather than a letter with an accidental. Here it
    	/// has only the three fillings Black, Half and Whole and no Flat or Sharp forms.
    	/// </summary>
    	public BoundingBox NoteDoBlack
    	{
    		get{return Load("NoteDoBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDoHalf
    	{
    		get{return Load("NoteDoHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDoWhole
    	{
    		get{return Load("NoteDoWhole") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// NoteDoubleWhole comes after NoteDoWhole because the getters follow ordinal order of
    	/// their keys, and uppercase W sorts before lowercase u. The order reflects string sorting,
    	/// not musical grouping.
    	/// </summary>
    	public BoundingBox NoteDoubleWhole
    	{
    		get{return Load("NoteDoubleWhole") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// Alt and Square are separate suffixes on the same base name, so NoteDoubleWhole,
    	/// NoteDoubleWholeAlt and NoteDoubleWholeSquare are three independent lookups.
    	/// </summary>
    	public BoundingBox NoteDoubleWholeAlt
    	{
    		get{return Load("NoteDoubleWholeAlt") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteDoubleWholeSquare
    	{
    		get{return Load("NoteDoubleWholeSquare") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// E again has the nine accidental and filling keys, ending the letter-name heads in this
    	/// listing.
    	/// </summary>
    	public BoundingBox NoteEBlack
    	{
    		get{return Load("NoteEBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteEFlatBlack
    	{
    		get{return Load("NoteEFlatBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteEFlatHalf
    	{
    		get{return Load("NoteEFlatHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteEFlatWhole
    	{
    		get{return Load("NoteEFlatWhole") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteEHalf
    	{
    		get{return Load("NoteEHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteESharpBlack
    	{
    		get{return Load("NoteESharpBlack") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteESharpHalf
    	{
    		get{return Load("NoteESharpHalf") as BoundingBox;}
    	}
    	
    	public BoundingBox NoteESharpWhole
    	{
    		get{return Load("NoteESharpWhole") as BoundingBox;}
    	}
    	
    	/// <summary>
    	/// In the last getter, as everywhere else, only the string literal decides what is loaded.
    	/// The property name plays no part at run time, so the two must be kept equal by hand.
    	/// </summary>
    	public BoundingBox NoteEWhole
    	{
    		get{return Load("NoteEWhole") as BoundingBox;}
    	}
    	
    }
}
