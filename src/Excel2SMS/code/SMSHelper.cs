/*
 * Talks to the XML SMS API at the APIURL setting. login posts the credentials and parses the
 * line-based reply into an SMSUserInfo with credit and originators; sendSMS posts a prepared
 * message document and reports whether the reply starts with an ID.
 */
using System;
using System.Security;


namespace Excel2SMS.code
{
    public class SMSHelper
    {
        private static String APIURL = Excel2SMS2010.Properties.Settings.Default.APIURL;
        public static SMSUserInfo login(String username, String vendorcode, String password)
        {
            SMSUserInfo uinfo = new SMSUserInfo();
            uinfo.username = username;
            uinfo.vendorcode = vendorcode;
            uinfo.password = password;
            // Username and vendor code are escaped and joined with a hyphen inside one UserName
            // element, and Action is fixed at 4.
            String xmlData = "<MainReportRoot><UserName>" + SecurityElement.Escape(username) + "-" + SecurityElement.Escape(vendorcode) + "</UserName><PassWord>" + SecurityElement.Escape(password) + "</PassWord><Action>4</Action></MainReportRoot>";

            String loginDetailReturn = HTTPPoster.myWebRequest(Method.POST, APIURL, xmlData);
            // A reply with no newline counts as a failed login. Otherwise the first line must
            // parse as an Int32 credit, or Convert throws out of login, and each later non-empty
            // line becomes one originator.
            if (loginDetailReturn.Split('\n').Length == 1)
            {
                uinfo.isLogin = false;
                return uinfo;
            }
            String[] data = loginDetailReturn.Split('\n');

            uinfo.credit = Convert.ToInt32(data[0]);
            for (int i = 1; i < data.Length; i++)
            {
                if (!String.IsNullOrEmpty(data[i]))
                    uinfo.addOriginator(data[i]);
            }
            uinfo.isLogin = true;
            return uinfo;
        }


        public static Boolean sendSMS(String file)
        {
            // The declaration is prepended here, so the body passed in must not carry its own.
            // Only a reply starting with ID counts as success.
            file = "<?xml version=\"1.0\" encoding=\"iso-8859-9\" ?>" + file;
            String sendSMSReturn = HTTPPoster.sendSMSXML(APIURL, file);
            if (sendSMSReturn.StartsWith("ID")) return true;
            else return false;
        }
    }
}
