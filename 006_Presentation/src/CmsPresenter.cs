/*
 * Builds CMS page URLs from the current environment's CmsUri, which is read once when the
 * presenter is built.
 */
using Domain;

namespace Presentation
{
    public class CmsPresenter
    {
        public string CmsBaseUrl { get; private set; }

        public CmsPresenter(IUseCases useCases)
        {
            var appEnv = useCases.GetCurrentEnvironment();

            CmsBaseUrl = appEnv.CmsUri;
        }

        public string GetCmsUrl(string path)
        {
            // This is plain concatenation with no separator added, so the path must carry any
            // slash it needs.
            return CmsBaseUrl + path;
        }
    }
}
