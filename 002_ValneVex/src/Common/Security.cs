/*
 * Computes MD5 hashes, either of a file's bytes read through a stream or of a string's UTF-8
 * bytes, and returns them as hex text through ToHex.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ValneVex.Common
{
    /// <summary>
    /// MD5 checksums as lower-case hex text.
    /// </summary>
    public static class Security
    {
        public static string GetFileMD5(string filename)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(filename))
            {
                return ToHex(md5.ComputeHash(stream));
            }
        }

        public static string GetStringMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        private static string ToHex(byte[] hash)
        {
            StringBuilder result = new StringBuilder();
            foreach (byte b in hash)
            {
                // The x2 format pads each byte to two digits, so 0x0A becomes "0a" rather than
                // "a", and a 16-byte MD5 hash always gives 32 characters.
                result.Append(b.ToString("x2"));
            }
            return result.ToString();
        }
    }
}
