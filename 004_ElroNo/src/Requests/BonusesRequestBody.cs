/*
 * Builds the body of a "bonuses" call: a logged-in body with a nested bonuses object holding an
 * optional page size and a filter. The Filter and PageSize shortcuts write through to that nested
 * object, creating it first if it has been set to null.
 */
using ElroNo.Paging;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;

namespace ElroNo.Requests
{
    [PagingConfiguration("bonuses", "request")]
    public class BonusesRequestBody : LoggedInRequestBody
    {
        [JsonIgnore]
        public BonusesFilter Filter
        {
            get { return Bonuses.Filter; }
            set
            {
                Bonuses = Bonuses ?? new BonusesData();  
                Bonuses.Filter = value;
            }
        }

        [JsonIgnore]
        public int PageSize
        {
            get { return Bonuses.PageSize; }
            set
            {
                Bonuses = Bonuses ?? new BonusesData();  
                Bonuses.PageSize = value;
            }
        }
        [JsonProperty("bonuses")]
        public BonusesData Bonuses { get; set; }

        public BonusesRequestBody(string session) : base(session)
        {
            Method = "bonuses";
            Bonuses = new BonusesData();
        }

        public class BonusesData
        {
            [JsonProperty("pageSize")]
            public int PageSize { get; set; }

            /// <summary>
            /// Json.NET calls this by naming convention, so pageSize is written only when positive;
            /// a page size of 0 sends no pageSize key at all.
            /// </summary>
            public bool ShouldSerializePageSize()
            {
                return PageSize > 0;
            }
            
            /// <summary>
            /// Written with the EnumMember values, so the default None sends "filter": "" and
            /// Active sends "active".
            /// </summary>
            [JsonConverter(typeof(StringEnumConverter))]
            [JsonProperty("filter")]
            public BonusesFilter Filter { get; set; } = BonusesFilter.None;
        }

        public enum BonusesFilter
        {
            [EnumMember(Value = "")]
            None,
            
            [EnumMember(Value = "active")]
            Active,
            
            [EnumMember(Value = "partQualified")]
            PartQualified
        }
    }
}
