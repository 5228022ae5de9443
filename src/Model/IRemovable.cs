/*
 * Contract for objects that can be told to remove themselves, as Thief is.
 */
namespace Boomerang.Model
{
    public interface IRemovable
    {
        void Remove();
    }
}
