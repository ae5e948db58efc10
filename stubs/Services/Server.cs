// Stand-in for the provider's servers, which these machines can't reach: the SMS gateway (/gateway),
// the REST service (/serv/...) and the registration service (/registerxml.aspx), doing their work on
// data kept in memory, per account. Usage: Services.exe [prefix] [accounts.csv]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using Excel2SMS.code.api;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Services
{
    public class Account
    {
        public string username, vendorcode, password;
        public int credit;
        public List<string> originators;
        public List<Group> groups = new List<Group>();
        public List<ContactInfo> contacts = new List<ContactInfo>();
        /// <summary>"groupId/contactId" of each contact in a group.</summary>
        public HashSet<string> members = new HashSet<string>();
        public List<string> blacklist = new List<string>();
        public List<ReportClass> packets = new List<ReportClass>();
    }

    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<Account> accounts = new List<Account>();
        private readonly Dictionary<string, Account> tokens = new Dictionary<string, Account>();
        public readonly List<XmlDocument> registrations = new List<XmlDocument>();
        private int nextId = 1;

        /// <summary>
        /// accountsFile: lines starting with # are skipped; a header row, then username,vendorcode,password,credit,originators (separated by |).
        /// </summary>
        public Server(string prefix, string accountsFile)
        {
            listener.Prefixes.Add(prefix);
            foreach (string line in File.ReadAllLines(accountsFile).Where(l => l.Trim() != "" && !l.StartsWith("#")).Skip(1))
            {
                string[] f = line.Split(',');
                accounts.Add(new Account { username = f[0], vendorcode = f[1], password = f[2], credit = int.Parse(f[3]), originators = f[4].Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList() });
            }
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8765/";
            new Server(prefix, args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.csv")).Start();
            Console.WriteLine("Stand-in services listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                string answer;
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    answer = Handle(context.Request.Url.AbsolutePath, context.Request.QueryString, body);
                }
                catch (Exception e)
                {
                    answer = "err " + e.Message.Replace("\n", " ");
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.KeepAlive = false;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private Account Find(string userName, string password)
        {
            return accounts.Find(a => a.username + "-" + a.vendorcode == userName && a.password == password);
        }

        private static Response Answer(int code, string description)
        {
            return new Response { code = code, description = description };
        }

        private static string Json(Response response)
        {
            return JsonConvert.SerializeObject(new ResponseSerialize { Response = response });
        }

        private string Handle(string path, NameValueCollection q, string body)
        {
            if (path == "/gateway")
                return Gateway(body);
            if (path == "/registerxml.aspx")
                return Register(body);
            if (path == "/serv/token")
            {
                User user = JsonConvert.DeserializeObject<User>(body);
                Account account = Find(user.Username + "-" + user.Vendorcode, user.Password);
                if (account == null)
                    return Json(Answer(1, "Kullanıcı adı veya şifre hatalı"));
                Response response = Answer(0, "OK");
                response.token = Guid.NewGuid().ToString("N");
                tokens.Add(response.token, account);
                return Json(response);
            }
            Account a;
            if (!path.StartsWith("/serv/") || q["token"] == null || !tokens.TryGetValue(q["token"], out a))
                return Json(Answer(2, "Geçersiz token"));
            string[] parts = path.Substring(6).Trim('/').Split('/');
            switch (parts[0])
            {
                case "group": return Groups(a, parts, q, body);
                case "contact": return Contacts(a, parts, q, body);
                case "report": return Report(a, parts, q);
                case "blacklist": return BlackList(a, parts, body);
            }
            return Json(Answer(3, "Bilinmeyen adres"));
        }

        /// <summary>
        /// Action 4 logs in: the credit, then each originator, one a line. Action 1 or 41 sends a packet.
        /// A refusal is one line of text.
        /// </summary>
        private string Gateway(string body)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            XmlElement root = doc.DocumentElement;
            Account a = Find(root["UserName"].InnerText, root["PassWord"].InnerText);
            if (a == null)
                return "err user name or password is wrong";
            string action = root["Action"].InnerText;
            if (action == "4")
                return a.credit + "\n" + string.Concat(a.originators.Select(o => o + "\n"));
            if (action != "1" && action != "41")
                return "err unknown action " + action;
            if (!a.originators.Contains(root["Originator"].InnerText))
                return "err originator is not the account's";
            ReportClass packet = new ReportClass { packetId = (nextId++).ToString(), originator = root["Originator"].InnerText, senddate = DateTime.ParseExact(root["SDate"].InnerText, "ddMMyyyyHHmm", CultureInfo.InvariantCulture) };
            XmlNodeList numbers = root.SelectNodes("Messages/Number"), texts = root.SelectNodes("Messages/Mesgbody");
            int parts = 0;
            for (int i = 0; i < numbers.Count; i++)
            {
                int length = texts[i].InnerText.Length;
                if (!System.Text.RegularExpressions.Regex.IsMatch(numbers[i].InnerText, "^[0-9]{10}$") || length > 612)
                    return "err wrong number or message at " + (i + 1);
                parts += length <= 160 ? 1 : length <= 306 ? 2 : length <= 459 ? 3 : 4;
                packet.Messages.Add(new MessageInfo { gsmno = numbers[i].InnerText, msgbody = texts[i].InnerText, senddate = packet.senddate });
            }
            if (parts > a.credit)
                return "err credit is not enough";
            a.credit -= parts;
            a.packets.Add(packet);
            return "ID:" + packet.packetId;
        }

        private string Register(string body)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            foreach (string field in new[] { "companyname", "contactname", "email" })
            {
                XmlElement element = doc.DocumentElement[field];
                if (element == null || element.InnerText.Trim() == "")
                    return "err " + field + " is empty";
            }
            registrations.Add(doc);
            return "ok";
        }

        private string Groups(Account a, string[] parts, NameValueCollection q, string body)
        {
            if (parts.Length == 4)
            {
                string member = parts[2] + "/" + parts[3];
                if (!a.groups.Exists(g => g.groupId.ToString() == parts[2]) || !a.contacts.Exists(c => c.contactId.ToString() == parts[3]))
                    return Json(Answer(4, "Grup veya kişi yok"));
                if (parts[1] == "add")
                    a.members.Add(member);
                else
                    a.members.Remove(member);
                return Json(Answer(0, "OK"));
            }
            if (body != "")
            {
                GroupHelper added = JsonConvert.DeserializeObject<GroupHelper>(body);
                foreach (Group g in added.Groups)
                {
                    g.groupId = nextId++;
                    a.groups.Add(g);
                }
                return JsonConvert.SerializeObject(new ResponseGroup { Response = Answer(0, "OK"), Groups = added.Groups });
            }
            foreach (Group g in a.groups)
                g.recordcount = q["counter"] == "1" ? a.members.Count(m => m.StartsWith(g.groupId + "/")) : 0;
            return JsonConvert.SerializeObject(new ResponseGroup { Response = Answer(0, "OK"), Groups = a.groups });
        }

        private ContactInfo Save(Account a, ContactInfo contact)
        {
            contact.lastupdate = DateTime.Now;
            if (contact.contactId == 0)
            {
                contact.contactId = nextId++;
                contact.createdate = contact.lastupdate;
                a.contacts.Add(contact);
                return contact;
            }
            int index = a.contacts.FindIndex(c => c.contactId == contact.contactId);
            if (index < 0)
                return null;
            contact.createdate = a.contacts[index].createdate;
            a.contacts[index] = contact;
            return contact;
        }

        /// <summary>
        /// Sets the contact's groups from the account's memberships as they are now.
        /// </summary>
        private static ContactInfo WithGroups(Account a, ContactInfo contact)
        {
            contact.groups = a.groups.Where(g => a.members.Contains(g.groupId + "/" + contact.contactId)).ToList();
            return contact;
        }

        private string Contacts(Account a, string[] parts, NameValueCollection q, string body)
        {
            if (parts.Length == 2 && parts[1] == "checkgsm")
            {
                ResponseGSMCheck check = new ResponseGSMCheck { Response = Answer(0, "OK") };
                foreach (JToken number in JObject.Parse(body)["GSMList"])
                {
                    ContactInfo c = a.contacts.Find(x => x.gsmno == number.ToString());
                    check.GSMList.Add(new GSMCheck { gsmno = number.ToString(), exists = c == null ? 0 : 1, contactId = c == null ? 0 : c.contactId });
                }
                return JsonConvert.SerializeObject(check);
            }
            if (parts.Length == 2)
            {
                ContactInfo c = a.contacts.Find(x => x.contactId.ToString() == parts[1]);
                if (c == null)
                    return JsonConvert.SerializeObject(new ResponseContact { Response = Answer(5, "Kişi yok") });
                return JsonConvert.SerializeObject(new ResponseContact { Response = Answer(0, "OK"), Contact = WithGroups(a, c) });
            }
            if (body != "")
            {
                JObject posted = JObject.Parse(body);
                if (posted["Contacts"] == null)
                {
                    ContactInfo saved = Save(a, posted.ToObject<ContactInfo>());
                    return JsonConvert.SerializeObject(saved == null ? new ResponseContact { Response = Answer(5, "Kişi yok") } : new ResponseContact { Response = Answer(0, "OK"), Contact = WithGroups(a, saved) });
                }
                ContactSync sync = posted.ToObject<ContactSync>();
                if (sync.GroupId != -1 && !a.groups.Exists(g => g.groupId == sync.GroupId))
                    return Json(Answer(4, "Grup yok"));
                foreach (ContactInfo contact in sync.Contacts)
                {
                    ContactInfo saved = Save(a, contact);
                    if (saved == null)
                        return Json(Answer(5, "Kişi yok"));
                    if (sync.GroupId != -1)
                        a.members.Add(sync.GroupId + "/" + saved.contactId);
                }
                return Json(Answer(0, "OK"));
            }
            IEnumerable<ContactInfo> found = a.contacts;
            if (q["groupId"] != null)
                found = found.Where(c => a.members.Contains(q["groupId"] + "/" + c.contactId));
            foreach (string key in q.AllKeys)
            {
                PropertyInfo field = typeof(ContactInfo).GetProperty(key);
                string value = q[key];
                if (field != null)
                    found = found.Where(c => Convert.ToString(field.GetValue(c)) == value);
            }
            List<ContactInfo> all = found.ToList();
            return JsonConvert.SerializeObject(new ResponseContact { Response = Answer(0, "OK"), Contacts = all.Skip(int.Parse(q["offset"])).Take(int.Parse(q["limit"])).Select(c => WithGroups(a, c)).ToList(), RecordCount = all.Count });
        }

        /// <summary>
        /// A message's status: 2 while the packet's SDate is ahead, 1 for a number on the blacklist, else 0.
        /// </summary>
        private string Report(Account a, string[] parts, NameValueCollection q)
        {
            if (parts.Length == 1)
            {
                DateTime start = DateTime.ParseExact(q["startdate"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                DateTime end = DateTime.ParseExact(q["enddate"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                List<ReportClass> packets = a.packets.Where(p => p.originator == q["originator"] && p.senddate.Date >= start && p.senddate.Date <= end)
                    .Select(p => new ReportClass { packetId = p.packetId, originator = p.originator, senddate = p.senddate }).ToList();
                return JsonConvert.SerializeObject(new ResponseReportPacket { Response = Answer(0, "OK"), Packets = packets });
            }
            ReportClass packet = a.packets.Find(p => p.packetId == parts[1]);
            if (packet == null)
                return JsonConvert.SerializeObject(new ResponsePacketDetail { Response = Answer(6, "Paket yok") });
            ReportClass report = new ReportClass { packetId = packet.packetId, originator = packet.originator, senddate = packet.senddate };
            foreach (MessageInfo m in packet.Messages)
            {
                ContactInfo c = a.contacts.Find(x => x.gsmno == m.gsmno);
                report.Messages.Add(new MessageInfo
                {
                    gsmno = m.gsmno,
                    msgbody = m.msgbody,
                    senddate = m.senddate,
                    status = packet.senddate > DateTime.Now ? 2 : a.blacklist.Contains(m.gsmno) ? 1 : 0,
                    firstname = c == null ? "" : c.firstname,
                    lastname = c == null ? "" : c.lastname
                });
            }
            return JsonConvert.SerializeObject(new ResponsePacketDetail { Response = Answer(0, "OK"), Report = report });
        }

        private string BlackList(Account a, string[] parts, string body)
        {
            if (parts.Length == 1)
                return JsonConvert.SerializeObject(new ResponseBlackList { Response = Answer(0, "OK"), BlackList = a.blacklist.Select(g => new BlackList { gsmno = g }).ToList() });
            if (parts[1] == "gsm")
                return JsonConvert.SerializeObject(new ResponseBlackList { Response = Answer(0, "OK"), GSMList = new HashSet<string>(a.blacklist) });
            if (parts[1] != "add" && parts[1] != "drop")
                return a.blacklist.Contains(parts[1]) ? "1" : "0";
            foreach (string gsm in JsonConvert.DeserializeObject<BlacklistSync>(body).GSMList)
            {
                a.blacklist.Remove(gsm);
                if (parts[1] == "add")
                    a.blacklist.Add(gsm);
            }
            return Json(Answer(0, "OK"));
        }
    }
}
