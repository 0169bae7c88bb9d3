/*
 * Supplies the current date as Today for date comparisons.
 */
using System;
namespace Domain
{
    public interface ITimeProvider
    {
        DateTime Today { get; }
    }
}
