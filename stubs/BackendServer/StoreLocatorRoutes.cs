// Stand-in backend: the store locator. The stores of data/stores.json nearest the given point,
// nearest first, each with its great-circle distance in kilometres.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class StoreLocatorRoutes : IRoutes
    {
        const int MaxStores = 5;
        const double EarthRadiusKm = 6371;

        StubServer server;

        public void Register(StubServer server)
        {
            this.server = server;
            server.Map("GET", "storelocator", NearestStores);
        }

        StubResponse NearestStores(StubRequest request)
        {
            if (!double.TryParse(request.Query["longitude"], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude) ||
                !double.TryParse(request.Query["latitude"], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude))
            {
                return StubResponse.Json(new { error = "longitude and latitude are required" }, 400);
            }

            var stores = server.ReadData("stores.json")
                .Select(store =>
                {
                    var located = (JObject)store.DeepClone();
                    located["distance"] = Math.Round(DistanceKm(latitude, longitude, (double)store["latitude"], (double)store["longitude"]), 3);
                    return located;
                })
                .OrderBy(store => (double)store["distance"])
                .Take(MaxStores);

            return StubResponse.Json(new JObject { ["stores"] = new JArray(stores) });
        }

        static double DistanceKm(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double Radians(double degrees) => degrees * Math.PI / 180;
            var dLatitude = Radians(latitude2 - latitude1);
            var dLongitude = Radians(longitude2 - longitude1);
            var a = Math.Pow(Math.Sin(dLatitude / 2), 2) +
                    Math.Cos(Radians(latitude1)) * Math.Cos(Radians(latitude2)) * Math.Pow(Math.Sin(dLongitude / 2), 2);
            return 2 * EarthRadiusKm * Math.Asin(Math.Sqrt(a));
        }
    }
}
