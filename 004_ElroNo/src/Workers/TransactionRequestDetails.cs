namespace ElroNo.Workers
{
    /// <summary>
    /// Which transactions to ask for: a page of PageSize transactions, optionally only one type.
    /// </summary>
    public class TransactionRequestDetails
    {
        public string Id { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
        public string TransactionType { get; set; }
    }
}
