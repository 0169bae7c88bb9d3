/*
 * Supplies the local calendar date from DateTime.Today; DateGenerator uses it when no provider is
 * passed.
 */
using System;

namespace Domain
{
    public class DefaultTimeProvider : ITimeProvider
    {
        public DateTime Today => DateTime.Today;
    }
}
