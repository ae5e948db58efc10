/*
 * Holds one contact's personal, work and tax details, plus GSMCheck, which pairs a number with an
 * existence value and a contact id. Each ContactInfo property reads and writes its own backing
 * field with no validation or conversion, so values are stored exactly as set. Defaults differ by
 * kind: text starts empty, location codes at -1, contactId at 0, dates at DateTime.MinValue, and
 * groups as null.
 */
using System;
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class ContactInfo
    {
        /// <summary>
        /// 0 until set; the class never assigns an id itself.
        /// </summary>
        private int _contactid = 0;

        public int contactId
        {
            get { return _contactid; }
            set { _contactid = value; }
        } 

        /// <summary>
        /// Text fields start as "" rather than null, so reading one on a new instance gives an
        /// empty string; a setter still accepts null and stores it.
        /// </summary>
        private string _gsmno = "";

        public string gsmno
        {
            get { return _gsmno; }
            set { _gsmno = value; }
        }

        private string _tckn = "";
        public string tckn
        {
            get { return _tckn; }
            set { _tckn = value; }
        }

        private string _firstname = "";
        public string firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        private string _lastname = "";
        public string lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        private string _email = "";
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        private string _phone = "";
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private string _fax = "";
        public string fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        private string _gender = "";
        public string gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        /// <summary>
        /// birthday and anniversary are plain strings, so any text is stored unparsed and no date
        /// format is enforced.
        /// </summary>
        private string _birthday = "";
        public string birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        private string _anniversary = "";
        public string anniversary
        {
            get { return _anniversary; }
            set { _anniversary = value; }
        }

        private string _address = "";
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// city, town, district and street hold numeric codes starting at -1, so an unset code
        /// differs from a code of 0.
        /// </summary>
        private int _city=-1;
        public int city
        {
            get { return _city; }
            set { _city = value; }
        }

        private int _town=-1;
        public int town
        {
            get { return _town; }
            set { _town = value; }
        }

        private int _district=-1;
        public int district
        {
            get { return _district; }
            set { _district = value; }
        }

        private int _street=-1;
        public int street
        {
            get { return _street; }
            set { _street = value; }
        }

        private string _webpage = "";
        public string webpage
        {
            get { return _webpage; }
            set { _webpage = value; }
        }

        private string _note = "";
        public string note
        {
            get { return _note; }
            set { _note = value; }
        }

        /// <summary>
        /// The work fields mirror the personal ones (email, web, two phones, fax, address) and
        /// start empty the same way.
        /// </summary>
        private string _company = "";
        public string company
        {
            get { return _company; }
            set { _company = value; }
        }

        private string _jobtitle = "";
        public string jobtitle
        {
            get { return _jobtitle; }
            set { _jobtitle = value; }
        }

        private string _email_work = "";
        public string email_work
        {
            get { return _email_work; }
            set { _email_work = value; }
        }

        private string _web_work = "";
        public string web_work
        {
            get { return _web_work; }
            set { _web_work = value; }
        }

        private string _phone1_work = "";
        public string phone1_work
        {
            get { return _phone1_work; }
            set { _phone1_work = value; }
        }

        private string _phone2_work = "";
        public string phone2_work
        {
            get { return _phone2_work; }
            set { _phone2_work = value; }
        }

        private string _fax_work = "";
        public string fax_work
        {
            get { return _fax_work; }
            set { _fax_work = value; }
        }

        private string _address_work = "";
        public string address_work
        {
            get { return _address_work; }
            set { _address_work = value; }
        }

        private int _city_work = -1;
        private int city_work
        {
            get { return _city_work; }
            set { _city_work = value; }
        }

        private int _town_work = -1;
        private int town_work
        {
            get { return _town_work; }
            set { _town_work = value; }
        }

        private int _district_work = -1;
        private int district_work
        {
            get { return _district_work; }
            set { _district_work = value; }
        }

        private int _street_work = -1;
        private int street_work
        {
            get { return _street_work; }
            set { _street_work = value; }
        }

        private string _taxname = "";
        public string taxname
        {
            get { return _taxname; }
            set { _taxname = value; }
        }

        private string _taxnumber = "";
        public string taxnumber
        {
            get { return _taxnumber; }
            set { _taxnumber = value; }
        }

        private string _zipcode = "";
        public string zipcode
        {
            get { return _zipcode; }
            set { _zipcode = value; }
        }

        /// <summary>
        /// createdate and lastupdate have no initializer, so a new contact reads DateTime.MinValue
        /// for both until they are set.
        /// </summary>
        private DateTime _createdate;
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        private DateTime _lastupdate;
        public DateTime lastupdate
        {
            get { return _lastupdate; }
            set { _lastupdate = value; }
        }

        /// <summary>
        /// Unlike the text fields, groups has no initializer and is null on a new instance; check
        /// before iterating.
        /// </summary>
        public List<Group> groups {get; set; }

        /// <summary>
        /// False on a new instance; nothing in this class sets it.
        /// </summary>
        public bool isExists { get; set; }
    }

    /// <summary>
    /// GSMCheck's three members are auto-properties, so gsmno starts null here, unlike
    /// ContactInfo's empty strings.
    /// </summary>
    public class GSMCheck
    { 
        public string gsmno { get; set; }
        /// <summary>
        /// exists is kept as an int; its values are not interpreted anywhere in this file.
        /// </summary>
        public int exists { get; set; }
        public int contactId { get; set; }
    }
}
