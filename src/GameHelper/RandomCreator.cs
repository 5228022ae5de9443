/*
 * Holds one shared System.Random instance in a public static field.
 */
namespace GameHelper
{
    public class RandomCreator
    {
        public static System.Random randomInstance = new System.Random();
    }
}
