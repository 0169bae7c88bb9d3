/*
 * Returns a random integer between the given min and max bounds.
 */
namespace Domain
{
    public interface IRandomNumber
    {
        int NextNumber(int min, int max);
    }
}
