// Stand-in for Android.Provider.Settings (Android host API): Secure.AndroidId is a stable id of this machine (from /etc/machine-id).
using System;
using System.Security.Cryptography;
using System.Text;

namespace Android.Provider
{
    public partial class Settings
    {
        public partial class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(Android.Content.ContentResolver resolver, string name)
            {
                // Ignores the resolver; any other name gives null, while Android reads any setting
                // through it.
                if (name != AndroidId) return null;
                string seed = null;
                foreach (var file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                {
                    try { seed = System.IO.File.ReadAllText(file).Trim(); break; }
                    catch (Exception) { }
                }
                seed ??= System.Environment.MachineName;
                var hash = SHA256.HashData(Encoding.UTF8.GetBytes(seed));
                return Convert.ToHexString(hash, 0, 8).ToLowerInvariant();
            }
        }
    }
}
