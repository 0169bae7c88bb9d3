/*
 * Converts a promotions network response into a list of domain Promotion objects.
 */
using System.Collections.Generic;

using Domain;

namespace Data
{
    public interface IPromotionsRepositoryAdapter
    {
        List<Promotion> Convert(PromotionsNetworkResponse response);
    }
}
