/*
 * Exposes one read-only property per glyph key. Each getter passes a fixed string key to the
 * inherited Load method and converts the returned object with the `as` operator, so a null or a
 * value of another runtime type comes back as null instead of throwing. This class stores no state
 * of its own: every read calls Load again, so any loading or reuse of results happens inside Load.
 * Every property but HarpPedalDivider asks for a BoundingBox; that one asks for a dictionary from
 * string to long arrays. Each key literal is spelled exactly like its property name, and the
 * members run in ordinal order of those keys.
 */
using System.Collections.Generic;
using Brireria.Controls.Model.SMuFL;
using Brireria.Controls.Parser;
using Brireria.Core;
using Brireria.Core.Serialization;

namespace Brireria.Controls.SMuFL.LazyLoadingWithStaticProxy
{
    public partial class LazyGlyphBBoxes : LazyLoadJsonStaticProxy<IGlyphBBoxes>, IGlyphBBoxes
    {
        /// <summary>
        /// The lookup key is this string literal, not a name taken from the property by reflection.
        /// Renaming the property therefore leaves the key unchanged, and changing the key means
        /// editing the literal. A null result can mean either that Load returned null or that it
        /// returned something other than a BoundingBox, and a caller cannot tell these apart.
        /// </summary>
        public BoundingBox GClef17Below => this.Load("GClef17Below") as BoundingBox;

		/// <summary>
		/// Ordinal order puts "GClef17Below" ahead of "GClef2Above" because the character '1' comes
		/// before '2'. Numbers in keys are compared as characters, not as values, so 17 lands
		/// before 2 here. New keys placed by the same rule keep the list in step.
		/// </summary>
		public BoundingBox GClef2Above => this.Load("GClef2Above") as BoundingBox;

		public BoundingBox GClef2Below => this.Load("GClef2Below") as BoundingBox;

		/// <summary>
		/// Since `as` only compiles against a reference type or a nullable type, BoundingBox must
		/// be one of those. A getter that runs into a mismatch yields null instead of an
		/// InvalidCastException.
		/// </summary>
		public BoundingBox GClef3Above => this.Load("GClef3Above") as BoundingBox;

		public BoundingBox GClef3Below => this.Load("GClef3Below") as BoundingBox;

		public BoundingBox GClef4Above => this.Load("GClef4Above") as BoundingBox;

		public BoundingBox GClef4Below => this.Load("GClef4Below") as BoundingBox;

		public BoundingBox GClef5Above => this.Load("GClef5Above") as BoundingBox;

		public BoundingBox GClef5Below => this.Load("GClef5Below") as BoundingBox;

		public BoundingBox GClef6Above => this.Load("GClef6Above") as BoundingBox;

		public BoundingBox GClef6Below => this.Load("GClef6Below") as BoundingBox;

		public BoundingBox GClef7Above => this.Load("GClef7Above") as BoundingBox;

		public BoundingBox GClef7Below => this.Load("GClef7Below") as BoundingBox;

		public BoundingBox GClef8Above => this.Load("GClef8Above") as BoundingBox;

		public BoundingBox GClef8Below => this.Load("GClef8Below") as BoundingBox;

		/// <summary>
		/// GClef8Va through GClef8VbParens sit between GClef8Below and GClef9Above. This is because
		/// 'V' follows 'B' in "GClef8Below", and '8' precedes '9'.
		/// </summary>
		public BoundingBox GClef8Va => this.Load("GClef8Va") as BoundingBox;

		public BoundingBox GClef8Vb => this.Load("GClef8Vb") as BoundingBox;

		/// <summary>
		/// This getter is independent of GClef8Vb even though its key starts with that text.
		/// Reading one never reads the other.
		/// </summary>
		public BoundingBox GClef8VbCClef => this.Load("GClef8VbCClef") as BoundingBox;

		public BoundingBox GClef8VbOld => this.Load("GClef8VbOld") as BoundingBox;

