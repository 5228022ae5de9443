// Stand-in for Silverlight's WebClient and HttpUtility. As in Silverlight, a relative URI is
// resolved against the site the application was loaded from, and the Completed events are raised
// on the thread that made the call (its SynchronizationContext). The work is done by HttpClient.
using System.ComponentModel;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace System.Net
{
    public class DownloadStringCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal DownloadStringCompletedEventArgs(string result, Exception error, bool cancelled)
            : base(error, cancelled, null)
        {
            Result = result;
        }

        /// <summary>
        /// Result here simply returns the text, which is null after a failure or cancel;
        /// Silverlight's Result throws when Error is set or the call was cancelled, and
        /// UploadStringCompletedEventArgs below works the same way.
        /// </summary>
        public string Result { get; }
    }

    public delegate void DownloadStringCompletedEventHandler(object sender, DownloadStringCompletedEventArgs e);

    public class UploadStringCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal UploadStringCompletedEventArgs(string result, Exception error, bool cancelled)
            : base(error, cancelled, null)
        {
            Result = result;
        }

        public string Result { get; }
    }

    public delegate void UploadStringCompletedEventHandler(object sender, UploadStringCompletedEventArgs e);

    public class WebClient
    {
        static readonly HttpClient http = new HttpClient();

        CancellationTokenSource cancel;

        public event DownloadStringCompletedEventHandler DownloadStringCompleted;
        public event UploadStringCompletedEventHandler UploadStringCompleted;

        public void DownloadStringAsync(Uri address)
        {
            Send(address, HttpMethod.Get, null,
                (result, error, cancelled) => DownloadStringCompleted?.Invoke(this, new DownloadStringCompletedEventArgs(result, error, cancelled)));
        }

        public void UploadStringAsync(Uri address, string method, string data)
        {
            Send(address, new HttpMethod(method), data,
                (result, error, cancelled) => UploadStringCompleted?.Invoke(this, new UploadStringCompletedEventArgs(result, error, cancelled)));
        }

        public void CancelAsync()
        {
            cancel?.Cancel();
        }

        void Send(Uri address, HttpMethod method, string data, Action<string, Exception, bool> completed)
        {
            SynchronizationContext caller = SynchronizationContext.Current;
            CancellationToken token = (cancel = new CancellationTokenSource()).Token;
            Task.Run(async () =>
            {
                string result = null;
                Exception error = null;
                try
                {
                    var request = new HttpRequestMessage(method, new Uri(Application.Site, address));
                    if (data != null)
                    {
                        request.Content = new StringContent(data, Encoding.UTF8, "application/x-www-form-urlencoded");
                    }
                    using (HttpResponseMessage response = await http.SendAsync(request, token))
                    {
                        result = await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync(token);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
                bool cancelled = token.IsCancellationRequested;
                if (caller == null)
                {
                    completed(result, error, cancelled);
                }
                else
                {
                    caller.Post(_ => completed(result, error, cancelled), null);
                }
            });
        }
    }
}

namespace System.Windows.Browser
{
    public static class HttpUtility
    {
        public static string UrlEncode(string str)
        {
            return System.Net.WebUtility.UrlEncode(str);
        }
    }
}
