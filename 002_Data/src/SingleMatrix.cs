/*
 * One board: its picks, empty by default, and a quick-pick string that defaults to "f"; subclass
 * fields are ordered around pks and qp.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Data
{
    public class SingleMatrix
    {
        const string falseString = "f";

        [JsonProperty("pks", Order = 20)]
        public List<int> Picks { get; set; } = new List<int>();

        [JsonProperty("qp", Order = 21)]
        public string IsQuickPick { get; set; } = falseString;
    }
}
