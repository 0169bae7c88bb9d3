/*
 * QR view that shows the total cost and an encoded QR string.
 */
namespace Presentation
{
    public interface IQRGenerationView
    {
        void SetTotalCost(string total);

        void DisplayQR(string encodedQR);
    }
}
