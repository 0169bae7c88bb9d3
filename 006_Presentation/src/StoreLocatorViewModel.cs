/*
 * Holds the last-updated header and the store rows; Stores starts as an empty list.
 */
using System.Collections.Generic;

namespace Presentation
{
    public class StoreLocatorViewModel
    {
        public string DateLastUpdated {get; set; }
        public List<StoreLocationViewModel> Stores { get; set; } = new List<StoreLocationViewModel>();
    }
}
