/*
 * Holds the value attribute of a result element parsed from the ranking server's reply.
 */
namespace Boomerang.Common
{
    public class Result
    {
        public string resultcode;
    }
}
