/*
 * The innermost jackpot payload. The game key may hold one object or an array; either way it is
 * read as a list.
 */
using System.Collections.Generic;
using Data;
using Newtonsoft.Json;

namespace Data
{
    public class JackpotListResponse
    {
        [JsonProperty(PropertyName = "game")]
        [JsonConverter(typeof(SingleOrArrayConverter<JackpotItem>))]
        public List<JackpotItem> JackpotItems { get; set; }
    }
}
