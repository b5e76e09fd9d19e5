/*
 * Holds the shared secret whose UTF-8 bytes Startup uses as the JWT signing key.
 */
namespace Smart.Agenda.Service
{
    public static class Settings
    {
        public static string Secret = "JWT_SIGNING_SECRET_PLACEHOLDER";
    }
}
