namespace ElroNo.Workers
{
    /// <summary>
    /// Result of a call that can return a session; Mas keeps a non-empty one as its own.
    /// </summary>
    public class SessionResult : BaseResult
    {
        public string Session { get; internal set; }
    }
}
