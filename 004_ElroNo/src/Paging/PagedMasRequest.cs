using System.Reflection;
using ElroNo.Requests;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElroNo.Paging
{
    /// <summary>
    /// Request envelope that writes the page it asks for into the object its body's
    /// PagingConfiguration names, e.g. request.bonuses.page.
    /// </summary>
    internal class PagedMasRequest : BaseMasRequest
    {
        [JsonIgnore]
        public int Page { get; set; } = 1;

        [JsonIgnore]
        public PagingConfigurationAttribute Configuration => Request.GetType().GetCustomAttribute<PagingConfigurationAttribute>();

        public PagedMasRequest(MasRequestBody requestBody) : base(requestBody)
        {
        }

        public override string ToJson()
        {
            var json = JObject.Parse(base.ToJson());
            json[Configuration.Container][Configuration.Name]["page"] = Page;

            return json.ToString(Formatting.None);
        }
    }
}
