/*
 * Blacklist reply holding Response, entries and distinct GSM numbers, all created empty up front.
 */
using System;
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class ResponseBlackList
    {
        public Response Response = new Response();
        public List<BlackList> BlackList = new List<BlackList>();
        public HashSet<String> GSMList = new HashSet<String>();
    }
}
