/*
 * Converts the raw winning numbers network response into a WinningNumbersResponse.
 */
namespace Data
{
    public interface IWinningNumbersNetworkAdapter
    {
        WinningNumbersResponse Convert(WinningNumbersNetworkResponse response);
    }
}
