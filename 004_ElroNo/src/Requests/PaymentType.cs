namespace ElroNo.Requests
{
    /// <summary>
    /// Direction of a payment; sent as "D" for a deposit and "W" for a withdrawal.
    /// </summary>
    public enum PaymentType
    {
        DEPOSIT,
        WITHDRAWAL
    }
}
