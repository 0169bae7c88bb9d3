/*
 * Checks that PayloadEncoder.Sign produces a three-part HS256 JSON Web Token by re-deriving the
 * signature with HMACSHA256 and comparing it under the right secret and a wrong one.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using dotNetmSecurity;
using Xunit;

namespace Tests
{
    public class PayloadEncoderTests
    {
        static string Base64UrlDecode(string text)
        {
            var padded = text.Replace('-', '+').Replace('_', '/');
            // Restores padding to a multiple of four: a 10-character text gets (4 - 2) % 4 = 2
            // "=", and an 8-character text gets (4 - 0) % 4 = 0.
            padded += new string('=', (4 - padded.Length % 4) % 4);
            return Encoding.UTF8.GetString(Convert.FromBase64String(padded));
        }

        static bool Verifies(string token, string secret)
        {
            var parts = token.Split('.');
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
            {
                // The signing input is the encoded header and payload joined by a dot, and the
                // hash is re-encoded as Base64 URL without padding to match the token's third
                // part.
                var expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(parts[0] + "." + parts[1])))
                    .Replace('+', '-').Replace('/', '_').TrimEnd('=');
                return expected == parts[2];
            }
        }

        [Fact]
        public void SignGivesAnHs256TokenThatChecksOnlyWithItsSecret()
        {
            var payload = "{\"appInfo\":{\"name\":\"app?>\"},\"n\":1}";

            var token = new PayloadEncoder().Sign(payload, "appState");

            var parts = token.Split('.');
            Assert.Equal(3, parts.Length);
            Assert.Contains("\"alg\":\"HS256\"", Base64UrlDecode(parts[0]));
            // The payload must decode to exactly the string that was signed.
            Assert.Equal(payload, Base64UrlDecode(parts[1]));
            // Base64 URL parts in a token carry no padding, so no "=" may appear in the payload or
            // the signature.
            Assert.DoesNotContain("=", parts[1] + parts[2]);
            Assert.True(Verifies(token, "appState"));
            Assert.False(Verifies(token, "another secret"));
        }
    }
}
