/*
 * Reads the default Outlook contacts folder through COM interop and turns each contact into a
 * ContactInfo. Contacts whose mobile number starts with 5 are collected in a map keyed by that
 * number. The map is sent to Worker.checkGSM, and only the contacts the service lists back are
 * returned, enriched with its contactId and exists flag. A service code other than 0 gives an
 * empty list.
 */
using Excel2SMS.code.api;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel2SMS.code.outlook
{
    public class Contacts
    {
        public List<ContactInfo> List()
        {
            Application outlook = new Application();
            // The returned explorer is not used.
            outlook.ActiveExplorer();
            MAPIFolder folder = outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            ContactInfo info;
            Dictionary<String, ContactInfo> hashmap = new Dictionary<String, ContactInfo>();
            foreach (ContactItem item in folder.Items.OfType<ContactItem>())
            {
                info = new ContactInfo();
                info.address = item.HomeAddress;
                info.address_work = item.BusinessAddress;
                try
                {
                    // Only dates earlier than now are kept, as day, month and year digits in
                    // ddMMyyyy form; if reading the property throws, the field is left unset.
                    if (item.Anniversary < DateTime.Now)
                        info.anniversary = item.Anniversary.ToString("ddMMyyyy");
                }
                catch
                { }
                try
                {
                    if (item.Birthday < DateTime.Now)
                        info.birthday = item.Birthday.ToString("ddMMyyyy");
                }
                catch
                { }
                info.company = item.CompanyName;
                try
                {
                    info.email = item.Email1Address;
                }
                catch
                { }
                info.email_work = item.Email2Address;
                info.fax = item.HomeFaxNumber;
                info.fax_work = item.BusinessFaxNumber;
                info.firstname = item.FirstName;
                try
                {
                    // Any value other than olMale, including unspecified, becomes bayan; a failing
                    // read leaves gender unset.
                    info.gender = item.Gender == OlGender.olMale ? "bay" : "bayan";
                }
                catch { }
                // Every phone field goes through PortalSecurity.parseGSM with argument 10 before
                // the starts-with-5 check below.
                info.gsmno = PortalSecurity.parseGSM(item.MobileTelephoneNumber, 10);
                info.jobtitle = item.JobTitle;
                info.lastname = item.LastName;
                info.phone = PortalSecurity.parseGSM(item.HomeTelephoneNumber, 10);
                info.phone1_work = PortalSecurity.parseGSM(item.BusinessTelephoneNumber, 10);
                info.phone2_work = PortalSecurity.parseGSM(item.AssistantTelephoneNumber, 10);
                info.webpage = item.WebPage;
                // The first contact seen for a number wins, and later contacts with the same
                // mobile number are dropped.
                if (!String.IsNullOrEmpty(info.gsmno) && info.gsmno.StartsWith("5") && !hashmap.ContainsKey(info.gsmno))
                {
                    hashmap.Add(info.gsmno, info);
                }
            }

            Worker work = new Worker();
            var result = work.checkGSM(hashmap);
            List<ContactInfo> lstInfos = new List<ContactInfo>();
            if (result.Response.code == 0)
            {
                foreach (var item in result.GSMList)
                {
                    try
                    {
                        // The indexer throws for a number that is not in the map, and the empty
                        // catch skips that entry.
                        var itemInfo = hashmap[item.gsmno];
                        if (itemInfo != null)
                        {
                            itemInfo.contactId = item.contactId;
                            itemInfo.isExists = item.exists == 1;
                            lstInfos.Add(itemInfo);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return lstInfos;
        }
    }
}
