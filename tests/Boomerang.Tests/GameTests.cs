/*
 * Drives whole games frame by frame through Play and reads the results back from
 * GameScreen.Instance and the printed screen. Most tests swap TargetTable.data through
 * Play.WithTargets, so only the thieves a test needs are spawned. The scoring test goes further
 * and puts thieves and boomerangs straight into the instance lists, skipping the table. The frame
 * counts are placed so the heroine has already landed before keys are pressed, and so that checks
 * fall just before and after the events they test.
 */
using System.Windows;
using Boomerang.Data;
using Boomerang.Model.Characters;
using Xunit;
using BoomerangModel = Boomerang.Model.Characters.Boomerang;

namespace Boomerang.Tests
{
    public class GameTests
    {
        /// <summary>
        /// An empty appear table, so no thief spawns during the game.
        /// </summary>
        static readonly AppearData[] NoThieves = new AppearData[0];

        /// <summary>
        /// One appear row: a thief of the given kind, entering from the left at height y at the
        /// given time.
        /// </summary>
        static AppearData Row(ulong time, double y, Thief.Kind kind = Thief.Kind.Black)
        {
            return new AppearData { time = time, Y = y, kind = kind, side = Side.left };
        }

        /// <summary>
        /// Puts a thief at x 200 straight into the game's list, so it need not wait for the appear
        /// table.
        /// </summary>
        static Thief Enemy(Thief.Kind kind, double y)
        {
            var thief = new Thief(Side.left, kind);
            thief.position = new Point(200, y);
            GameScreen.Instance.InstancesThief.Add(thief);
            return thief;
        }

        /// <summary>
        /// Adds the given number of boomerangs at the thief's position with the given status, so
        /// each one overlaps the thief on the next frame.
        /// </summary>
        static void Hit(Thief thief, int boomerangs, BoomerangModel.BoomerangStatus status)
        {
            for (int i = 0; i < boomerangs; i++)
            {
                var boomerang = new BoomerangModel(Side.left);
                boomerang.position = thief.position;
                boomerang.status = status;
                GameScreen.Instance.InstancesBoomerang.Add(boomerang);
            }
        }

        [Fact]
        public void SheLandsOnTheFloorAndWalks()
        {
            var play = new Play();
            play.Run("click StartButton", "frames 75");
            Point landed = play.Heroine();
            // After 75 frames she stands on the floor at y 420.
            Assert.Equal(420, landed.Y);

            play.Run("key down Right", "frames 10");
            // Ten frames with Right held move her 40 to the right, 4 per frame, while she stays at
            // floor height.
            Assert.Equal(new Point(landed.X + 40, 420), play.Heroine());
        }

        [Fact]
        public void UpJumpsAndSheComesDownOnTheFloor()
        {
            Play.WithTargets(NoThieves, () =>
            {
                var play = new Play();
                // A one-frame Up press is enough for a jump; ten frames later she is above y 350.
                play.Run("click StartButton", "frames 75", "key down Up", "frames 1", "key up Up", "frames 10");
                Assert.True(play.Heroine().Y < 350);

                play.Run("frames 40");
                // Forty frames later she is back at floor height 420.
                Assert.Equal(420, play.Heroine().Y);
            });
        }

        [Fact]
        public void TheBoomerangFliesOutTurnsAndKillsHerOnItsWayBack()
        {
            Play.WithTargets(NoThieves, () =>
            {
                var play = new Play();
                play.Run("click StartButton", "frames 70", "key down Space", "frames 1", "key up Space");
                // Exactly one boomerang exists after one Space press, and it starts in the Going
                // state.
                BoomerangModel boomerang = Assert.Single(GameScreen.Instance.InstancesBoomerang);
                Assert.Equal(BoomerangModel.BoomerangStatus.Going, boomerang.status);
                Assert.DoesNotContain("NaN", play.Run("show"));

                // After 70 frames it has turned to Coming and is left of x 70.
                play.Run("frames 70");
                Assert.Equal(BoomerangModel.BoomerangStatus.Coming, boomerang.status);
                Assert.True(boomerang.position.X < 320 - 250);

                // Another 141 frames later the returning boomerang has hit her, and the GameOver
                // reason reads Hit.
                Assert.Contains("TextBlockReason \"Hit\"", play.Run("frames 80", "frames 61", "show"));
            });
        }

