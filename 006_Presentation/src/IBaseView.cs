namespace Presentation
{
    /// <summary>
    /// A view that shows errors and a spinner.
    /// </summary>
    public interface IBaseView : IErrorHandlingView, ILoadingView
    {
    }
}
