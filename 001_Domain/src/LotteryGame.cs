/*
 * Plain data for one game draw, held as public fields: identifiers, opening, closing and drawing
 * times, the number range and play limits, the price and availability. Extra can hold a second
 * LotteryGame of the same shape.
 */
using System;

namespace Domain
{  
        public class LotteryGame
        {
            public string gameId;
            public string globalId;
            public string drawId;
            public DateTime drawingDate;
            public DateTime closingDate;
            public DateTime openingDate;
            public int lowestNumber;
            public int highestNumber;
            public int maxPlays;
            public int minPlays;
            public int minRows;
            public int maxRows;
            public int numberOfBalls;
            public double pricePerBet;
            public bool isAvailable;

        public LotteryGame Extra;
    }
}
