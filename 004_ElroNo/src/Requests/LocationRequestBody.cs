/*
 * Builds a "location" body that carries a coordinate pair as xPosition and yPosition.
 */
using Newtonsoft.Json;

namespace ElroNo.Requests
{
    class LocationRequestBody : MasRequestBody
    {
        public Location location { get; set; }
        public LocationRequestBody(double Latitude, double Longitude) : base()
        {
            this.Method = "location";
            // Longitude goes to xPosition and latitude to yPosition, so (51.5, -0.1) sends
            // xPosition -0.1 and yPosition 51.5.
            location = new Location
            {
                XPosition = Longitude,
                YPosition = Latitude
            };
        }
        internal class Location
        {
            [JsonProperty("xPosition")]
            public double XPosition { get; set; }
            [JsonProperty("yPosition")]
            public double YPosition { get; set; }
        }
    }
}
