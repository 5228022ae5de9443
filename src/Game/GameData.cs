/*
 * Keeps one process-wide GameData, created at type initialization, that holds the score, the
 * game-over reason and the ClickBoost value.
 */
using Boomerang.Helper.Data;
using Boomerang.Model.Characters;
namespace Boomerang.Game
{
    public class GameData
    {
        private static GameData instance = new GameData();
        public ReasonGameOver reasonGameOver;
        public Score score = new Score();
        public int ClickBoost = 0;
        public static GameData Instance
        {
            get { return instance; }
        }
    }
}
