/*
 * Holds per-request settings outside the JSON payload: a timeout that notifies subscribers when it
 * changes, and a mutable header map.
 */
using System.Collections.Generic;

namespace ElroNo.Requests
{
    public class RequestContext
    {
        private int _timeout;

        public delegate void TimeoutChangedDelegate(int timeout);

        public event TimeoutChangedDelegate TimeoutChanged;

        public int Timeout
        {
            get { return _timeout; }
            set
            {
                // Setting the same value raises no event, so assigning 0 to a fresh context is
                // silent.
                if (_timeout == value) return;
                _timeout = value;
                TimeoutChanged?.Invoke(_timeout);
            }
        }

        public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();
    }
}
