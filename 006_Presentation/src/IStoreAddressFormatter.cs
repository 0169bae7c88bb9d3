/*
 * Formats a StoreLocation as a short or a long address.
 */
using Domain;

namespace Presentation
{
    public interface IStoreAddressFormatter
    {
        string FormatShortAddress(StoreLocation storeLocation);
        string FormatLongAddress(StoreLocation storeLocation);
    }
}
