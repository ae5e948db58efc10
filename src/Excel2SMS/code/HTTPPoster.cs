/*
 * Sends HTTP requests and returns each response body as a string. Three helpers post through
 * WebClient: form fields, ASCII text or UTF-8 text. myWebRequest builds an HttpWebRequest for a
 * chosen Method and passes it to myWebResponse, which reads the reply as UTF-8. Network failures
 * and error statuses reach the caller as exceptions.
 */
using System.Text;
using System.Net;
using System.Collections.Specialized;
using System.IO;

namespace Excel2SMS.code
{
    public class HTTPPoster
    {
        public static string myNameValueRequest(string url, NameValueCollection nvc)
        {

            WebClient client = new WebClient();
            // UploadValues sends the fields form-encoded with POST, and the reply bytes are
            // decoded as UTF-8 whatever charset the server names.
            byte[] htmlbyte = client.UploadValues(url, nvc);
            
            string htmlcode = Encoding.UTF8.GetString(htmlbyte);

            return htmlcode;



        }

        public static string sendSMSXML(string url,string data)
        {

            // ASCII turns each character outside ASCII into '?', both in the request and in the
            // decoded reply; sendXMLUTF8 keeps such characters.
            byte[] sendData = Encoding.ASCII.GetBytes(data);
            WebClient webClient = new WebClient();
            byte[] responseData = webClient.UploadData(url, sendData);
            string responseCode = Encoding.ASCII.GetString(responseData);

            return responseCode;


        }

        public static string sendXMLUTF8(string url, string data)
        {

            byte[] sendData = Encoding.UTF8.GetBytes(data);
            WebClient webClient = new WebClient();
            byte[] responseData = webClient.UploadData(url, sendData);
            string responseCode = Encoding.UTF8.GetString(responseData);

            return responseCode;


        }


        public static string myWebRequest(Method method, string url, string postData)
        {
            HttpWebRequest webrequest = null;
            StreamWriter requestWriter = null;
           
            webrequest = WebRequest.Create(url) as HttpWebRequest;
            // 300000 ms gives the server five minutes to answer.
            webrequest.Timeout = 300000;
            webrequest.Method = method.ToString();

            // The body goes out at once instead of waiting for a 100-Continue reply; the setting
            // lives on the ServicePoint, which requests to the same host share.
            webrequest.ServicePoint.Expect100Continue=false;

            if (method == Method.POST)
            {
                webrequest.ContentType = "text/xml";

            }
            // Only POST sets the text/xml content type and writes postData, so GET, PUT and DELETE
            // send no body. The writer encodes as UTF-8 and is closed before GetResponse so the
            // request stream is complete.
            if (method == Method.POST)
            {
                requestWriter = new StreamWriter(webrequest.GetRequestStream());

                try
                {
                    requestWriter.Write(postData);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    requestWriter.Close();
                    requestWriter = null;
                }
            }

            string responseData = myWebResponse(webrequest);
            
            return responseData;
        }

        private static string myWebResponse(HttpWebRequest request)
        {
            StreamReader responseReader = null;
            WebResponse response = null;
            string responseData = "";

           
            try
            {
                // GetResponse throws a WebException on an error status; the catch rethrows it, and
                // the finally block still closes the stream and reader.
                response = request.GetResponse();
                responseReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                responseData = responseReader.ReadToEnd();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (response != null)
                    response.GetResponseStream().Close();
                if (responseReader != null)
                    responseReader.Close();
                responseReader = null;
            }
           

            return responseData;
        }
    }
}
