/*
 * Keno view errors: no results found, or a generic failure.
 */
namespace Presentation
{
    public interface IKenoView 
    {
        void DisplayKenoNoResultsError();
        void DisplayKenoGenericError();
    }
}
