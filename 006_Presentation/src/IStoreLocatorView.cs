/*
 * Store locator view with base, error and spinner parts that shows stores.
 */
namespace Presentation
{
    public interface IStoreLocatorView : IBaseView, IErrorHandlingView, ILoadingView
    {
        void DisplayStores(StoreLocatorViewModel viewModel);
    }
}
