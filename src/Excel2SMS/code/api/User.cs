/*
 * Carries the account's username, vendor code and password; getJson serializes all three public
 * properties with Json.NET. ResponseGroup and ResponseContact pair a Response with a group list or
 * with contact data and a record count.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class User
    {
        private String _Username;
        public String Username
        {
            get { return _Username; }
            set { _Username = value; }
        }

        private String _Vendorcode;
        public String Vendorcode
        {
            get { return _Vendorcode; }
            set { _Vendorcode = value; }
        }

        private String _Password;
        public String Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        public String getJson()
        {
            // The JSON text includes the Password property.
            String json= JsonConvert.SerializeObject(this);
            return json;
        }

        public User(string username,string vendorcode,string password)
        {
            this.Username = username;
            this.Vendorcode = vendorcode;
            this.Password = password;
        }
    }
    public class ResponseGroup
    {
        public Response Response { get; set; }
        public List<Group> Groups { get; set; }
    }
    public class ResponseContact
    {
        /// <summary>
        /// Created up front so Response is never null, even when nothing fills it; its code then
        /// stays at 99.
        /// </summary>
        public Response Response = new Response();
        public List<ContactInfo> Contacts;
        public ContactInfo Contact;
        public int RecordCount;
    }
}
