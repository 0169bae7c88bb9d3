// Stand-in backend: checks the x-gateway-app-state header, an HS256 JWT signed with the app's
// shared secret, the way the real gateway would.
using System;
using System.Security.Cryptography;
using System.Text;

namespace BackendServer
{
    public static class AppStateToken
    {
        public const string Secret = "appState";

        public static bool IsValid(string token)
        {
            var parts = (token ?? "").Split('.');
            if (parts.Length != 3) { return false; }
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(Secret)))
            {
                var signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(parts[0] + "." + parts[1])))
                    .Replace("+", "-").Replace("/", "_").Replace("=", "");
                return signature == parts[2];
            }
        }

        public static string Describe(string token) =>
            token == null ? "app-state=none" : IsValid(token) ? "app-state=valid" : "app-state=INVALID";
    }
}
