/*
 * QR generation presenter: fetches the QR, saves it under a name with a success flag, sets the
 * total cost, and logs save and home taps.
 */
namespace Presentation
{
    public interface IQRGenerationPresenter
    {
        void FetchGeneratedQR();

        bool SaveCurrentQRWithName(string name);

        void LogTapSaveImage();

        void LogConfirmSave();

        void LogTapHomeWithoutSave();

        void LogConfirmHomeWithoutSave();

        void LogHomeWithSave();

        void LogBuilderWithSave();

        void SetTotalCost();
    }
}
