/*
 * Parses environment JSON into IEnvironment, serializes it back, and lists the known environments
 * plus a default.
 */
using System.Collections.Generic;

namespace Data
{
    public interface IEnvironmentProvider
    {
        IEnvironment GetEnvironmentFor(string json);
        IEnvironment Default();
        string GetJsonFor(IEnvironment environment);
        List<IEnvironment> GetEnvironments();
    }
}
