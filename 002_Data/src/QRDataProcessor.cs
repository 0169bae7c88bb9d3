/*
 * Turns a JSON string into QR text in four steps, run in order by GenerateEncodedQR. The text is
 * encoded as ISO-8859-1 bytes, compressed with raw Deflate, written as Base64 with '+' and '/'
 * swapped for '-' and '_', and given a fixed '28' prefix.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Compression;

namespace Data
{
    public class QRDataProcessor
    {
        public byte[] EncodeToByteArray(string input)
        {
            // Characters outside ISO-8859-1 cannot be represented and are replaced by '?'.
            return Encoding.GetEncoding("iso-8859-1").GetBytes(input);
        }

        public byte[] Compress(byte[] input)
        {
            MemoryStream output = new MemoryStream();
            using (DeflateStream deflateStream =
                   new DeflateStream(output, CompressionLevel.Optimal))
            {
                deflateStream.Write(input, 0, input.Length);
            }

            // ToArray runs after the using block because disposing the DeflateStream writes its
            // final compressed block; a MemoryStream still allows ToArray once closed.
            return output.ToArray();
        }

        public string EncodeToBase64String(byte[] input)
        {
            string encodedString = Convert.ToBase64String(input);
            return ReplaceDotNetWithJavaChars(encodedString);
        }

        private string ReplaceDotNetWithJavaChars(string input)
        {
            return input.Replace('+', '-').Replace('/', '_');
        }

        public string PrependDigitsRequiredByScanner(string input)
        {
            return "28" + input;
        }

        public string GenerateEncodedQR(string input)
        {
            var encodedInput = EncodeToByteArray(input);
            var compressed = Compress(encodedInput);
            string base64 = EncodeToBase64String(compressed);
            return PrependDigitsRequiredByScanner(base64);
        }
    }
}
