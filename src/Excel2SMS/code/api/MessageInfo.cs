/*
 * Holds one sent-message report row: recipient number and name, message text, send time and a
 * numeric status with a readable label.
 */
using System;

namespace Excel2SMS.code.api
{
    public class MessageInfo
    {
        public int status
        {
            set;
            get;
        }
        public String statusString
        {
            get
            {
                // Maps status to a Turkish label: 0 gives İletildi (delivered), 1 gives
                // İletilemedi (not delivered), and any other value gives Rapor Beklemede (report
                // pending). An unset status is 0 and so reads as delivered.
                if (status==0)
                {
                    return "İletildi";
                }
                else if (status == 1)
                {
                    return "İletilemedi";
                }
                else
                {
                    return "Rapor Beklemede";
                }
            }
        }
        public DateTime senddate
        {
            set;
            get;
        }
        public string gsmno
        {
            set;
            get;
        }
        public string firstname
        {
            set;
            get;
        }
        public string lastname
        {
            set;
            get;
        }
        public string msgbody
        {
            set;
            get;
        }
    }
}
