/*
 * Converts between IEnvironment and the domain AppEnvironment, in both directions.
 */
using Domain;

namespace Data
{
    public interface IEnvironmentRepositoryAdapter
    {
        AppEnvironment Convert(IEnvironment environment);
        IEnvironment Convert(AppEnvironment environment);
    }
}
