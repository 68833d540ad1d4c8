using System.Text;

namespace MiniFramework.Text
{
    public static class HexCodec
    {
        /// <summary>
        /// The bytes as lower-case hexadecimal digits, two a byte: { 0x0f, 0xa0 } gives "0fa0".
        /// </summary>
        public static string GetString(byte[] bytes)
        {
            var result = new StringBuilder(bytes.Length * 2);

            foreach (byte b in bytes)
                result.Append(b.ToString("x2"));

            return result.ToString();
        }
    }
}
