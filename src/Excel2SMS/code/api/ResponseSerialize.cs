/*
 * Wraps one Response value in a property of the same name.
 */
namespace Excel2SMS.code.api
{
    public class ResponseSerialize
    {
        public Response Response { get; set; }
    }
}
