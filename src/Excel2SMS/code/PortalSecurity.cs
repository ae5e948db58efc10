using System;
using System.Security;
using System.Text;

namespace Excel2SMS.code
{
    public class PortalSecurity
    {
        /// <summary>
        /// Turns the Turkish letters into their ASCII pairs and escapes XML's special characters, so the
        /// text stays well-formed in a packet that the gateway reads as ASCII.
        /// </summary>
        public static string ConvertASCII(string str)
        {
            string[] search = new string[] { "İ", "ı", "Ğ", "ğ", "Ü", "ü", "Ş", "ş", "ö", "Ö", "Ç", "ç" };
            string[] replace = new string[] { "I", "i", "G", "g", "U", "u", "S", "s", "o", "O", "C", "c" };
            for (int i = 0; i < search.Length; i++)
            {
                str = str.Replace(search[i], replace[i]);
            }
            return SecurityElement.Escape(str);
        }

        /// <summary>
        /// Keeps the number's digits, the last length of them when there are more. Null or no digits
        /// gives "".
        /// </summary>
        public static string parseGSM(string gsmno, int length)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char c in gsmno ?? "")
            {
                if (c >= '0' && c <= '9')
                    digits.Append(c);
            }
            string number = digits.ToString();
            return number.Length > length ? number.Substring(number.Length - length) : number;
        }
    }
}
