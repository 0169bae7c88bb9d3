/*
 * Describes one retail store with its address, coordinates and distance, and gives it value
 * equality over all eight properties, so equal stores collapse in hash-based collections.
 */
using System;

namespace Domain
{
    public class StoreLocation
    {
        public string RetailerName { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string PostalCode { get; set; }

        public string Province { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Distance { get; set; }

        public override bool Equals(object obj)
        { 
            // The as cast yields null for null or any non-StoreLocation, which makes Equals return
            // false; subclass instances still compare.
            var objAsStore = obj as StoreLocation;
            // Doubles are compared exactly and Distance is included, so the same store at
            // distances 1.2 and 1.3 is not equal.
            return objAsStore != null
                   && RetailerName == objAsStore.RetailerName 
                   && Latitude == objAsStore.Latitude 
                   && Street == objAsStore.Street 
                   && City == objAsStore.City 
                   && Province == objAsStore.Province 
                   && PostalCode == objAsStore.PostalCode 
                   && Distance == objAsStore.Distance 
                   && Longitude == objAsStore.Longitude;
        }

        /// <summary>
        /// The hash comes from the same fields as Equals, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(RetailerName, Street, City, PostalCode, Province, Latitude, Longitude, Distance);
        }
       
    }
}
