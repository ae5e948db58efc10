/*
 * Posts the XML from RequestInfo.getXML to the RegisterURL setting. It returns false only when the
 * reply starts with err in any letter case; any other reply, including an empty one, counts as
 * success.
 */
using Excel2SMS2010;
using System;

namespace Excel2SMS.code.request
{
    public class Request
    {
        private static string URL = Excel2SMS2010.Properties.Settings.Default.RegisterURL;
        public static bool SendRequest(RequestInfo r)
        {

            string strXML = r.getXML();
            string response = HTTPPoster.myWebRequest(Method.POST, URL, strXML);
            if (response.ToLower().StartsWith("err"))
            {
                return false;
            }
            return true;
        }

    }
}