		public BoundingBox GClef8VbParens => this.Load("GClef8VbParens") as BoundingBox;

		public BoundingBox GClef9Above => this.Load("GClef9Above") as BoundingBox;

		public BoundingBox GClef9Below => this.Load("GClef9Below") as BoundingBox;

		public BoundingBox GClefArrowDown => this.Load("GClefArrowDown") as BoundingBox;

		public BoundingBox GClefArrowUp => this.Load("GClefArrowUp") as BoundingBox;

		public BoundingBox GClefChange => this.Load("GClefChange") as BoundingBox;

		/// <summary>
		/// The flat series starts at 10 and runs 10, 11, 13, 14, 15, 16 and then 1. That is because
		/// "1B" sorts after "16" when '6' is compared with 'B'. No getter here uses the key
		/// GClefFlat12Below.
		/// </summary>
		public BoundingBox GClefFlat10Below => this.Load("GClefFlat10Below") as BoundingBox;

		public BoundingBox GClefFlat11Below => this.Load("GClefFlat11Below") as BoundingBox;

		public BoundingBox GClefFlat13Below => this.Load("GClefFlat13Below") as BoundingBox;

		public BoundingBox GClefFlat14Below => this.Load("GClefFlat14Below") as BoundingBox;

		public BoundingBox GClefFlat15Below => this.Load("GClefFlat15Below") as BoundingBox;

		public BoundingBox GClefFlat16Below => this.Load("GClefFlat16Below") as BoundingBox;

		/// <summary>
		/// GClefFlat1Below follows GClefFlat16Below for the character reason above, not because of
		/// its numeric value.
		/// </summary>
		public BoundingBox GClefFlat1Below => this.Load("GClefFlat1Below") as BoundingBox;

		public BoundingBox GClefFlat2Above => this.Load("GClefFlat2Above") as BoundingBox;

		public BoundingBox GClefFlat2Below => this.Load("GClefFlat2Below") as BoundingBox;

		public BoundingBox GClefFlat3Above => this.Load("GClefFlat3Above") as BoundingBox;

		public BoundingBox GClefFlat3Below => this.Load("GClefFlat3Below") as BoundingBox;

		public BoundingBox GClefFlat4Below => this.Load("GClefFlat4Below") as BoundingBox;

		public BoundingBox GClefFlat5Above => this.Load("GClefFlat5Above") as BoundingBox;

		public BoundingBox GClefFlat6Above => this.Load("GClefFlat6Above") as BoundingBox;

		public BoundingBox GClefFlat6Below => this.Load("GClefFlat6Below") as BoundingBox;

		public BoundingBox GClefFlat7Above => this.Load("GClefFlat7Above") as BoundingBox;

		public BoundingBox GClefFlat7Below => this.Load("GClefFlat7Below") as BoundingBox;

		public BoundingBox GClefFlat8Above => this.Load("GClefFlat8Above") as BoundingBox;

		public BoundingBox GClefFlat9Above => this.Load("GClefFlat9Above") as BoundingBox;

		public BoundingBox GClefFlat9Below => this.Load("GClefFlat9Below") as BoundingBox;

		public BoundingBox GClefLigatedNumberAbove => this.Load("GClefLigatedNumberAbove") as BoundingBox;

		public BoundingBox GClefLigatedNumberBelow => this.Load("GClefLigatedNumberBelow") as BoundingBox;

		public BoundingBox GClefNat2Below => this.Load("GClefNat2Below") as BoundingBox;

		public BoundingBox GClefNatural10Below => this.Load("GClefNatural10Below") as BoundingBox;

		public BoundingBox GClefNatural13Below => this.Load("GClefNatural13Below") as BoundingBox;

		public BoundingBox GClefNatural17Below => this.Load("GClefNatural17Below") as BoundingBox;

		public BoundingBox GClefNatural2Above => this.Load("GClefNatural2Above") as BoundingBox;

		public BoundingBox GClefNatural3Above => this.Load("GClefNatural3Above") as BoundingBox;

