/*
 * A mutable holder for the id of the current session.
 */
namespace ElroNo.Session
{
    public interface ISession
    {
        string SessionId { get; set; }
    }
}
