/*
 * Checks the title screen from an empty store, then the stage built after Start is pressed.
 */
using System.Text.RegularExpressions;
using Boomerang.Data;
using Xunit;

namespace Boomerang.Tests
{
    public class StartTests
    {
        [Fact]
        public void AppShowsTheTitleWithTheBestAndStartBuildsTheStageOnce()
        {
            Play.EmptyStore();
            var play = new Play();
            string title = play.Run("show");
            Assert.Contains("Button StartButton \"Start\"", title);
            // With no saved best, the title shows a best of 50.
            Assert.Contains("TextBlock TextBlockHighScore \"50\"", title);

            string stage = play.Run("click StartButton", "frames 1", "show");
            Assert.Contains("TextBlock StartTextBlock \"START\"", stage);
            Assert.Contains("TextBlock ScoreText \"0\"", stage);
            // The stage holds one foothold for each row of FootHoldTable.table.
            Assert.Equal(FootHoldTable.table.Length, Regex.Matches(stage, @"\sFootHold at").Count);
            // Exactly one heroine is built, even though the screen was shown twice.
            Assert.Single(Regex.Matches(stage, "Heroine at"));
            Assert.DoesNotContain("NaN", stage);
        }
    }
}
