/*
 * Pairs one number with one message text. ToString renders the Mesgbody/Number XML fragment that
 * SMSList.send appends once per recipient, with the text passed through
 * PortalSecurity.ConvertASCII and the number through PortalSecurity.parseGSM with argument 10.
 */
using System.Xml.Serialization;

namespace Excel2SMS.code.sms
{
    public class SMSInfo
    {
        private string gsmno, messagebody;
        public string GSMNo { get { return gsmno; } set { this.gsmno = value; } }
        public string MessageBody { get { return messagebody; } set { this.messagebody = value; } }

        public SMSInfo(string gsmno, string messagebody)
        {
            GSMNo = gsmno;
            MessageBody = messagebody;
        }

        public override string ToString()
        {
            return @"<Mesgbody>" + PortalSecurity.ConvertASCII(messagebody) + "</Mesgbody><Number>" + PortalSecurity.parseGSM(gsmno, 10) + "</Number>";

        }
    }
}
