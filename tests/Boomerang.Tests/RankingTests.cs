/*
 * Runs the score posting and best-score lookup against a RankingServer started in-process on a
 * local port. The game's Play host is pointed at that port, or at a port with nothing listening.
 * Each test waits through the host's wait command before checking the posting form's messages, the
 * server's answers, the raised events or the stored best.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Windows;
using Boomerang.Common;
using Boomerang.Helper.Data;
using RankingServer;
using Xunit;

namespace Boomerang.Tests
{
    public class RankingTests
    {
        /// <summary>
        /// Binding to port 0 lets the system pick an unused port, which is read and freed. The port
        /// then serves a new server, or stays closed so connections to it fail.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Starts a Ranking server on a fresh port with the given salt and gives its base address.
        /// </summary>
        static Uri StartServer(string salt = "RANKING_SALT_PLACEHOLDER")
        {
            int port = FreePort();
            new Ranking(port, salt).Start();
            return new Uri("http://127.0.0.1:" + port + "/");
        }

        [Fact]
        public void ANewBestPostedFromTheFormIsKeptAndTheTitleComesBack()
        {
            Uri site = StartServer();
            Play.EmptyStore();
            var play = new Play(site);
            play.ScoreOneKillAndDie();
            // Submitting with an empty name shows a prompt and does not post.
            Assert.Contains("Input your name.", play.Run("click ButtonPostScore", "click BtnSubmit", "wait 500"));

            // With a name given, the post completes and the title comes back.
            Assert.Contains("StartButton", play.Run("text TextName alice", "click BtnSubmit", "wait 2000", "show"));
            var http = new HttpClient();
            // The server now holds 500 for alice, and answers 0 for an empty id.
            Assert.Equal("<highscore value=\"500\"/>", http.GetStringAsync(new Uri(site, "gethighscore.cgi?id=alice")).Result);
            Assert.Equal("<highscore value=\"0\"/>", http.GetStringAsync(new Uri(site, "gethighscore.cgi?id=")).Result);
        }

        [Fact]
        public void AWrongHashIsRefused()
        {
            // The server's salt differs from the default used in the other tests, so the posted
            // score fails its check.
            var play = new Play(StartServer("another salt"));
            var post = new PostScore();
            string error = null;
            post.RankingError += (sender, e) => error = e.Error;
            post.Post("bob", "100");
            play.Run("wait 2000");
            // The RankingError event carries the server's error text as it stands.
            Assert.Equal("value = 1!!", error);
        }

        [Fact]
        public void AnUnreachableServerIsReportedSubmitWorksAgainAndCancelGoesBack()
        {
            // Nothing listens on this port, so every post fails to connect.
            var play = new Play(new Uri("http://127.0.0.1:" + FreePort() + "/"));
            var form = new FormPostingHighScore();
            // The form is opened directly with a score, without playing a game first.
            form.Score = "500";
            ((PageSwitcher)Application.Current.RootVisual).Navigate(form);

            Assert.Contains("Connection refused", play.Run("text TextName alice", "click BtnSubmit", "wait 1000"));
            // After a failure, Submit can be pressed again and reports the same error.
            Assert.Contains("Connection refused", play.Run("click BtnSubmit", "wait 1000"));
            Assert.Contains("StartButton", play.Run("click BtnCancel", "show"));
        }

        [Fact]
        public void GetHighScoreRaisesTheUsersBestAndKeepsIt()
        {
            var play = new Play(StartServer());
            // A posted 700 gives carol a best on the server before the lookup.
            new PostScore().Post("carol", "700");
            play.Run("wait 1000");

            var get = new GetHighScore();
            ulong received = 0;
            get.HighScoreReceive += (sender, e) => received = e.highScore;
            get.Get("carol");
            play.Run("wait 1000");
            Assert.Equal(700ul, received);
            // Receiving the best also raises HighScore._highestScore to 700.
            Assert.Equal(700ul, HighScore._highestScore);
        }
    }
}
