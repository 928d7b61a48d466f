/*
 * Shared game enums for note display, note selection, page selection, instruments, review aids and
 * practice type.
 */
namespace ChordGame
{
    public enum NoteDisplayMode
    {
        Staff,
        Name,
    }

    public enum NoteSelectorMode
    {        
        Instrument,
        NoteGrid,
        /// <summary>
        /// Keyboard, Buttons and SingleOctave are aliases with the same value as Instrument, so
        /// they all compare equal to it.
        /// </summary>
        Keyboard = Instrument,
        Buttons = Instrument,
        SingleOctave = Instrument
    }

    public enum SelectPageType
    {
        Toggle,
        PlusButton
    }

    public enum Instrument
    {
        Piano,
        Guitar,
    }

    public enum ReviewInstrumentType
    {
        None,
        StaffView,
        PlayButton,
        Piano,
        CurrentInstrument,
    }

    public enum PracticeType
    {
        Default,
        Ear,
        /// <summary>
        /// Intervals is an alias equal to Default.
        /// </summary>
        Intervals = Default
    }
}
