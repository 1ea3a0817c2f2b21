/*
 * Extension methods used across the program: string checks, slicing, parsing and Base64
 * conversion, hex output, array emptiness, password-based AES decryption of byte arrays, and
 * exception logging that records the caller's method, file and line. The parsers return 0 or null
 * instead of throwing, while the Base64 and decryption methods let exceptions through.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace Common.Helper.Extention
{
    public static class Extention
    {
        #region String
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Unlike IsNullOrEmpty, text made only of whitespace, such as two spaces, also counts as
        /// empty.
        /// </summary>
        public static bool IsNullOrEmpties(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// For example, Left("abcdef", 3) gives "abc"; a length at or past the string's length
        /// returns the string itself.
        /// </summary>
        public static string Left(this string value, int length)
        {
            if (value is null) return null;
            return value.Length <= length ? value : value.Substring(0, length);
        }

        /// <summary>
        /// For example, Right("abcdef", 2) starts at index 4 and gives "ef".
        /// </summary>
        public static string Right(this string value, int length)
        {
            if (value is null) return null;
            return value.Length <= length ? value : value.Substring(value.Length - length);
        }

        /// <summary>
        /// Parsing uses the invariant culture and allows no separators, so "1,5", "abc" and null
        /// all give 0; use ToIntOrNull where 0 is itself a valid value.
        /// </summary>
        public static int ToInt(this string value)
        {
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : 0;
        }

        public static int? ToIntOrNull(this string value)
        {
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : null;
        }

        /// <summary>
        /// HexNumber accepts digits only, so "FF" gives 255 while "0xFF" fails and gives 0;
        /// "FFFFFFFF" reads back as -1.
        /// </summary>
        public static int ToIntFromHex(this string value)
        {
            return int.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var result) ? result : 0;
        }

        public static string Base64Encode(this string value)
        {
            if (value is null) return null;
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }

        public static string Base64Decode(this string value)
        {
            if (value is null) return null;
            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }

        /// <summary>
        /// Text is encoded with code page 858, and null becomes an empty array.
        /// </summary>
        public static byte[] ToBytes(this string value)
        {
            return Encoding.GetEncoding(858).GetBytes(value ?? string.Empty);
        }
        #endregion

        #region Number
        /// <summary>
        /// Uppercase hex without padding: 255 gives "FF" and -1 gives "FFFFFFFF".
        /// </summary>
        public static string ToHex(this int value)
        {
            return value.ToString("X");
        }
        #endregion

        #region Array
        public static bool IsNullOrEmpty<T>(this T[] value)
        {
            return value is null || value.Length == 0;
        }

        /// <summary>
        /// Decrypts a byte array encrypted with AES by a key derived (PBKDF2) from the password:
        /// salt (16 bytes) + IV (16 bytes) + cipher text.
        /// </summary>
        public static byte[] SimpleDecryptWithPassword(this byte[] encrypted, string password)
        {
            // At least one byte of cipher text must follow the 32 header bytes, or null is
            // returned. For a 64-byte input, bytes 0 to 15 are the salt, 16 to 31 the IV and 32 to
            // 63 the cipher text.
            if (encrypted.IsNullOrEmpty() || password.IsNullOrEmpty() || encrypted.Length <= 32) return null;
            var salt = new byte[16];
            var iv = new byte[16];
            Buffer.BlockCopy(encrypted, 0, salt, 0, 16);
            Buffer.BlockCopy(encrypted, 16, iv, 0, 16);
            // The 32-byte AES key comes from 10000 PBKDF2 iterations over the stored salt, so the
            // same password and salt always give the same key.
            using (var derive = new Rfc2898DeriveBytes(password, salt, 10000))
            using (var aes = Aes.Create())
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = iv;
                using (var output = new MemoryStream())
                {
                    // The CryptoStream is closed before ToArray so the final block is flushed and
                    // its padding removed; reading output inside this block would miss the tail.
                    using (var crypto = new CryptoStream(output, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        crypto.Write(encrypted, 32, encrypted.Length - 32);
                    }
                    return output.ToArray();
                }
            }
        }
        #endregion

        #region Exception
        public static void Error(this Exception ex, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            // The caller's member name, file and line are filled in by the caller-info attributes,
            // and the fixed code 1000 goes to Logger.Error.
            Logger.Error(ex, 1000, callingMethod, callingFilePath, callingFileLineNumber);
        }

        public static void Warning(this Exception ex, [CallerMemberName] string callingMethod = "", [CallerFilePath] string callingFilePath = "", [CallerLineNumber] int callingFileLineNumber = 0)
        {
            // Works the same as Error, but passes 2000 to Logger.Warning.
            Logger.Warning(ex, 2000, callingMethod, callingFilePath, callingFileLineNumber);
        }
        #endregion
    }
}
