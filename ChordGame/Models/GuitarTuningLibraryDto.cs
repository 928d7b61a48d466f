/*
 * Defines the built-in string tunings as lists of note numbers and builds the default tuning
 * library from them. That library holds standard guitar (6 strings), bass (4) and ukulele (4) with
 * fixed ids 0 to 2, and standard guitar is selected.
 */
using System.Collections.Generic;
using Zendelix.Services;

namespace ChordGame.Models
{
    public class GuitarTuningLibraryDto : BaseLibrariesDto<GuitarTuningDto>
    {
        /// <summary>
        /// Each note is a Semitone's Note plus a multiple of 12. The two E strings here differ by
        /// 24: E+24 and E+48.
        /// </summary>
        public static readonly List<int> StandardGuitarTuning = new List<int>
        {
            {Semitone.E.Note + 24},
            {Semitone.A.Note + 24},
            {Semitone.D.Note + 36},
            {Semitone.G.Note + 36},
            {Semitone.B.Note + 36},
            {Semitone.E.Note + 48}
        };

        /// <summary>
        /// Uses the same letters as the lowest four guitar strings, each 12 below the matching
        /// guitar string.
        /// </summary>
        public static readonly List<int> BassGuitarTuning = new List<int>
        {
            {Semitone.E.Note + 12},
            {Semitone.A.Note + 12},
            {Semitone.D.Note + 24},
            {Semitone.G.Note + 24}
        };

        /// <summary>
        /// All four strings use the same +48 offset.
        /// </summary>
        public static readonly List<int> UkuleleGuitarTuning = new List<int>
        {
            {Semitone.G.Note + 48},
            {Semitone.C.Note + 48},
            {Semitone.E.Note + 48},
            {Semitone.A.Note + 48},
        };

        public static GuitarTuningLibraryDto GetDefaultLibrary()
        {
            var library = new GuitarTuningLibraryDto
            {
                Libraries = new List<GuitarTuningDto>
                {
                    new GuitarTuningDto
                    {
                        // TuningNotes points at the shared static list, not at a copy. Changing
                        // one library's notes therefore changes the static tuning and every
                        // default library built from it.
                        Name = "Guitar: Standard",
                        Id = 0,
                        IsSystemLibrary = true,
                        TuningNotes = StandardGuitarTuning,
                        NumberOfStrings = StandardGuitarTuning.Count
                    },
                    new GuitarTuningDto
                    {
                        Name = "Bass: Standard",
                        Id = 1,
                        IsSystemLibrary = true,
                        TuningNotes = BassGuitarTuning,
                        NumberOfStrings = BassGuitarTuning.Count
                    },
                    new GuitarTuningDto
                    {
                        Name = "Ukulele: Standard",
                        Id = 2,
                        IsSystemLibrary = true,
                        TuningNotes = UkuleleGuitarTuning,
                        NumberOfStrings = UkuleleGuitarTuning.Count
                    },
                },
            };

            // Selects the standard guitar tuning. With ids 0 to 2 taken, AddLibrary assigns 3
            // next.
            library.SelectedId = 0;

            return library;
        }
    }
}
