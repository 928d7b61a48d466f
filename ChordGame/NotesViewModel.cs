/*
 * Holds the three rows of notes shown in NoteSelector's grid: seven sharps, seven naturals and
 * seven flats, each listed from C to B so that index i in every row is the same letter.
 */
using System.Collections.ObjectModel;
using Zendelix.Services;

namespace ChordGame
{
    public class NotesViewModel : BaseViewModel
    {
        private ObservableCollection<Semitone> sharpItems = new ObservableCollection<Semitone>();
        public ObservableCollection<Semitone> SharpItems
        {
            get { return sharpItems; }
            set { sharpItems = value; OnPropertyChanged("SharpItems"); }
        }

        private ObservableCollection<Semitone> noteItems = new ObservableCollection<Semitone>();
        public ObservableCollection<Semitone> NoteItems
        {
            get { return noteItems; }
            set { noteItems = value; OnPropertyChanged("NoteItems"); }
        }

        private ObservableCollection<Semitone> flatItems = new ObservableCollection<Semitone>();
        public ObservableCollection<Semitone> FlatItems
        {
            get { return flatItems; }
            set { flatItems = value; OnPropertyChanged("FlatItems"); }
        }

        public NotesViewModel()
        {
            // Writes the backing fields directly, so no property change is raised, and the
            // collections from the field initialisers are replaced at once. NoteSelector reads
            // these rows once while building its grid, so later changes do not reach a grid that
            // already exists.
            sharpItems = new ObservableCollection<Semitone>
            {
                Semitone.CSharp,
                Semitone.DSharp,
                Semitone.ESharp,
                Semitone.FSharp,
                Semitone.GSharp,
                Semitone.ASharp,
                Semitone.BSharp
            };

            noteItems = new ObservableCollection<Semitone>
            {
                Semitone.C,
                Semitone.D,
                Semitone.E,
                Semitone.F,
                Semitone.G,
                Semitone.A,
                Semitone.B
            };

            // Includes C flat and F flat, as the sharp row includes E sharp and B sharp, so every
            // column has all three spellings.
            flatItems = new ObservableCollection<Semitone>
            {
                Semitone.CFlat,
                Semitone.DFlat,
                Semitone.EFlat,
                Semitone.FFlat,
                Semitone.GFlat,
                Semitone.AFlat,
                Semitone.BFlat
            };
        }
    }
}
