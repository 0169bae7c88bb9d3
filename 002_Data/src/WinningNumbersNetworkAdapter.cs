namespace Data
{
    /// <summary>
    /// Unwraps the draw from the gateway's wrapper.
    /// </summary>
    public class WinningNumbersNetworkAdapter : IWinningNumbersNetworkAdapter
    {
        public WinningNumbersResponse Convert(WinningNumbersNetworkResponse response)
        {
            return response.WinningNumbers;
        }
    }
}
