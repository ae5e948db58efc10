using System;
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    /// <summary>
    /// GSMList starts empty.
    /// </summary>
    public class BlacklistSync
    {
        public List<String> GSMList = new List<String>();
    }
}
