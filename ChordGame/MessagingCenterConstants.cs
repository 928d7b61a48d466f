/*
 * Defines the SocialNetwork and UserLibraryType enums alongside string names for app-wide
 * messages. Senders and subscribers must use the same string, so sharing these constants keeps
 * both sides matched. SocialNetwork is the tag passed with every ISocialLogin callback.
 */
namespace ChordGame
{
    public enum SocialNetwork
    {
        None,
        GooglePlus,
        Facebook
    }

    public enum UserLibraryType
    {
        Chords,
        GuitarChords,
        Scales,
        GuitarTunings
    }

    /// <summary>
    /// These are const, so their values are compiled into each referencing assembly, and a change
    /// takes effect only after those assemblies are rebuilt.
    /// </summary>
    public static class MessagingCenterConstants
    {
        public const string OnDrawerGestureStateChangeMessage = "OnDrawerGestureStateChange";
        public const string OnHideDrawerMessage = "OnHideDrawer";
        public const string ShowResultPopupMessage = "ShowResultPopup";
        public const string OnStopTimerMessage = "OnStopTimer";
        public const string ResetInstrumentStateMessage = "ResetInstrumentState";
        public const string OnApplicationSleepMessage = "OnApplicationSleep";
        public const string OnApplicationResumeMessage = "OnApplicationResume";
        public const string OnMidiNoteChanged = "OnMidiNoteChanged";
        public const string OnGoogleAuthRequired = "OnGoogleAuthRequired";
        public const string OnSocialProfileRecievedMessage = "OnSocialProfileRecieved";
        public const string OnSocialLoginStatusChangedMessage = "OnSocialLoginStatusChanged";
    }
}
