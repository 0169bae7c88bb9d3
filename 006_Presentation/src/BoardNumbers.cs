using Domain;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Presentation
{
    public class BoardNumbers
    {
        public List<string> Numbers { get; set; }

        /// <summary>
        /// Boards are equal when their number text matches in the same order; null or an object of
        /// another type is not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as BoardNumbers;
            return other != null && Numbers.SequenceEqual(other.Numbers);
        }

        /// <summary>
        /// The hash is the reference hash, so two boards that are equal can still hash differently
        /// in sets or dictionaries.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class DailyGrandNumbers : BoardNumbers
    {
        public string GrandNumber { get; set; }

        /// <summary>
        /// Adds the Grand Number to the comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as DailyGrandNumbers;
            return other != null && Numbers.SequenceEqual(other.Numbers) && GrandNumber == other.GrandNumber;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
