/*
 * Keeps per-event counts in memory, loaded once from storage as a JSON dictionary, and writes the
 * whole dictionary back after every increment. Saved JSON that is missing, null or malformed
 * starts an empty dictionary.
 */
using System.Collections.Generic;
using Domain;
using Newtonsoft.Json;

namespace Data
{
    public class RatingEventStorage
    {
        private readonly IPersistentStorage storage;
        private readonly Dictionary<string, int> events;

        public RatingEventStorage(IPersistentStorage storage)
        {
            this.storage = storage;
            var savedEvents = storage.GetRatingEvents();

            try
            {
                events = JsonConvert.DeserializeObject<Dictionary<string, int>>(savedEvents) ?? new Dictionary<string, int>();
            }
            catch
            {
                events = new Dictionary<string, int>();
            }
        }

        public void IncrementRatingEvent(string eventName)
        {
            if (events.ContainsKey(eventName))
            {
                // Adds one to the count, so 2 becomes 3; a new name starts at 1.
                events[eventName] = ++events[eventName];
            }
            else
            {
                events.Add(eventName, 1);
            }

            var eventsString = JsonConvert.SerializeObject(events);
            storage.SaveRatingEvents(eventsString);
        }

        public int GetRatingEventAmount(string eventName)
        {
            // Names never incremented report 0; names are matched case-sensitively.
            if (!events.ContainsKey(eventName))
                return 0;

            return events[eventName];
        }
    }
}
