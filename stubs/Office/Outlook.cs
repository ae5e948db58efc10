// Stand-in for Outlook's object model, which runs only where Outlook is installed. Its contacts folder
// holds the contacts of the CSV file named by the environment variable OUTLOOK_CONTACTS: the first row
// names ContactItem's properties, a field in double quotes may hold commas; a row whose MessageClass is
// IPM.DistList is a distribution list.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    [ComImport]
    [Guid("00063001-0000-0000-C000-000000000046")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        /// <summary>
        /// Always gives a new, empty Explorer in this stub, unlike Outlook, which gives null when
        /// no explorer window is open.
        /// </summary>
        public Explorer ActiveExplorer()
        {
            return new Explorer();
        }

        public NameSpace Session
        {
            get { return new NameSpace(); }
        }
    }

    public class Explorer
    {
    }

    public enum OlDefaultFolders
    {
        olFolderContacts = 10
    }

    public class NameSpace
    {
        /// <summary>
        /// The folder argument is ignored in this stub, which always gives the contacts folder,
        /// unlike Outlook, which gives the default folder asked for.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            return new ContactsFolder();
        }
    }

    public class ContactsFolder : MAPIFolder
    {
        public Items Items
        {
            get { return Items.Read(Environment.GetEnvironmentVariable("OUTLOOK_CONTACTS")); }
        }
    }

    /// <summary>
    /// Indexes from 0 in this stub, as a List, unlike Outlook's Items, which counts from 1.
    /// </summary>
    public class Items : List<object>
    {
        /// <summary>
        /// An empty date reads as 1 January 4501, Outlook's "none"; Gender is an OlGender name.
        /// </summary>
        public static Items Read(string path)
        {
            Items items = new Items();
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            List<string> header = Fields(lines[0]);
            int kind = header.IndexOf("MessageClass");
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                List<string> fields = Fields(lines[i]);
                if (kind >= 0 && kind < fields.Count && fields[kind] == "IPM.DistList")
                {
                    items.Add(new DistListItem());
                    continue;
                }
                ContactItem item = new ContactItem();
                foreach (PropertyInfo property in typeof(ContactItem).GetProperties())
                {
                    int column = header.IndexOf(property.Name);
                    string field = column >= 0 && column < fields.Count ? fields[column] : "";
                    if (property.PropertyType == typeof(DateTime))
                        property.SetValue(item, field == "" ? new DateTime(4501, 1, 1) : DateTime.Parse(field, CultureInfo.InvariantCulture));
                    else if (property.PropertyType == typeof(OlGender))
                        property.SetValue(item, field == "" ? OlGender.olUnspecified : Enum.Parse(typeof(OlGender), field));
                    else
                        property.SetValue(item, field);
                }
                items.Add(item);
            }
            return items;
        }

        private static List<string> Fields(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
                    field.Append(line[++i]);
                else if (c == '"')
                    quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                    field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }

    /// <summary>
    /// Empty in this stub, unlike Outlook's distribution list, which holds a name and members.
    /// </summary>
    public class DistListItem
    {
    }

    public class ContactItem
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string JobTitle { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string AssistantTelephoneNumber { get; set; }
        public string HomeFaxNumber { get; set; }
        public string BusinessFaxNumber { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string HomeAddress { get; set; }
        public string BusinessAddress { get; set; }
        public string WebPage { get; set; }
        public DateTime Birthday { get; set; }
        public DateTime Anniversary { get; set; }
        public OlGender Gender { get; set; }
    }
}
