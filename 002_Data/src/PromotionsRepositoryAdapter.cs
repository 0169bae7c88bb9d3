using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Domain;

namespace Data
{
    /// <summary>
    /// Converts every promotion in server order; the date checks are left to the use case.
    /// </summary>
    public class PromotionsRepositoryAdapter : IPromotionsRepositoryAdapter
    {
        public List<Promotion> Convert(PromotionsNetworkResponse response)
        {
            return response.Promotions.Select(body => new Promotion
            {
                Id = body.Id,
                ContentUri = new Uri(body.ContentUrl),
                ImageUri = new Uri(body.ImageUrl),
                Frequency = body.Frequency,
                Recentcy = body.Recentcy,
                DateFrom = DateTime.Parse(body.DateFrom, CultureInfo.InvariantCulture),
                DateTo = DateTime.Parse(body.DateTo, CultureInfo.InvariantCulture)
            }).ToList();
        }
    }
}