		public BoundingBox GClefNatural3Below => this.Load("GClefNatural3Below") as BoundingBox;

		public BoundingBox GClefNatural6Above => this.Load("GClefNatural6Above") as BoundingBox;

		public BoundingBox GClefNatural6Below => this.Load("GClefNatural6Below") as BoundingBox;

		public BoundingBox GClefNatural7Above => this.Load("GClefNatural7Above") as BoundingBox;

		public BoundingBox GClefNatural9Above => this.Load("GClefNatural9Above") as BoundingBox;

		public BoundingBox GClefNatural9Below => this.Load("GClefNatural9Below") as BoundingBox;

		public BoundingBox GClefReversed => this.Load("GClefReversed") as BoundingBox;

		public BoundingBox GClefSharp12Below => this.Load("GClefSharp12Below") as BoundingBox;

		public BoundingBox GClefSharp1Above => this.Load("GClefSharp1Above") as BoundingBox;

		public BoundingBox GClefSharp4Above => this.Load("GClefSharp4Above") as BoundingBox;

		public BoundingBox GClefSharp5Below => this.Load("GClefSharp5Below") as BoundingBox;

		/// <summary>
		/// Reading this property twice calls Load twice. Callers that need the box repeatedly can
		/// hold the returned reference instead of re-reading the property.
		/// </summary>
		public BoundingBox GClefSmall => this.Load("GClefSmall") as BoundingBox;

		public BoundingBox GClefTurned => this.Load("GClefTurned") as BoundingBox;

		/// <summary>
		/// Glissando keys follow every GClef key because 'C' precedes 'l' in "GC" against "Gl". The
		/// same pair also orders this way when case is ignored.
		/// </summary>
		public BoundingBox GlissandoDown => this.Load("GlissandoDown") as BoundingBox;

		public BoundingBox GlissandoUp => this.Load("GlissandoUp") as BoundingBox;

		public BoundingBox GraceNoteAcciaccaturaStemDown => this.Load("GraceNoteAcciaccaturaStemDown") as BoundingBox;

		public BoundingBox GraceNoteAcciaccaturaStemUp => this.Load("GraceNoteAcciaccaturaStemUp") as BoundingBox;

		public BoundingBox GraceNoteAppoggiaturaStemDown => this.Load("GraceNoteAppoggiaturaStemDown") as BoundingBox;

		public BoundingBox GraceNoteAppoggiaturaStemUp => this.Load("GraceNoteAppoggiaturaStemUp") as BoundingBox;

		public BoundingBox GraceNoteSlashStemDown => this.Load("GraceNoteSlashStemDown") as BoundingBox;

		public BoundingBox GraceNoteSlashStemUp => this.Load("GraceNoteSlashStemUp") as BoundingBox;

		public BoundingBox GuitarBarreFull => this.Load("GuitarBarreFull") as BoundingBox;

		public BoundingBox GuitarBarreHalf => this.Load("GuitarBarreHalf") as BoundingBox;

		public BoundingBox GuitarBarreHalfHorizontalFractionSlash => this.Load("GuitarBarreHalfHorizontalFractionSlash") as BoundingBox;

		public BoundingBox GuitarClosePedal => this.Load("GuitarClosePedal") as BoundingBox;

		public BoundingBox GuitarFadeIn => this.Load("GuitarFadeIn") as BoundingBox;

		public BoundingBox GuitarFadeOut => this.Load("GuitarFadeOut") as BoundingBox;

		public BoundingBox GuitarGolpe => this.Load("GuitarGolpe") as BoundingBox;

		public BoundingBox GuitarGolpeFlamenco => this.Load("GuitarGolpeFlamenco") as BoundingBox;

		public BoundingBox GuitarHalfOpenPedal => this.Load("GuitarHalfOpenPedal") as BoundingBox;

		public BoundingBox GuitarLeftHandTapping => this.Load("GuitarLeftHandTapping") as BoundingBox;

