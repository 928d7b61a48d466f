/*
 * Contract for outbound links, app sharing and game suggestions, where the context parameters are
 * typed object to keep platform types out of shared code.
 */
namespace ChordGame 
{
    public interface ILinkAndShare
    {
        void GoToZendelix();
        void GoToPianoCompanion();
        void Share();
        void SuggestGame(object context);
        void ShareTopScreen(object context, int? bestScore, int? bestPosition, string gameTitle, string instrument);
    }
}
