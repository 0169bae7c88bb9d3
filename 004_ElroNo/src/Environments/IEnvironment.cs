namespace ElroNo.Environments
{
    /// <summary>
    /// Where the account service lives and which API type and version requests default to.
    /// </summary>
    public interface IEnvironment
    {
        string MasUri { get; }
        string ApiType { get; }
        string ApiVersion { get; }
    }
}
