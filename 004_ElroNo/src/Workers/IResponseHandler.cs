namespace ElroNo.Workers
{
    /// <summary>
    /// Copies what a successful reply carries into the result.
    /// </summary>
    public interface IResponseHandler<TResponse, TResult>
    {
        void ProcessResponse(TResponse response, TResult result);
    }
}
