/*
 * Sends a player name and score to a server script by HTTP POST and turns the asynchronous reply
 * into one of two callbacks. Post signs the pair with an SHA-1 hash and starts the upload on one
 * shared WebClient. When the upload finishes, client_UploadStringCompleted reads the XML reply and
 * calls OnError or OnSuccess, which invoke the RankingError or RankingReceive delegates.
 * Subscribers must be attached before the reply arrives.
 */
using System;
using System.Net;
using System.Text;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Linq;

namespace Boomerang.Common
{
    /// <summary>スコアを送信するクラス</summary>
    /// <remarks>
    /// 処理の流れ
    /// １．コンストラクタにてWebClientのイベントハンドラを指定します。
    /// ２．ゲームを初期化するときやpostボタン等が押された時にPost等送信に関わるメソッドを呼び出します
    /// ３．イベントrankingReceiveもしくはRankingErrorのメソッドが実行されます。
    /// </remarks>
    public class PostScore
    {
        private bool IsPosting;

        /// <summary>
        /// The hash covers "id:score:" plus a fixed suffix, so it depends on both values. A null id
        /// or score becomes empty text both in the hashed string and in the encoded form fields.
        /// The single WebClient does not accept a second upload while one is still running.
        /// </summary>
        public void Post(string id, string score)
        {
            string src = id + ":" + score + ":" + "RANKING_SALT_PLACEHOLDER";
            string hash = GetSHA1Hash(src);
            string path = string.Format("name={0}&score={1}&hoge={2}", HttpUtility.UrlEncode(id ?? ""), HttpUtility.UrlEncode(score ?? ""), hash);
            client.UploadStringAsync(new Uri(cginame,UriKind.Relative), "POST", path);           
        }

       

        /// <summary>受信をキャンセルする</summary>
        public void Cancel()
        {
            // If an upload is running, its completion then reports Cancelled, which reaches
            // subscribers as the error "canceled".
            client.CancelAsync();
        }

        public delegate void RankingErrorHandler(object sender, PostScoreErrorEventArgs e);

        public delegate void RankingReceiveHandler(object sender, PostScoreSuccessEventArgs e);

        /// <summary>
        /// These are plain delegate fields rather than events, so outside code can also replace or
        /// invoke them; FormPostingHighScore attaches to them with +=.
        /// </summary>
        public RankingErrorHandler RankingError;

        public RankingReceiveHandler RankingReceive;

        private string id;

        private WebClient client = new WebClient();

        public PostScore()
        {
            client.UploadStringCompleted += client_UploadStringCompleted;
        }

        /// <summary>
        /// A cancelled or failed request ends at OnError. Otherwise the reply must be XML, and only
        /// the first result element's value attribute counts: "1" is an error, and any other value,
        /// including a missing attribute, is success. With no result element, index 0 throws; like
        /// a parse failure, this is reported as the exception text followed by the raw reply.
        /// </summary>
        private void client_UploadStringCompleted(object sender
        ,UploadStringCompletedEventArgs e)
        {
            IsPosting = false;
            if (e.Cancelled )
            {
                OnError("canceled");
                return;
            }

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.ToString());
                OnError(e.Error.ToString());
                return;
            }
            try{
                XDocument xdocument = XDocument.Parse(e.Result);
                IEnumerable<Result> descendants =
                from ranking_response in xdocument.Descendants("result")
                select new Result()
                {
                    resultcode = (string)ranking_response.Attribute("value"),
                };

                var descendants2 = descendants.ToList();
                if (descendants2[0].resultcode == "1")
                {
                    OnError("value = 1!!");
                }
                else
                {
                    OnSuccess();
                }
            }catch(Exception error)
            {
                OnError(error.ToString()+e.Result);
            }
        }
        /// <summary>
        /// Change this before calling Post; the default is "ranking.cgi".
        /// </summary>
        public string CgiName
        {
            get { return cginame; }
            set { cginame = value; }
        }
        private string cginame = "ranking.cgi";

        protected void OnError(string error)
        {
            if (RankingError != null)
            {
                RankingError(this, new PostScoreErrorEventArgs { Error = error });
            }
        }
        protected void OnSuccess()
        {
            if (RankingReceive != null)
            {
                RankingReceive(this, new PostScoreSuccessEventArgs());
            }   
        }


        /// <summary>
        /// HASHを得る
        /// </summary>
        public static string GetSHA1Hash(string val)
        {
            System.Text.Encoding enc = System.Text.Encoding.UTF8;
            byte[] data_sut = enc.GetBytes(val);
            System.Security.Cryptography.HashAlgorithm hashData = new System.Security.Cryptography.SHA1Managed();
            byte[] hash = hashData.ComputeHash(data_sut);
            return BitConverter.ToString(hash).Replace("-","").ToUpper();
        }
    }
}
