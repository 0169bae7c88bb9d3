/*
 * Makes an IMasConnection for a given endpoint address string.
 */
namespace ElroNo
{
    public interface IMasConnectionFactory
    {
        IMasConnection CreateConnection(string uri);
    }
}
