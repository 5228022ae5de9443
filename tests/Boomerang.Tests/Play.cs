using System;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Text.RegularExpressions;
using System.Windows;
using Boomerang.Data;
using Boomerang.Helper.Data;
using SilverlightHost;
using Xunit;

// The game, the stand-in runtime and the isolated store are one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Boomerang.Tests
{
    /// <summary>
    /// The game started in the host as a user starts it, driven by the host's typed commands.
    /// </summary>
    class Play
    {
        readonly Host host;

        public Play(Uri site = null)
        {
            host = new Host(site);
        }

        public static void EmptyStore()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(HighScore._fileName))
                {
                    store.DeleteFile(HighScore._fileName);
                }
            }
        }

        /// <summary>Runs the commands and gives what they printed.</summary>
        public string Run(params string[] commands)
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                foreach (string command in commands)
                {
                    host.Run(command);
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>The heroine's model position, read off the screen (her 64×64 sprite is centred on it).</summary>
        public Point Heroine()
        {
            Match at = Regex.Match(Run("show"), @"Heroine at \((\S+), (\S+)\)");
            return new Point(double.Parse(at.Groups[1].Value, CultureInfo.InvariantCulture) + 32, double.Parse(at.Groups[2].Value, CultureInfo.InvariantCulture) + 32);
        }

        /// <summary>Start, land, turn right and throw at the first Black thief (500).</summary>
        public void ThrowAtTheFirstThief()
        {
            Run("click StartButton", "frames 70", "key down Right", "frames 2", "key up Right",
                "key down Space", "frames 1", "key up Space", "frames 40");
        }

        /// <summary>
        /// The throw above; the next thief then reaches her, and 60 frames later the GameOver
        /// screen is shown.
        /// </summary>
        public string ScoreOneKillAndDie()
        {
            ThrowAtTheFirstThief();
            return Run("frames 30", "frames 61", "show");
        }

        /// <summary>Runs the action with TargetTable.data set to the rows given.</summary>
        public static void WithTargets(AppearData[] rows, Action action)
        {
            AppearData[] table = TargetTable.data;
            TargetTable.data = rows;
            try
            {
                action();
            }
            finally
            {
                TargetTable.data = table;
            }
        }
    }
}
