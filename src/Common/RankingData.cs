/*
 * Holds one ranking entry: an integer rank, plus score and name as text behind properties, and
 * public date and host fields.
 */
namespace Boomerang.Common
{
    public class RankingData
    {
        private int rank;
        /// <summary>
        /// Score is stored as a string here, unlike Helper.Data.Score, which holds a ulong.
        /// </summary>
        private string score;
        private string name;

        public string date;
        public string host;

        public RankingData()
        {
        }

        public int Rank
        {
            get { return this.rank; }
            set { this.rank = value; }
        }

        public string Score
        {
            get { return this.score; }
            set { this.score = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }
}