		public BoundingBox GuitarOpenPedal => this.Load("GuitarOpenPedal") as BoundingBox;

		public BoundingBox GuitarRightHandTapping => this.Load("GuitarRightHandTapping") as BoundingBox;

		public BoundingBox GuitarShake => this.Load("GuitarShake") as BoundingBox;

		/// <summary>
		/// GuitarString0 to GuitarString9 are ten separate getters with literal keys. An index from
		/// 0 to 9 cannot pick among them here, so a caller holding a number needs its own switch or
		/// table that maps it to a property.
		/// </summary>
		public BoundingBox GuitarString0 => this.Load("GuitarString0") as BoundingBox;

		public BoundingBox GuitarString1 => this.Load("GuitarString1") as BoundingBox;

		public BoundingBox GuitarString2 => this.Load("GuitarString2") as BoundingBox;

		public BoundingBox GuitarString3 => this.Load("GuitarString3") as BoundingBox;

		public BoundingBox GuitarString4 => this.Load("GuitarString4") as BoundingBox;

		public BoundingBox GuitarString5 => this.Load("GuitarString5") as BoundingBox;

		public BoundingBox GuitarString6 => this.Load("GuitarString6") as BoundingBox;

		public BoundingBox GuitarString7 => this.Load("GuitarString7") as BoundingBox;

		public BoundingBox GuitarString8 => this.Load("GuitarString8") as BoundingBox;

		public BoundingBox GuitarString9 => this.Load("GuitarString9") as BoundingBox;

		/// <summary>
		/// "GuitarStrumDown" follows "GuitarString9" because the 'u' in "Stru" comes after the 'i'
		/// in "Stri".
		/// </summary>
		public BoundingBox GuitarStrumDown => this.Load("GuitarStrumDown") as BoundingBox;

		public BoundingBox GuitarStrumUp => this.Load("GuitarStrumUp") as BoundingBox;

		public BoundingBox GuitarVibratoBarDip => this.Load("GuitarVibratoBarDip") as BoundingBox;

		public BoundingBox GuitarVibratoBarScoop => this.Load("GuitarVibratoBarScoop") as BoundingBox;

		public BoundingBox GuitarVibratoStroke => this.Load("GuitarVibratoStroke") as BoundingBox;

		public BoundingBox GuitarVolumeSwell => this.Load("GuitarVolumeSwell") as BoundingBox;

		public BoundingBox GuitarWideVibratoStroke => this.Load("GuitarWideVibratoStroke") as BoundingBox;

		/// <summary>
		/// The Handbells keys begin here, and each one again reaches Load with its own literal.
		/// Changing one handbell entry touches only its own line.
		/// </summary>
		public BoundingBox HandbellsBelltree => this.Load("HandbellsBelltree") as BoundingBox;

		public BoundingBox HandbellsDamp3 => this.Load("HandbellsDamp3") as BoundingBox;

		public BoundingBox HandbellsEcho1 => this.Load("HandbellsEcho1") as BoundingBox;

		public BoundingBox HandbellsEcho2 => this.Load("HandbellsEcho2") as BoundingBox;

		public BoundingBox HandbellsGyro => this.Load("HandbellsGyro") as BoundingBox;

		public BoundingBox HandbellsHandMartellato => this.Load("HandbellsHandMartellato") as BoundingBox;

		public BoundingBox HandbellsMalletBellOnTable => this.Load("HandbellsMalletBellOnTable") as BoundingBox;

		public BoundingBox HandbellsMalletBellSuspended => this.Load("HandbellsMalletBellSuspended") as BoundingBox;

		public BoundingBox HandbellsMalletLft => this.Load("HandbellsMalletLft") as BoundingBox;

		public BoundingBox HandbellsMartellato => this.Load("HandbellsMartellato") as BoundingBox;

		/// <summary>
		/// HandbellsMartellatoLift follows HandbellsMartellato because a string sorts after any
		/// shorter string that is its prefix.
		/// </summary>
		public BoundingBox HandbellsMartellatoLift => this.Load("HandbellsMartellatoLift") as BoundingBox;