        [Fact]
        public void EveryRowOfASharedTimeSpawnsWhereItsSpriteIsPlaced()
        {
            // Three rows share time 5, so every row of one time must spawn, not only the first.
            Play.WithTargets(new[] { Row(5, 60), Row(5, 120, Thief.Kind.White), Row(5, 240, Thief.Kind.Purple) }, () =>
            {
                string screen = new Play().Run("click StartButton", "frames 70", "show");
                // All three thieves exist, and no sprite position is NaN.
                Assert.Equal(3, GameScreen.Instance.InstancesThief.Count);
                Assert.DoesNotContain("NaN", screen);
            });
        }

        [Fact]
        public void HitsScore100OnTheWayBackAndKillsScore500ForBlackOr1000ForPurpleAfterFourHits()
        {
            Play.WithTargets(NoThieves, () =>
            {
                var play = new Play();
                play.Run("click StartButton", "frames 70");
                GameScreen game = GameScreen.Instance;

                // A White thief hit by a Coming boomerang adds 100.
                Hit(Enemy(Thief.Kind.White, 60), 1, BoomerangModel.BoomerangStatus.Coming);
                play.Run("frames 1");
                Assert.Equal(100ul, game.score);

                // A Black thief hit by a Going boomerang adds 500, for 600 in all.
                Hit(Enemy(Thief.Kind.Black, 140), 1, BoomerangModel.BoomerangStatus.Going);
                play.Run("frames 1");
                Assert.Equal(600ul, game.score);

                Thief purple = Enemy(Thief.Kind.Purple, 260);
                // Three hits on a Purple thief add nothing.
                Hit(purple, 3, BoomerangModel.BoomerangStatus.Going);
                play.Run("frames 1");
                Assert.Equal(600ul, game.score);
                // The fourth hit kills it and adds 1000: 600 + 1000 = 1600.
                Hit(purple, 1, BoomerangModel.BoomerangStatus.Going);
                play.Run("frames 1");
                Assert.Equal(1600ul, game.score);
            });
        }

        [Fact]
        public void ThrowKillsTheFirstBlackThiefFor500AndTheNextThiefKillsHer()
        {
            var play = new Play();
            play.ThrowAtTheFirstThief();
            Assert.Contains("ScoreText \"500\"", play.Run("show"));

            // Thirty frames later the next thief reaches her; 61 frames after that, the GameOver
            // reason reads Hit.
            Assert.Contains("TextBlockReason \"Hit\"", play.Run("frames 30", "frames 61", "show"));
        }

        [Fact]
        public void TimeRunsOut480FramesAfterTheLastRowAndANewBestSaysSo()
        {
            Play.EmptyStore();
            // Only the first row of the real table is used, so the last row is that one and the
            // timer runs from it.
            Play.WithTargets(new[] { TargetTable.data[0] }, () =>
            {
                var play = new Play();
                // The throw takes 70 + 2 + 1 + 40 = 113 frames.
                play.ThrowAtTheFirstThief();
                // Start lasts 61 frames; the game ends at Gaming frame 480 and GameOver shows 60 frames later.
                Assert.DoesNotContain("GameOver", play.Run("frames 489", "show"));
                // After 113 + 489 = 602 frames there is no GameOver yet; frame 603 shows it, with
                // a time-over reason and, from an empty store, a new best.
                string over = play.Run("frames 1", "show");
                Assert.Contains("TextBlockReason \"Time over\"", over);
                Assert.Contains("TextBlockNewHighScore", over);
            });
        }
    }
}
