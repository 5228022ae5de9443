// Stand-in for the browser plug-in: runs the game and reads typed commands, one a line, until
// the input ends. --site URL says where the application was loaded from.
using System;

int site = Array.IndexOf(args, "--site");
var host = new SilverlightHost.Host(site >= 0 ? new Uri(args[site + 1]) : null);
string line;
while ((line = Console.ReadLine()) != null)
{
    host.Run(line);
}