		public BoundingBox HandbellsMutedMartellato => this.Load("HandbellsMutedMartellato") as BoundingBox;

		public BoundingBox HandbellsPluckLift => this.Load("HandbellsPluckLift") as BoundingBox;

		public BoundingBox HandbellsSwing => this.Load("HandbellsSwing") as BoundingBox;

		public BoundingBox HandbellsSwingDown => this.Load("HandbellsSwingDown") as BoundingBox;

		public BoundingBox HandbellsSwingUp => this.Load("HandbellsSwingUp") as BoundingBox;

		public BoundingBox HandbellsTablePairBells => this.Load("HandbellsTablePairBells") as BoundingBox;

		public BoundingBox HandbellsTableSingleBell => this.Load("HandbellsTableSingleBell") as BoundingBox;

		/// <summary>
		/// The Harp keys follow the Handbells keys since "Har" sorts after "Han".
		/// </summary>
		public BoundingBox HarpMetalRod => this.Load("HarpMetalRod") as BoundingBox;

		public BoundingBox HarpMetalRodAlt => this.Load("HarpMetalRodAlt") as BoundingBox;

		public BoundingBox HarpPedalCentered => this.Load("HarpPedalCentered") as BoundingBox;

		/// <summary>
		/// This is the only getter whose `as` target is not BoundingBox. It returns null whenever
		/// the object Load yields for this key is not a Dictionary&lt;string, long[]&gt;. A caller
		/// written for the other properties must not expect a box from here, and must handle null
		/// before reading any entry.
		/// </summary>
		public Dictionary<string, long[]> HarpPedalDivider => this.Load("HarpPedalDivider") as Dictionary<string, long[]>;

		/// <summary>
		/// The getter returns to BoundingBox right after the dictionary-typed member, so code that
		/// loops over these properties by type has to skip HarpPedalDivider.
		/// </summary>
		public BoundingBox HarpPedalLowered => this.Load("HarpPedalLowered") as BoundingBox;

		public BoundingBox HarpPedalRaised => this.Load("HarpPedalRaised") as BoundingBox;

		public BoundingBox HarpSalzedoAeolianAscending => this.Load("HarpSalzedoAeolianAscending") as BoundingBox;

		public BoundingBox HarpSalzedoAeolianDescending => this.Load("HarpSalzedoAeolianDescending") as BoundingBox;

		public BoundingBox HarpSalzedoDampAbove => this.Load("HarpSalzedoDampAbove") as BoundingBox;

		public BoundingBox HarpSalzedoDampBelow => this.Load("HarpSalzedoDampBelow") as BoundingBox;

		public BoundingBox HarpSalzedoDampBothHands => this.Load("HarpSalzedoDampBothHands") as BoundingBox;

		public BoundingBox HarpSalzedoDampLowStrings => this.Load("HarpSalzedoDampLowStrings") as BoundingBox;

		public BoundingBox HarpSalzedoFluidicSoundsLeft => this.Load("HarpSalzedoFluidicSoundsLeft") as BoundingBox;

		public BoundingBox HarpSalzedoFluidicSoundsRight => this.Load("HarpSalzedoFluidicSoundsRight") as BoundingBox;

		public BoundingBox HarpSalzedoIsolatedSounds => this.Load("HarpSalzedoIsolatedSounds") as BoundingBox;

		public BoundingBox HarpSalzedoMetallicSounds => this.Load("HarpSalzedoMetallicSounds") as BoundingBox;

		/// <summary>
		/// This key extends "HarpSalzedoMetallicSounds" and so follows it in ordinal order, because
		/// a prefix sorts before any longer string that starts with it. Like every getter here, it
		/// returns null on a type mismatch and calls Load on each read.
		/// </summary>
		public BoundingBox HarpSalzedoMetallicSoundsOneString => this.Load("HarpSalzedoMetallicSoundsOneString") as BoundingBox;
	}
}
