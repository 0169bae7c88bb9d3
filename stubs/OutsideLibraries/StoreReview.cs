// Stand-in for the Plugin.StoreReview library (the app-store review prompt), written from the
// project's calls only. It records each request and prompts nobody.
using System.Threading;
using System.Threading.Tasks;
using Plugin.StoreReview.Abstractions;

namespace Plugin.StoreReview.Abstractions
{
    public interface IStoreReview
    {
        Task RequestReview(bool testMode);
    }
}

namespace Plugin.StoreReview
{
    public static class CrossStoreReview
    {
        public static IStoreReview Current { get; } = new RecordingStoreReview();
    }

    public class RecordingStoreReview : IStoreReview
    {
        int requestCount;

        /// <summary>How many reviews were asked for since the process started.</summary>
        public int RequestCount => requestCount;

        public Task RequestReview(bool testMode)
        {
            Interlocked.Increment(ref requestCount);
            return Task.CompletedTask;
        }
    }
}
