// Stand-in for the game's ranking server: RankingServer PORT [SALT] listens on 127.0.0.1:PORT
// until it is stopped. The salt is by default the one in the game's PostScore.
using System;
using System.Threading;

int port = int.Parse(args[0]);
new RankingServer.Ranking(port, args.Length > 1 ? args[1] : "RANKING_SALT_PLACEHOLDER").Start();
Console.WriteLine("ranking server on http://127.0.0.1:" + port + "/");
Thread.Sleep(Timeout.Infinite);
