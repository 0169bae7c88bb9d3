namespace ElroNo.Requests
{
    /// <summary>
    /// A request body that carries a session id.
    /// </summary>
    public interface ISessionRequest
    {
        string Session { get; set; }
    }
}
