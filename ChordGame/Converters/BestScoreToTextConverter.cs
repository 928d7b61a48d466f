/*
 * Turns a score into text for binding; a TopScoreItem supplies both the score and its game type,
 * which replace the value and the converter parameter.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ChordGame.Converters
{
    // A score as text; the staff marathon scores its time in seconds, shown as mm:ss.
    public class BestScoreToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var topScore = value as TopScoreItem;
            if (topScore != null)
            {
                value = topScore.Score;
                parameter = topScore.CurrentGameType;
            }
            if (value == null)
            {
                return string.Empty;
            }
            int score = System.Convert.ToInt32(value);
            // For MarathonStaff, 125 seconds shows as "02:05" and 3660 seconds as "01:00", because
            // mm shows only the minutes part; other games show "125".
            return parameter is GameType gameType && gameType == GameType.MarathonStaff
                ? TimeSpan.FromSeconds(score).ToString(@"mm\:ss")
                : score.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
