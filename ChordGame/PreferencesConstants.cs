/*
 * String keys under which the app saves and reads user settings and state, such as first run,
 * instrument, scores, profile, language, notation and libraries.
 */
namespace ChordGame
{
    /// <summary>
    /// Stored values are found only by these exact strings, so changing one means earlier saves
    /// under the old key are no longer read through it.
    /// </summary>
    public static class PreferencesConstants
    {
        public const string IsFirstRun = "isFirstRun";
        public const string CurrentInstrument = "currentInstrument";
        public const string CurrentScore = "currentScore";
        public const string UserScore = "userScore";
        public const string GameReviewItems = "gameReviewItems";
        public const string UserName = "userName";
        public const string UserImage = "userImage";
        public const string ConnectionStatus = "connectionStatus";
        public const string CurrentSocialNetwork = "currentSocialNetwork";
        public const string Language = "language";
        public const string Notation = "notation";
        public const string NoteSelectorMode = "noteSelectorMode";
        public const string Transposition = "transposition";
        public const string ChordLibraries = "chordLibraries";
        public const string ScaleLibraries = "scaleLibraries";
        public const string GuitarTuningLibraries = "guitarTuningLibraries";
    }
}
