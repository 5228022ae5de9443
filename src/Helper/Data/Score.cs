/*
 * Current game score as a ulong, compared against and saved over the static high score in
 * HighScore. ToStringFormat groups digits with commas using the invariant culture.
 */
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using System.Globalization;

namespace Boomerang.Helper.Data
{
    public class Score
    {
        public ulong value;

        public Score()
        {
            value = 0;
        }

        public bool IsNewHighScore()
        {
            return value > HighScore._highestScore;
        }

        public void SaveHighScore()
        {
            // Only a strictly higher value is stored; an equal score neither updates the high
            // score nor calls WriteOutHighScore.
            if (IsNewHighScore())
            {
                HighScore._highestScore = value;
                HighScore.WriteOutHighScore();
            }
        }

        public override string ToString()
        {
            return this.value.ToString();
        }

        public static string ToStringFormat(ulong value)
        {
            // Example: 1234567 becomes "1,234,567", and 0 becomes "0".
            return string.Format("{0}", value.ToString("N0", CultureInfo.InvariantCulture));
        }

        public string ToStringFormat()
        {
            return Score.ToStringFormat(value);
        }
    }
}
