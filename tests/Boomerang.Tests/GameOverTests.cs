/*
 * Checks what the GameOver screen shows after one 500-point kill, and whether that score is kept
 * as the stored best. EmptyStore or a direct write to HighScore sets the saved best before each
 * game. Later Play instances then show what was read back from the store.
 */
using Boomerang.Helper.Data;
using Xunit;

namespace Boomerang.Tests
{
    public class GameOverTests
    {
        [Fact]
        public void ANewBestIsShownWithItsPostButtonAndSavedForTheNextStart()
        {
            // With no saved best, 500 is a new best, so the new-high text and the post button
            // appear.
            Play.EmptyStore();
            var play = new Play();
            string over = play.ScoreOneKillAndDie();
            Assert.Contains("TextBlockScore \"500\"", over);
            Assert.Contains("TextBlockReason \"Hit\"", over);
            Assert.Contains("TextBlockNewHighScore", over);
            Assert.Contains("ButtonPostScore", over);

            // The best is shown on the title both in this game and in a fresh Play, so it was
            // stored and not only held in memory.
            Assert.Contains("TextBlockHighScore \"500\"", play.Run("click ButtonTitle", "show"));
            Assert.Contains("TextBlockHighScore \"500\"", new Play().Run("show"));
        }

        [Fact]
        public void AScoreUnderTheBestLeavesItAlone()
        {
            // A best far above one kill is written to the store first; it is shown with thousands
            // separators.
            HighScore._highestScore = 5000000000;
            HighScore.WriteOutHighScore();
            var play = new Play();
            Assert.Contains("TextBlockHighScore \"5,000,000,000\"", play.Run("show"));

            // At 500 the score is below the stored best, so neither the new-high text nor the post
            // button appears, and the best stays the same.
            string over = play.ScoreOneKillAndDie();
            Assert.Contains("TextBlockScore \"500\"", over);
            Assert.DoesNotContain("TextBlockNewHighScore", over);
            Assert.DoesNotContain("ButtonPostScore", over);
            Assert.Contains("TextBlockHighScore \"5,000,000,000\"", new Play().Run("show"));
        }
    }
}
