using System;

namespace Domain
{
    public class RandomNumber : IRandomNumber
    {
        private readonly Random random = new Random();

        /// <summary>
        /// Returns a value from min up to max, excluding max; equal bounds return min.
        /// </summary>
        public int NextNumber(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
