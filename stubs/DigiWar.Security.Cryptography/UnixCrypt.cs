// Stand-in for the outside DigiWar UnixCrypt library, which no package registry serves: it hands
// on to the system's crypt(3) (libcrypt.so.1) for the classic DES crypt.
using System;
using System.Runtime.InteropServices;

namespace DigiWar.Security.Cryptography
{
    public static class UnixCrypt
    {
        private const string SaltCharacters = "./0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        private static readonly Random random = new Random();

        /// <summary>
        /// The 13-character DES crypt of the text with a random two-character salt, salt first.
        /// </summary>
        public static string Crypt(string textToEncrypt)
        {
            var salt = new string(new[] { SaltCharacters[random.Next(SaltCharacters.Length)], SaltCharacters[random.Next(SaltCharacters.Length)] });
            return Marshal.PtrToStringAnsi(crypt(textToEncrypt, salt));
        }

        [DllImport("libcrypt.so.1")]
        private static extern IntPtr crypt(string key, string salt);
    }
}
