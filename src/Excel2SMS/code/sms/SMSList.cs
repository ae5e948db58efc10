/*
 * Sorts outgoing messages into four lists by text length, counts the credits they need, and turns
 * each list into XML packets for the sending service. add chooses the list. save builds packets
 * list by list, single-part first. send splits one list into packets of a fixed size and moves the
 * scheduled time forward between packets. Credentials are read from Globals.SMSUser while packets
 * are built.
 */
using Excel2SMS.code.api;
using Excel2SMS2010;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Serialization;

namespace Excel2SMS.code.sms
{
    public class SMSList
    {
        public List<SMSInfo> singleList = new List<SMSInfo>();
        public List<SMSInfo> concat2List = new List<SMSInfo>();
        public List<SMSInfo> concat3List = new List<SMSInfo>();
        public List<SMSInfo> concat4List = new List<SMSInfo>();
        public int getTotalNeedCredit()
        {
            // One credit per part: 3 single and 2 two-part messages need 3 + 2×2 = 7.
            return singleList.Count + (concat2List.Count * 2) + (concat3List.Count * 3) + (concat4List.Count * 4);
        }
        /// <summary>
        /// Gelen telefon numarası ve mesaj karakter sayısına göre ilgili listeye ekler
        /// </summary>
        /// <param name="gsmno">gsm no</param>
        /// <param name="messagebody">mesaj karakter dizisi</param>
        /// <returns>başarılı ise true döner</returns>
        public bool add(string gsmno,string messagebody)
        {
            // The bounds 160, 306, 459 and 612 are the usual limits for one to four concatenated
            // SMS parts. For example, 200 characters goes to concat2List, and 613 or more returns
            // false. An empty text counts as single; a null text throws.
            int length = messagebody.Length;
            if (length > 612)
            {
                return false;
            }
            else if (length <= 160)
            {
                singleList.Add(new SMSInfo(gsmno, messagebody));
                return true;
            }
            else if (length > 160 && length <= 306)
            {
                concat2List.Add(new SMSInfo(gsmno, messagebody));
                return true;
            }
            else if (length > 306 && length <= 459)
            {
                concat3List.Add(new SMSInfo(gsmno, messagebody));
                return true;
            }
            else if (length > 459 && length <= 612)
            {
                concat4List.Add(new SMSInfo(gsmno, messagebody));
                return true;
            }
            return false;
        }
        public List<String> save(DateTime senddate,string originator, int sendType, int smsPerPacket, int packetPerMinute)
        {
            // sendType 0 puts up to 30000 messages in one packet with no delay between packets.
            if (sendType == 0)
            {
                smsPerPacket = 30000;
                packetPerMinute = 0;
            }
            List<string> packets = new List<string>();
            if (singleList.Count > 0)
            {
                // Single messages use action 1 and every concatenated list uses 41. Each list
                // starts again from the same senddate, so spacing between packets does not carry
                // over from one list to the next.
                List<string> list1 = send(singleList, senddate, originator, smsPerPacket, packetPerMinute, 1);
                foreach (string item in list1)
                    packets.Add(item);
            }
            if (concat2List.Count > 0)
            {
                List<string> list2 = send(concat2List, senddate, originator, smsPerPacket, packetPerMinute, 41);
                foreach (string item in list2)
                    packets.Add(item);
            }
            if (concat3List.Count > 0)
            {
                List<string> list3 = send(concat3List, senddate, originator, smsPerPacket, packetPerMinute, 41);
                foreach (string item in list3)
                    packets.Add(item);
            }
            if (concat4List.Count > 0)
            {
                List<string> list4 = send(concat4List, senddate, originator, smsPerPacket, packetPerMinute, 41);
                foreach (string item in list4)
                    packets.Add(item);
            }
            return packets;
        }
        private List<string> send(List<SMSInfo> list, DateTime senddate, string originator, int smsPerPacket, int packetPerminute, int action)
        {
            List<String> packets = new List<String>();
            // Placeholders: {0} action, {1} message fragments, {2} originator, {3} send time as
            // day, month, year, hour and minute digits, {4}-{5} username and vendor code, {6}
            // password.
            string strTotalMessageBody = @"<MainmsgBody><UserName>{4}-{5}</UserName><PassWord>{6}</PassWord><Action>{0}</Action><Messages>{1}</Messages><Originator>{2}</Originator><SDate>{3}</SDate></MainmsgBody>";
            int i = 0;
            StringBuilder sb = new StringBuilder();
            foreach (SMSInfo item in list)
            {
                // Append calls SMSInfo.ToString and adds its XML fragment.
                sb.Append(item);
                // A packet closes after every smsPerPacket messages. With 2 per packet and 5
                // messages, packets close after the 2nd and 4th, and the last one is flushed
                // below, scheduled at t, t+m and t+2m for m minutes. A smsPerPacket of 0 makes the
                // modulo throw DivideByZeroException.
                if ((i + 1) % smsPerPacket == 0)
                {
                    // Originator and credentials are XML-escaped with SecurityElement.Escape; the
                    // message text reaches the packet only through SMSInfo.ToString.
                    string strInfo = string.Format(strTotalMessageBody, action, sb.ToString(), SecurityElement.Escape(originator), senddate.ToString("ddMMyyyyHHmm"), SecurityElement.Escape(Globals.SMSUser.username), SecurityElement.Escape(Globals.SMSUser.vendorcode), SecurityElement.Escape(Globals.SMSUser.password));
                    packets.Add(strInfo);
                    senddate = senddate.AddMinutes(packetPerminute);
                    sb = new StringBuilder();
                }
                i += 1;
            }
            //Son paket gönderim
            if (sb.Length > 0)
            {
                // Leftover messages that do not fill a packet go out as a final packet at the
                // advanced time; when the count is an exact multiple of smsPerPacket, nothing is
                // left over.
                string strInfo = string.Format(strTotalMessageBody, action, sb.ToString(), SecurityElement.Escape(originator), senddate.ToString("ddMMyyyyHHmm"), SecurityElement.Escape(Globals.SMSUser.username), SecurityElement.Escape(Globals.SMSUser.vendorcode), SecurityElement.Escape(Globals.SMSUser.password));
                packets.Add(strInfo);
            }
            return packets;
        }
    }
}
