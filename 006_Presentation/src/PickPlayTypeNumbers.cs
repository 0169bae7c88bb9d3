/*
 * A board of numbers that also carries a pick play type, so that boards with the same numbers but
 * different play types are not equal.
 */
using System;
using System.Linq;

namespace Presentation
{
    public class PickPlayTypeNumbers : BoardNumbers
    {
        public string PickPlayType { get; set; }

        /// <summary>
        /// Equal only to another board of this type whose Numbers match element by element in order
        /// and whose PickPlayType string is the same.
        /// </summary>
        public override bool Equals(object obj)
        {
            var otherBoard = obj as PickPlayTypeNumbers;
            return otherBoard != null &&
                Numbers.SequenceEqual(otherBoard.Numbers) &&
                PickPlayType.Equals(otherBoard.PickPlayType);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
