using ElroNo.Workers;

namespace ElroNo.Paging
{
    /// <summary>
    /// Result gathered over every page; Page is the last page read and TotalPages what the reply
    /// reported.
    /// </summary>
    public class PagedResult : SessionResult
    {
        public int Page { get; internal set; }
        public int TotalPages { get; internal set; }
    }
}
