/*
 * Collects a company's registration details as string properties and renders them through getXML,
 * together with a fixed code and product code, into a register XML document. Each contact field
 * starts as an empty string and is wrapped by cdata, so its text can hold markup characters
 * without breaking the document.
 */
using System;
using System.Linq;
using System.Text;

namespace Excel2SMS.code.request
{
    public class RequestInfo
    {
        /// <summary>
        /// code and productcode are written into the XML as they are, without the CDATA wrapping
        /// the contact fields get.
        /// </summary>
        public String code = "mb1000";
        public int productcode = 12;
        /// <summary>
        /// Backing fields start empty, so unset fields come out as empty sections such as
        /// &lt;companyname&gt;&lt;![CDATA[]]&gt;&lt;/companyname&gt;.
        /// </summary>
        private String _companyname = "";
        private String _contactname = "";
        private String _contactsurname = "";
        private String _contacttitle = "";
        private String _phone = "";
        private String _gsmphone = "";
        private String _fax = "";
        private String _email = "";
        private String _website = "";
        private String _address = "";
        private String _taxname = "";
        private String _taxnumber = "";
        private String _comment = "";

        /// <summary>
        /// Plain get and set wrappers. Setting null is allowed because cdata maps null to empty
        /// text.
        /// </summary>
        public String companyname
        {
            get { return _companyname; }
            set { _companyname = value; }
        }

        public String contactname
        {
            get { return _contactname; }
            set { _contactname = value; }
        }

        public String contactsurname
        {
            get { return _contactsurname; }
            set { _contactsurname = value; }
        }

        public String contacttitle
        {
            get { return _contacttitle; }
            set { _contacttitle = value; }
        }

        public String phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public String gsmphone
        {
            get { return _gsmphone; }
            set { _gsmphone = value; }
        }

        public String fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        public String email
        {
            get { return _email; }
            set { _email = value; }
        }

        public String website
        {
            get { return _website; }
            set { _website = value; }
        }

        public String address
        {
            get { return _address; }
            set { _address = value; }
        }

        public String taxname
        {
            get { return _taxname; }
            set { _taxname = value; }
        }

        public String taxnumber
        {
            get { return _taxnumber; }
            set { _taxnumber = value; }
        }

        public String comment
        {
            get { return _comment; }
            set { _comment = value; }
        }


        /// <summary>
        /// The document is built by string concatenation rather than an XML writer, so the wrapping
        /// in cdata is what keeps field text from being read as markup.
        /// </summary>
        public string getXML()
        {
            StringBuilder returnString = new StringBuilder();
            returnString.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            returnString.Append("<register>");
            returnString.Append("<code>" + this.code + "</code>");
            // productcode is an int and becomes decimal text through the string concatenation.
            returnString.Append("<productcode>" + productcode + "</productcode>");
            returnString.Append("<companyname>" + cdata(companyname) + "</companyname>");
            returnString.Append("<contactname>" + cdata(contactname) + "</contactname>");
            returnString.Append("<contactsurname>" + cdata(contactsurname) + "</contactsurname>");
            returnString.Append("<contacttitle>" + cdata(contacttitle) + "</contacttitle>");
            returnString.Append("<phone>" + cdata(phone) + "</phone>");
            returnString.Append("<gsmphone>" + cdata(gsmphone) + "</gsmphone>");
            returnString.Append("<fax>" + cdata(fax) + "</fax>");
            returnString.Append("<email>" + cdata(email) + "</email>");
            returnString.Append("<website>" + cdata(website) + "</website>");
            returnString.Append("<address>" + cdata(address) + "</address>");
            returnString.Append("<taxname>" + cdata(taxname) + "</taxname>");
            returnString.Append("<taxnumber>" + cdata(taxnumber) + "</taxnumber>");
            returnString.Append("<comment>" + cdata(comment) + "</comment>");
            returnString.Append("</register>");
            return returnString.ToString();
        }

        /// <summary>
        /// Null becomes an empty section. Each ]]&gt; inside the value is split across two CDATA
        /// sections so it cannot close the first one early: a]]&gt;b gives
        /// &lt;![CDATA[a]]]]&gt;&lt;![CDATA[&gt;b]]&gt;, which parses back to a]]&gt;b.
        /// </summary>
        private static String cdata(String value)
        {
            return "<![CDATA[" + (value ?? "").Replace("]]>", "]]]]><![CDATA[>") + "]]>";
        }
    }
}
