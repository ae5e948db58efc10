using System;
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    /// <summary>
    /// One packet of the delivery report; Messages is filled by the packet's detail.
    /// </summary>
    public class ReportClass
    {
        public string packetId { get; set; }
        public string originator { get; set; }
        public DateTime senddate { get; set; }
        public List<MessageInfo> Messages = new List<MessageInfo>();
    }
}
