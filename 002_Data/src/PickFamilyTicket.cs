/*
 * Pick ticket fields: an extras count and a board list that only this class and its subclasses can
 * replace.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Data
{
    public class PickFamilyTicket : BaseTicket
    {
        [JsonProperty("nXt", Order = 6)]
        public int NumberOfExtraPlayed { get; set; }

        [JsonProperty("bds", Order = 7)]
        public List<SingleMatrix> Boards { get; protected set; } = new List<SingleMatrix>();
    }
}
