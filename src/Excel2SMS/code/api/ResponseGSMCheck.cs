/*
 * A GSM check's answer: its status, then one entry per number checked.
 */
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class ResponseGSMCheck
    {
        public Response Response = new Response();
        public List<GSMCheck> GSMList = new List<GSMCheck>();
    }
}
