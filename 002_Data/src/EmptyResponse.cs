/*
 * A type with no members, used as the target for calls whose response body is never read.
 */
namespace Data
{
    public class EmptyResponse
    {
    }
}
