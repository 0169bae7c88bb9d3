/*
 * Maps a pack display name to a fixed, ready-made JSON string for its QR code, bypassing the JSON
 * model adapter and serialiser. Names are matched exactly and case-sensitively, so 'super pack' or
 * a name with extra spaces finds no match.
 */
using System;

namespace Data
{
    public class LottoPackQrJsonProvider
    {
        private const string triplePackName = "Triple Pack";
        private const string superPackName = "Super Pack";
        private const string classicPackName = "Classic Pack";
        private const string maxPackName = "Max Pack";

        /// <summary>
        /// Each gN value is the pack name without spaces, and cst equals the pack's cost in
        /// LottoPackProvider.
        /// </summary>
        private const string triplePackJson = "{\"gN\":\"TriplePack\",\"bcID\":3,\"bvID\":1,\"cst\":20,\"games\":[\"LottoMax\",\"DailyGrand\",\"Lotto649\"]}";
        private const string superPackJson = "{\"gN\":\"SuperPack\",\"bcID\":3,\"bvID\":1,\"cst\":24,\"games\":[\"LottoMax\",\"DailyGrand\",\"WesternMax\",\"Lotto649\",\"Western649\"]}";
        private const string classicPackJson = "{\"gN\":\"ClassicPack\",\"bcID\":3,\"bvID\":1,\"cst\":10,\"games\":[\"LottoMax\",\"Lotto649\"]}";
        private const string maxPackJson = "{\"gN\":\"MaxPack\",\"bcID\":3,\"bvID\":1,\"cst\":18,\"games\":[\"LottoMax\",\"WesternMax\"]}";

        public string ObtainForPack(string packName)
        {
            switch (packName)
            {
                case triplePackName:
                    return triplePackJson;
                case superPackName:
                    return superPackJson;
                case classicPackName:
                    return classicPackJson;
                case maxPackName:
                    return maxPackJson;
                default:
                    // Unknown names return an empty string, which GetEncodedQR still passes on to
                    // encoding.
                    return String.Empty;
            }
        }
    }
}
