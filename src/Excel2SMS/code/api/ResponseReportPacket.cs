/*
 * A report listing's answer: its status and the packets found, each a ReportClass.
 */
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class ResponseReportPacket
    {
        public Response Response = new Response();
        public List<ReportClass> Packets = new List<ReportClass>();
    }
}
