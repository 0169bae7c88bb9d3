/*
 * JSON shapes of the store locator reply: a list under "stores", where each entry is an address
 * with coordinates and a distance.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Data
{
    public class StoreLocatorResponse
    {
        /// <summary>
        /// Nearest first, as the server sends them.
        /// </summary>
        [JsonProperty("stores")]
        public List<StoreItem> Stores { get; set; }
    }

    /// <summary>
    /// One store as sent; the adapter copies every field unchanged into a StoreLocation.
    /// </summary>
    public class StoreItem
    {
        [JsonProperty("retailerName")]
        public string RetailerName { get; set; }

        [JsonProperty("street")]
        public string Street { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("postalCode")]
        public string PostalCode { get; set; }

        [JsonProperty("province")]
        public string Province { get; set; }

        /// <summary>
        /// Latitude and longitude arrive as JSON numbers, although the request sends the point as
        /// text.
        /// </summary>
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        /// <summary>
        /// Kilometres from the point that was asked about.
        /// </summary>
        [JsonProperty("distance")]
        public double Distance { get; set; }
    }
}
