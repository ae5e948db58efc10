/*
 * Bundles a Response and a ReportClass, each created with the instance.
 */
namespace Excel2SMS.code.api
{
    public class ResponsePacketDetail
    {
        public Response Response = new Response();
        public ReportClass Report = new ReportClass();
    }
}
