namespace ElroNo.Session
{
    /// <summary>
    /// Makes an in-memory session that starts without an id.
    /// </summary>
    internal class SessionFactory : ISessionFactory
    {
        public ISession MakeSession()
        {
            return new MasSession();
        }

        private class MasSession : ISession
        {
            public string SessionId { get; set; }
        }
    }
}
