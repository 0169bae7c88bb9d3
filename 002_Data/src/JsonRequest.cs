/*
 * The base class for request bodies. ToString serializes the concrete subclass's public properties
 * to JSON, and ToHttpContent wraps that JSON as UTF-8 application/json content.
 */
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;

namespace Data
{
    public abstract class JsonRequest
    {
        public HttpContent ToHttpContent()
        {
            return new StringContent(this.ToString(), Encoding.UTF8, "application/json");
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
