namespace ElroNo.Requests
{
    /// <summary>
    /// Defaults the request factory fills into every populated request.
    /// </summary>
    interface IRequestFactorySettings
    {
        string ApiType { get; }
        string ApiVersion { get; }
        string MCloudID { get; }
        AppState AppState { get; }
    }
}
