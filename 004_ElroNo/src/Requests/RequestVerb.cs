namespace ElroNo.Requests.RequestVerbs
{
    /// <summary>
    /// The HTTP verb of a request; the connection posts every request.
    /// </summary>
    public enum RequestVerb
    {
        POST
    }
}
