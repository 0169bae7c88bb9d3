/*
 * Creates a new session holder; SessionFactory's starts without an id.
 */
namespace ElroNo.Session
{
    public interface ISessionFactory
    {
        ISession MakeSession();
    }
}
