/*
 * A parameterless exception type that carries no message or data beyond the base Exception.
 */
using System;

namespace Domain
{
    public class NoMultiDrawWinningNumbersResultsException : Exception
    {
        public NoMultiDrawWinningNumbersResultsException() : base()
        {
        }
    }
}
