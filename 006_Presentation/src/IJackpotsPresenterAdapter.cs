/*
 * Converts a Domain Jackpot into a JackpotViewModel for display.
 */
using Domain;

namespace Presentation
{
    public interface IJackpotsPresenterAdapter
    {
        JackpotViewModel Convert(Jackpot jackpot);
    }
}
