/*
 * Scan result view with base, error and spinner parts that shows a result.
 */
namespace Presentation
{
    public interface IScanResultView : IBaseView, IErrorHandlingView, ILoadingView
    {
        void DisplayScanResult(ScanResultViewModel adapterResult);
    }
}
