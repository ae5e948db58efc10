/*
 * Result envelope of service calls with a code, description and token; the constructor starts code
 * at 99.
 */
using Newtonsoft.Json;

namespace Excel2SMS.code.api
{
    public class Response
    {

        public int code { get; set; }
        public string description { get; set; }
        public string token { get; set; }
        public Response()
        {
            this.code = 99;
        }
    }
}
