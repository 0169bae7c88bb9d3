/*
 * Number selection that pairs a settable selector with its settable assets.
 */
namespace Presentation
{
    public interface INumberSelection
    {
        INumberSelector       NumberSelector { get; set; }
        INumberSelectorAssets NumberSelectorAssets { get; set; }
    }
}
