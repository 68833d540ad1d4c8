using System.Security.Cryptography;
using MiniFramework.Text;

namespace MiniFramework.Security.Cryptography
{
    /// <summary>
    /// Checksums and hashes of byte arrays; the hashes come as lower-case hexadecimal text.
    /// </summary>
    public static class HashUtility
    {
        /// <summary>
        /// Built once, on first use of the class.
        /// </summary>
        private static readonly uint[] crc32Table = CreateCrc32Table();

        /// <summary>
        /// The standard CRC-32 (ISO-HDLC, as in zip and PNG): "123456789" gives 0xCBF43926.
        /// </summary>
        public static uint ComputeCrc32(byte[] bytes)
        {
            // Starting from all ones and inverting at the end belong to the standard; an empty
            // array gives 0, and a null one throws.
            uint crc = 0xFFFFFFFF;

            // Reflected form, byte by byte: the low byte picks the table entry, and the rest
            // shifts right.
            foreach (byte b in bytes)
                crc = crc32Table[(crc ^ b) & 0xFF] ^ (crc >> 8);

            return ~crc;
        }

        public static string ComputeMd5(byte[] bytes)
        {
            return ComputeHash(MD5.Create(), bytes);
        }

        public static string ComputeSha1(byte[] bytes)
        {
            return ComputeHash(SHA1.Create(), bytes);
        }

        public static string ComputeSha256(byte[] bytes)
        {
            return ComputeHash(SHA256.Create(), bytes);
        }

        public static string ComputeSha384(byte[] bytes)
        {
            return ComputeHash(SHA384.Create(), bytes);
        }

        public static string ComputeSha512(byte[] bytes)
        {
            return ComputeHash(SHA512.Create(), bytes);
        }

        private static string ComputeHash(HashAlgorithm algorithm, byte[] bytes)
        {
            // Disposed after each call, so no algorithm instance is kept or shared.
            using (algorithm)
                return HexCodec.GetString(algorithm.ComputeHash(bytes));
        }

        private static uint[] CreateCrc32Table()
        {
            var table = new uint[256];

            for (uint i = 0; i < table.Length; i++)
            {
                uint crc = i;

                // 0xEDB88320 is the CRC-32 polynomial 0x04C11DB7 with its bits reversed, to match
                // the right shifts.
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;

                table[i] = crc;
            }

            return table;
        }
    }
}
