/*
 * The wire shape of the menu response: Settings holds item lists, each list holds items, and each
 * item may hold sub-item links. All three list properties accept either a single JSON object or an
 * array through SingleOrArrayConverter. A plain [JsonProperty] leaves each key equal to the
 * property name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Data
{
    public class MenuItemsNetworkResponse
    {
        [JsonConverter(typeof(SingleOrArrayConverter<ItemList>))]
        public List<ItemList> Settings { get; set; }
    }

    public class ItemList
    {
        [JsonConverter(typeof(SingleOrArrayConverter<Item>))]
        public List<Item> Items { get; set; }
    }

    public class Item
    {
        [JsonProperty]
        public string Key { get; set; }

        [JsonProperty]
        public string PageTitle { get; set; }

        [JsonProperty]
        public string IconId { get; set; }

        [JsonProperty]
        public string PageType { get; set; }

        [JsonProperty]
        public string Url { get; set; }

        [JsonConverter(typeof(SingleOrArrayConverter<Link>))]
        public List<Link> SubItems { get; set; }
    }

    public class Link
    {
        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public string Url { get; set; }

        [JsonProperty]
        public string PageType { get; set; }
    }
}
