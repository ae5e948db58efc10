/*
 * Holds an SMS account's credentials, sender names, login flag and credit, and renders the
 * credentials as an XML request body.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace Excel2SMS.code
{
    public class SMSUserInfo
    {
        public string username { get; set; }
        public string vendorcode { get; set; }
        public string password { get; set; }
        /// <summary>
        /// Filled through addOriginator, which appends without checking for duplicates.
        /// </summary>
        public List<string> originators = new List<string>();

        public void addOriginator(string originator )
        {
            this.originators.Add(originator);
        }

        public bool isLogin { get; set; }

        public int credit { get; set; }


        /// <summary>
        /// Values are XML-escaped. For example, username "user" and vendorcode "42" give
        /// &lt;UserName&gt;user-42&lt;/UserName&gt;.
        /// </summary>
        public string getXML()
        {
            // A null field escapes to null and concatenates as empty, so a null vendorcode still
            // yields "user-". Action is always sent as 4.
            return "<MainReportRoot>"
        + "<UserName>"
            + SecurityElement.Escape(this.username)
            + "-"
            + SecurityElement.Escape(this.vendorcode)
            + "</UserName>"
            + "<PassWord>"
            + SecurityElement.Escape(this.password)
            + "</PassWord>"
            + "<Action>4</Action>"
            + "</MainReportRoot>";
        }

    }
}
