/*
 * Bundles contacts with one group id, which starts at -1.
 */
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class ContactSync
    {
        public List<ContactInfo> Contacts = new List<ContactInfo>();
        public int GroupId = -1;
    }
}
