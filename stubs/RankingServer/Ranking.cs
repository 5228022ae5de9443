// Stand-in for the game's ranking server, on 127.0.0.1. POST ranking.cgi (name, score, hoge)
// keeps the best score for that name when hoge is the SHA-1 of name:score:salt, and answers
// <result value="0"/>, else <result value="1"/>. GET gethighscore.cgi?id=NAME answers
// <highscore value="N"/> with that name's best, 0 for a name it does not know.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace RankingServer
{
    public class Ranking
    {
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, ulong> best = new Dictionary<string, ulong>();
        readonly string salt;

        public Ranking(int port, string salt)
        {
            this.salt = salt;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    Answer(await listener.GetContextAsync());
                }
            });
        }

        void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string page = request.Url.Segments[request.Url.Segments.Length - 1];
            string reply = "";
            if (page == "ranking.cgi" && request.HttpMethod == "POST")
            {
                string body = new StreamReader(request.InputStream).ReadToEnd();
                var form = HttpUtility.ParseQueryString(body);
                string name = form["name"] ?? "";
                string hash = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(name + ":" + form["score"] + ":" + salt)));
                ulong score;
                bool accepted = ulong.TryParse(form["score"], out score) && form["hoge"] == hash;
                if (accepted)
                {
                    best[name] = Math.Max(score, best.GetValueOrDefault(name));
                }
                reply = "<result value=\"" + (accepted ? 0 : 1) + "\"/>";
            }
            else if (page == "gethighscore.cgi")
            {
                reply = "<highscore value=\"" + best.GetValueOrDefault(request.QueryString["id"] ?? "") + "\"/>";
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/xml";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
