// Stand-in for Brireria.Droid.StaffView, the Android view that draws a score in a SMuFL font.
// It draws nothing: it keeps the score, font and settings it was given.
using Android.Content;
using Android.Views;
using Brireria.Controls.SMuFL;
using Brireria.Music.Model;

namespace Brireria.Droid
{
    public class StaffView : View
    {
        public StaffView(Context context)
            : base(context)
        {
        }

        public Score Score { get; private set; }

        public string FontName { get; private set; }

        public SMuFLMusicFont MusicFont { get; private set; }

        public bool AlwaysShowAccidentals { get; set; }

        public void SetFontFromName(string fontName, SMuFLMusicFont font)
        {
            FontName = fontName;
            MusicFont = font;
        }

        public void RenderScore(Score score)
        {
            Score = score;
        }
    }
}
