/*
 * Data for a labelled picker control in a given colour; the option texts and option values start
 * empty instead of null.
 */
using Domain;
using System.Collections.Generic;

namespace Presentation
{
    public class PickerComponentViewModel
    {
        public string LabelName { get; set; }
        public string[] PickerOptions { get; set; } = new string[] { };
        public List<int> PickerOptionValues { get; set; } = new List<int>();
        public string Colour { get; set; }
    }
}
