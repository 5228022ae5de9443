/*
 * Fetches a user's high score over HTTP and reports the result through events. Get builds a
 * relative request from the script name and the escaped user id, then starts an asynchronous
 * download on the one shared WebClient. The completion handler, attached in the constructor,
 * parses the XML reply, stores the value in the shared HighScore data and raises HighScoreReceive.
 * It raises HighScoreError instead on cancellation, transport failure, parse failure, or a reply
 * without exactly one highscore element. Callers must subscribe to the events before calling Get.
 */
using System;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Boomerang.Common
{
    public class GetHighScoreErrorEventArgs : EventArgs
    {
        public string Error;
    }
    public class GetHighScoreSuccessEventArgs : EventArgs
    {
        public ulong highScore;
    }
    public class GetHighScoreResult
    {
        public ulong highScore;
    }
    public class GetHighScore
    {
        public delegate void HighScoreErrorHandler(object sender, GetHighScoreErrorEventArgs e);
        public delegate void HighScoreReceiveHandler(object sender, GetHighScoreSuccessEventArgs e);

        public event HighScoreErrorHandler HighScoreError;
        public event HighScoreReceiveHandler HighScoreReceive;

        /// <summary>
        /// One client serves every request, and WebClient refuses a second async call while one is
        /// running, so Get must not be called again until the completion handler has run.
        /// </summary>
        WebClient client = new WebClient();
        string cginame = "gethighscore.cgi";
        bool IsPosting;

        public GetHighScore()
        {
            client.DownloadStringCompleted += client_DownloadStringCompleted;
        }

        public void Get(string userid)
        {
            // EscapeDataString percent-encodes the id so that characters such as & or spaces
            // cannot break the query; for the id "a b" the request becomes
            // gethighscore.cgi?id=a%20b.
            string suffix = "?id=" + Uri.EscapeDataString(userid);
            // The Uri stays relative, so the client resolves the script path against its own base
            // rather than this code fixing a host.
            Uri uri = new Uri(cginame + suffix, UriKind.RelativeOrAbsolute);
            client.DownloadStringAsync(uri);
        }

        protected void OnError(string error)
        {
            // When nothing is subscribed the event is skipped, so an unobserved error is dropped
            // silently.
            if (HighScoreError != null)
            {
                HighScoreError(this, new GetHighScoreErrorEventArgs() { Error = error });
            }
        }
        protected void OnSuccess(ulong highScore)
        {
            if (HighScoreReceive != null)
            {
                HighScoreReceive(this, new GetHighScoreSuccessEventArgs() { highScore = highScore });
            }
        }

        void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            IsPosting = false;
            if (e.Cancelled)
            {
                OnError("canceled");
                return;
            }

            if (e.Error != null)
            {
                OnError(e.Error.ToString());
                return;
            }

            try
            {
                // The reply must be XML with highscore elements that carry a value attribute, for
                // example <highscore value="1200"/> gives 1200. The query is lazy, so ulong.Parse
                // runs only when ToList enumerates it, still inside this try. A missing or
                // non-numeric attribute therefore ends in the catch below.
                XDocument doc = XDocument.Parse(e.Result);
                var results =
                   from ranking_response in doc.Descendants("highscore")
                   select new GetHighScoreResult()
                   {
                       highScore = ulong.Parse((string)ranking_response.Attribute("value"))
                   };

                var list = results.ToList();

                // Zero highscore elements and several highscore elements are both rejected, so
                // only a single value updates the stored score.
                if (list.Count != 1)
                {
                    OnError("value = 1!!");
                }
                else
                {
                    // The shared value is written before subscribers are notified, so
                    // HighScoreReceive handlers that read it already see the new score.
                    Helper.Data.HighScore._highestScore = list[0].highScore;

                    OnSuccess(list[0].highScore);
                }

            }
            catch (Exception err)
            {
                // The raw reply text is appended to the exception text, so the message shows what
                // the server returned.
                OnError(err.ToString() + e.Result);
            }
        }
    }
}
