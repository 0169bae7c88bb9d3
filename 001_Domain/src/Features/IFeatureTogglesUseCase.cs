/*
 * Declares a single yes-or-no query for whether lotto packs are enabled.
 */
namespace Domain.Features
{
    public interface IFeatureTogglesUseCase
    {
        bool AreLottoPacksEnabled();
    }
}
