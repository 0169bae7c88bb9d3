// Stand-in backend: checks the x-gateway-app-state header, an HS256 JWT signed with the app's
// shared secret, the way the real gateway would (the signature through the project's PayloadEncoder).
using dotNetmSecurity;

namespace BackendServer
{
    public static class AppStateToken
    {
        public const string Secret = "appState";

        public static bool IsValid(string token)
        {
            var parts = (token ?? "").Split('.');
            return parts.Length == 3 && new PayloadEncoder().HmacSign(parts[0] + "." + parts[1], Secret) == parts[2];
        }

        public static string Describe(string token) =>
            token == null ? "app-state=none" : IsValid(token) ? "app-state=valid" : "app-state=INVALID";
    }
}
