/*
 * Answers whether the lotto packs feature is turned on.
 */
namespace Domain
{
    public interface IFeatureDecisions
    {

        bool AreLottoPacksEnabled();
    }
}
