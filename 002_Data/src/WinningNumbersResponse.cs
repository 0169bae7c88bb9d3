/*
 * JSON shapes of one draw result as the gateway sends it, which WinningNumbersRepositoryAdapter
 * reads into domain winning numbers. Main and sub-draw numbers arrive as strings, while EXTRA
 * numbers and the bonus are integers. Each part of a draw carries its own prize list in the same
 * PrizeItem shape.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Data
{
    /// <summary>
    /// One draw's results as the gateway sends them: the main draw with its prize breakdown, and
    /// the EXTRA, sub-draw and bonus draw when the game has them (null otherwise).
    /// </summary>
    public class WinningNumbersResponse
    {
        [JsonProperty("gameName")]
        public string GameName { get; set; }

        /// <summary>
        /// The adapter parses this with DateTime.Parse and the invariant culture, so it must be in
        /// a form that parser can read.
        /// </summary>
        [JsonProperty("drawDate")]
        public string DrawDate { get; set; }

        [JsonProperty("drawNumber")]
        public int DrawNumber { get; set; }

        [JsonProperty("numbers")]
        public List<string> Numbers { get; set; }

        /// <summary>
        /// An int, so a missing bonus deserializes as 0.
        /// </summary>
        [JsonProperty("bonus")]
        public int Bonus { get; set; }

        [JsonProperty("prizes")]
        public List<PrizeItem> Prizes { get; set; }

        [JsonProperty("extra")]
        public ExtraDrawItem Extra { get; set; }

        [JsonProperty("subDraw")]
        public SubDrawItem SubDraw { get; set; }

        [JsonProperty("bonusDraw")]
        public SubDrawItem BonusDraw { get; set; }
    }

    public class PrizeItem
    {
        /// <summary>
        /// Copied to Prize.Order; the adapter keeps the list's order and does not sort by this
        /// value.
        /// </summary>
        [JsonProperty("order")]
        public int Order { get; set; }

        [JsonProperty("category")]
        public string Category { get; set; }

        /// <summary>
        /// A number such as "1000000.00", or a text such as "FREE PLAY".
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }

        /// <summary>
        /// Total winners in the category; each entry in Locations carries its own count.
        /// </summary>
        [JsonProperty("winners")]
        public int Winners { get; set; }

        [JsonProperty("locations")]
        public List<WinnersLocationItem> Locations { get; set; }
    }

    /// <summary>
    /// One place where a prize had winners; the adapter turns missing locations into an empty list.
    /// </summary>
    public class WinnersLocationItem
    {
        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("winners")]
        public int Winners { get; set; }
    }

    public class ExtraDrawItem
    {
        [JsonProperty("numbers")]
        public List<int> Numbers { get; set; }

        [JsonProperty("prizes")]
        public List<PrizeItem> Prizes { get; set; }
    }

    public class SubDrawItem
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("caption")]
        public string Caption { get; set; }

        [JsonProperty("draws")]
        public List<SubPrizeDrawItem> Draws { get; set; }
    }

    public class SubPrizeDrawItem
    {
        [JsonProperty("numbers")]
        public List<string> Numbers { get; set; }

        [JsonProperty("prizes")]
        public List<PrizeItem> Prizes { get; set; }
    }
}
