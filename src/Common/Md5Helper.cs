using System.Security.Cryptography;
using System.Text;

namespace Common.Helper
{
    public static class Md5Helper
    {
        /// <summary>
        /// Returns 32 uppercase hex characters for the 16-byte hash; characters outside ASCII are
        /// encoded as '?' before hashing.
        /// </summary>
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (var md5 = MD5.Create())
            {
                var inputBytes = Encoding.ASCII.GetBytes(input);
                var hashBytes = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                var sb = new StringBuilder();
                for (var i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
