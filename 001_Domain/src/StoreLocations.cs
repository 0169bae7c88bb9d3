/*
 * A store list with its update time; Stores starts as an empty list rather than null.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    public class StoreLocations
    {
        public DateTime DateTimeUpdated { get; set; }

        public List<StoreLocation> Stores { get; set; } = new List<StoreLocation>();
    }
}
