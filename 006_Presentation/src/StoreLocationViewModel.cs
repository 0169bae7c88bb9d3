/*
 * Holds one store row for display, with value equality over all seven properties.
 */
using System;

namespace Presentation
{
    public class StoreLocationViewModel
    {
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public string Distance { get; set; }
        public string ShortAddress { get; set; }
        public string RetailerName { get; set; }
        public string Street { get; set; }
        public string LongAddress { get; set; }

        public override bool Equals(object obj)
        {
            // Null or any object that is not a store row compares unequal.
            StoreLocationViewModel storeModel = obj as StoreLocationViewModel;
            if (storeModel == null)
            {
                return false;
            }
            // Coordinates are compared as exact doubles, and all strings are compared by value.
            return Longitude == storeModel.Longitude &&
                   Latitude == storeModel.Latitude &&
                   Distance == storeModel.Distance &&
                   RetailerName == storeModel.RetailerName &&
                   Street == storeModel.Street &&
                   ShortAddress == storeModel.ShortAddress &&
                   LongAddress == storeModel.LongAddress;
        }

        public override int GetHashCode()
        {
            // The hash code comes from the fields that Equals compares, so equal instances hash alike.
            return HashCode.Combine(Longitude, Latitude, Distance, RetailerName, Street, ShortAddress, LongAddress);
        }
    }
}
