/*
 * A saved ticket exposes only its name, which the removal calls take.
 */
namespace Domain
{
    public interface ISavedTicket
    {
        string Name { get; }
    }
}
