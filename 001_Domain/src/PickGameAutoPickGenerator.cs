/*
 * Generates random digit picks for Pick games from an injected random source. The public method
 * chooses the digit count from the game, then one of two private generators fills a list with
 * digits 0 to 9.
 */
using System;
using System.Collections.Generic;

using Domain;

namespace Domain
{
    public class PickGameAutoPickGenerator
    {
        private readonly IRandomNumber randomNumber;

        public PickGameAutoPickGenerator(IRandomNumber randomNumber)
        {
            this.randomNumber = randomNumber;
        }

        public List<int> GeneratePickGameAutoPick(Game game, bool isStraightPlayType)
        {
            // Starts at two digits. Pick3 raises it to 3 and Pick4 to 4, and every other game,
            // Pick2 included, keeps 2.
            var count = 2;

            if(game == Game.Pick3)
            {
                count = 3;
            }

            if(game == Game.Pick4)
            {
                count = 4;
            }

            if(!isStraightPlayType)
            {
                return GeneratePickGameAutoPickNonStraight(0, 9, count);
            }

            return GeneratePickGameAutoPickForStraight(0, 9, count);
        }

        private List<int> GeneratePickGameAutoPickForStraight(int min, int max, int count)
        {
            var result = new List<int>(count);

            while(result.Count < count)
            {
                // The upper argument is max + 1, so 10 here. Straight play accepts any digit,
                // repeats included.
                var number = randomNumber.NextNumber(min, max + 1);
                result.Add(number);
            }

            return result;
        }

        private List<int> GeneratePickGameAutoPickNonStraight(int min, int max, int count)
        {
            var result = new List<int>(count);

            for(var index = 0; index < count; index++)
            {
                var number = randomNumber.NextNumber(min, max + 1);
                // Only the final digit is checked: it is redrawn while every earlier digit equals
                // it, so the pick is never one digit repeated. Example: 7, 7, then a drawn 7 is
                // redrawn until it differs, giving for instance 7, 7, 3.
                if(index == count - 1)
                {
                    while(result.TrueForAll(numberInArray => numberInArray == number))
                    {
                        number = randomNumber.NextNumber(min, max + 1);
                    }
                }

                result.Add(number);
            }

            return result;
        }
    }
}
