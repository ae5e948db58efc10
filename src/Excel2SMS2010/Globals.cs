using Excel2SMS.code;

namespace Excel2SMS2010
{
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        /// <summary>
        /// The account that is logged in; null until one is restored or saved.
        /// </summary>
        internal static SMSUserInfo SMSUser;

        /// <summary>
        /// The REST service's token, given by Worker.getToken.
        /// </summary>
        internal static string Token;

        /// <summary>
        /// Names the language file, languages/&lt;CurrentLanguage&gt;.xml.
        /// </summary>
        internal static string CurrentLanguage = "tr";
    }
}
