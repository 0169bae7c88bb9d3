using System.Threading.Tasks;
using ElroNo.Requests;
using ElroNo.Workers;

namespace ElroNo.Paging
{
    /// <summary>
    /// Sends a paged request page after page into one result, so the handler sees every page; it
    /// stops after the last page or at the first page that fails.
    /// </summary>
    internal class PagedWorker<TPagedResult, TPagedResponse> : BaseWorker<TPagedResult, TPagedResponse> where TPagedResult : PagedResult, new()
    {
        public PagedWorker(IMasConnection connection, IRequestFactory requestFactory) : base(connection, requestFactory)
        {
        }

        public override async Task<TPagedResult> Send(IMasRequest request, IResponseHandler<TPagedResponse, TPagedResult> handler)
        {
            var pagedRequest = (PagedMasRequest)request;
            var result = new TPagedResult();

            do
            {
                pagedRequest.Page = result.Page + 1;
                var reply = await Send(request, handler, result);
                if (!result.Success)
                {
                    break;
                }

                var paging = reply["response"]["body"][pagedRequest.Configuration.Name];
                result.Page = (int)paging["page"];
                result.TotalPages = (int)paging["totalPages"];
            }
            while (result.Page < result.TotalPages);

            return result;
        }
    }
}
