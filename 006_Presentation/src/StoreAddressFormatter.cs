/*
 * Builds short and long address text from a store location, putting the retailer name in front
 * when it is not blank. For example, street "1 Main St" and city "Town" give "1 Main St, Town" as
 * the short form.
 */
using Domain;

namespace Presentation
{
    public class StoreAddressFormatter : IStoreAddressFormatter
    {
        public string FormatShortAddress(StoreLocation storeLocation)
        {
            var street = storeLocation.Street;
            var city = storeLocation.City;
            var retailerName = storeLocation.RetailerName;

            var shortAddress = $"{street}, {city}";

            // A null, empty or all-whitespace retailer name leaves the address without a name
            // prefix.
            return string.IsNullOrWhiteSpace(retailerName) ? shortAddress : $"{retailerName}, {shortAddress}";
        }

        public string FormatLongAddress(StoreLocation storeLocation)
        {
            var street = storeLocation.Street;
            var city = storeLocation.City;
            var postalCode = storeLocation.PostalCode;
            var retailerName = storeLocation.RetailerName;

            // The long form puts street, city and postal code on separate lines, with a comma
            // ending each line but the last.
            var longAddress = $"{street},\n{city},\n{postalCode}";
            return string.IsNullOrWhiteSpace(retailerName) ? longAddress : $"{retailerName},\n{longAddress}";
        }
    }
}
