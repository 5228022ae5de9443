/*
 * Keeps the best score in a static field and stores it as one line of text in the application's
 * isolated storage. WriteOutHighScore saves the current _highestScore and replaces any earlier
 * file. ReadHighScore loads the value back, falls back to a DefaultValue of 50 when the file is
 * missing, empty or unreadable, and returns the result. Both methods swallow their exceptions, so
 * neither throws to the caller.
 */
using System.IO;
using System.IO.IsolatedStorage;

namespace Boomerang.Helper.Data
{
    public class HighScore
    {
        private const ulong DefaultValue = 50;
        public static readonly string _fileName = "boomerang_highscore.txt";

        public static ulong _highestScore;

        public static void WriteOutHighScore()
        {
            try
            {
                using (IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // FileMode.Create truncates an existing file, so the file holds only the
                    // latest value.
                    using (var steam = new IsolatedStorageFileStream(_fileName, FileMode.Create, isolatedStore))
                    {
                        using (var writer = new StreamWriter(steam))
                        {
                            // ToString writes plain digits, such as 1200 as "1200", which
                            // ulong.Parse reads back.
                            writer.WriteLine(_highestScore.ToString());
                        }
                    }

                }

            }
            catch
            {
                //ファイルの保存に失敗したけど、気にしないで生きていく。
            }
        }

        public static ulong ReadHighScore()
        {
            try
            {
                using (IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    using (var steam = new IsolatedStorageFileStream(_fileName, FileMode.Open, isolatedStore))
                    {
                        using (var reader = new StreamReader(steam))
                        {
                            var value = reader.ReadLine();
                            if (value != null)
                            {
                                // Parsed as the ulong that WriteOutHighScore wrote.
                                _highestScore = ulong.Parse(value);
                            }
                            else
                            {
                                _highestScore = DefaultValue;
                            }
                        }
                    }

                }

            }
            catch
            {
                // Reached on any exception, including a missing file under FileMode.Open or text
                // that ulong.Parse rejects.
                _highestScore = DefaultValue;
                //ファイルの読み込みに失敗したけど、気にしないで生きていく。
            }

            return _highestScore;
        }

    }
}
