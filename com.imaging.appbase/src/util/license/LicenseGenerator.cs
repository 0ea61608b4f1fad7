using System.Security.Cryptography;
using System.Text;

namespace com.imaging.appbase.util.license
{
    public static class LicenseGenerator
    {
        /// <summary>
        /// The MD5 of the UTF-8 text as 32 lower-case hex digits.
        /// </summary>
        public static string HashString(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                // null is hashed as empty text. The result is always 32 characters: two hex digits
                // for each of the 16 hash bytes.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                StringBuilder sb = new StringBuilder(32);
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
