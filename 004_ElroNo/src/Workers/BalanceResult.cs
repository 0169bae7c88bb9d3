/*
 * Session-carrying result that adds the returned balance, set only internally.
 */
using ElroNo.Responses;

namespace ElroNo.Workers
{
    public class BalanceResult : SessionResult
    {
        public Balance Balance { get; internal set; }
    }
}
