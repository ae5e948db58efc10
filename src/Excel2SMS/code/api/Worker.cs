/*
 * Wraps each endpoint of the REST service in a method that formats a URL, sends it through
 * HTTPPoster.myWebRequest with GET or POST, and deserializes the JSON body with Json.NET into a
 * typed response. All URLs derive from the RestURL setting. Every call except getToken puts
 * Excel2SMS2010.Globals.Token into the {0} slot, so that token has to be set before those calls;
 * getToken only returns the service Response and stores nothing. Most methods catch any exception
 * and return a response whose Response carries code 99 and a fixed retry message, so callers check
 * the code rather than catch. The group membership calls turn failures into false, the blacklist
 * list calls return an empty object, and isInBlackList lets exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Excel2SMS2010;

namespace Excel2SMS.code.api
{

    public class Worker
    {
        /// <summary>
        /// Sent as the fields query parameter by getContact; with this initial value each contact
        /// query asks for email.
        /// </summary>
        private String _fields = "email";

        /// <summary>
        /// Base of every endpoint below, read from the settings when the class is first used. Paths
        /// are appended directly, so the setting must end with a slash.
        /// </summary>
        private static String URL = Excel2SMS2010.Properties.Settings.Default.RestURL;
        private static String TokenURL = URL + "token";
        private static String GetGroupURL = URL + "group?token={0}";
        /// <summary>
        /// {1} is the group id and {2} the contact id, both path segments; {0} is the token in
        /// every template.
        /// </summary>
        private static String addContactToGroup = URL + "group/add/{1}/{2}?token={0}";
        private static String dropContactFromGroup = URL + "group/drop/{1}/{2}?token={0}";
        /// <summary>
        /// {1} is limit and {2} is offset, and getContact passes them in that order.
        /// </summary>
        private static String GetContactURL = URL + "contact?token={0}&limit={1}&offset={2}";
        private static String GetContactDetailURL = URL + "contact/{1}?token={0}";
        private static String CheckGsmList = URL + "contact/checkgsm?token={0}";
        /// <summary>
        /// Dates go in as yyyy-MM-dd text and the originator URL-encoded, as filled by
        /// getPacketReport.
        /// </summary>
        private static String PacketURL = URL + "report/?token={0}&startdate={1}&enddate={2}&originator={3}";
        private static String PacketDetail = URL + "report/{1}?token={0}";
        private static String BlackListAdd = URL + "blacklist/add?token={0}";
        private static String BlackListDrop = URL + "blacklist/drop?token={0}";
        private static String BlackList = URL + "blacklist?token={0}";
        private static String BlackListGSM = URL + "blacklist/gsm?token={0}";
        /// <summary>
        /// {1} is the GSM number checked by isInBlackList; that reply is read as plain text, not
        /// JSON.
        /// </summary>
        private static String isInBlackListURL = URL + "blacklist/{1}?token={0}";

        /// <summary>
        /// account servisinden Token almak için kullanılıyor.
        /// Burada bir User Serialize oluşturuyor, oluşan User Serialize objesi json a çevriliyor.
        /// Json a çevrilen bu obje ile birlikte token url ine giderek ResponseSerialize cevabını alıyoruz
        /// ve içindeki Response objesine geri dönüyoruz.
        /// </summary>
        public Response getToken(String username, String vendorcode, String password)
        {
            // User.getJson gives the credential body, and the ResponseSerialize wrapper in the
            // reply is unwrapped to its Response.
            try
            {
                User user = new User(username, vendorcode, password);
                String json = user.getJson();
                var jsonResponse = HTTPPoster.myWebRequest(Method.POST, TokenURL, json);
                ResponseSerialize deserializedResponse = JsonConvert.DeserializeObject<ResponseSerialize>(jsonResponse);

                return deserializedResponse.Response;
            }
            catch (Exception ex)
            {
                // Any exception from building, sending or parsing becomes code 99 with the fixed
                // retry message.
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                return r;
            }

        }

        /// <summary>
        /// Tüm grupları çekiyor.
        /// </summary>
        public ResponseGroup getGroups(bool needCount)
        {
            try
            {
                // counter is 1 when needCount is true, else 0. The base URL is the same one
                // addGroups posts to.
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, String.Format(GetGroupURL, Excel2SMS2010.Globals.Token) + "&counter=" + (needCount ? 1 : 0), "");
                ResponseGroup deserializedResponse = JsonConvert.DeserializeObject<ResponseGroup>(jsonResponse);
                return deserializedResponse;
            }
            catch (Exception ex)
            {
                // The fallback wraps the code-99 Response in a new ResponseGroup, so its other
                // members keep whatever that type starts with.
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                ResponseGroup res = new ResponseGroup();
                res.Response = r;
                return res;
            }

        }

        public ResponseGroup addGroups(GroupHelper gh)
        {
            try
            {
                // The whole GroupHelper is serialized with Json.NET defaults and POSTed to the
                // group URL that getGroups reads, without the counter parameter.
                String json = JsonConvert.SerializeObject(gh);
                var jsonResponse = HTTPPoster.myWebRequest(Method.POST, String.Format(GetGroupURL, Excel2SMS2010.Globals.Token), json);
                ResponseGroup deserializedResponse = JsonConvert.DeserializeObject<ResponseGroup>(jsonResponse);
                return deserializedResponse;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                ResponseGroup res = new ResponseGroup();
                res.Response = r;
                return res;
            }

        }

        public ResponseGSMCheck checkGSM(Dictionary<String, ContactInfo> myMap)
        {
            try
            {
                ResponseGSMCheck res = new ResponseGSMCheck();
                // An empty map returns a new ResponseGSMCheck at once with no request, and no code
                // 99 is set on it.
                if (myMap.Keys.Count == 0) return res;
                StringBuilder sb = new StringBuilder();
                foreach (var item in myMap.Keys)
                {
                    // Only the keys are sent; the ContactInfo values play no part in the request.
                    sb.Append(item).Append(",");
                }

                // Keys are written unquoted, so they must be numeric text for the body to be valid
                // JSON. Substring drops the trailing comma, so keys 111 and 222 give
                // {"GSMList":[111,222]}.
                String jsonData = "{\"GSMList\":[" + sb.ToString().Substring(0, sb.Length - 1) + "]}";
                var jsonResponse = HTTPPoster.myWebRequest(Method.POST, String.Format(CheckGsmList, Excel2SMS2010.Globals.Token), jsonData);
                ResponseGSMCheck deserializedResponse = JsonConvert.DeserializeObject<ResponseGSMCheck>(jsonResponse);
                return deserializedResponse;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                ResponseGSMCheck res = new ResponseGSMCheck();
                res.Response = r;
                return res;
            }

        }

        /// <summary>
        /// Contactları çekiyor
        /// </summary>
        public ResponseContact getContact(int groupId, Dictionary<String, String> myMap, int offset, int limit)
        {
            try
            {
                // limit fills {1} and offset fills {2}. A groupId of -1 leaves out the group
                // filter.
                string url = string.Format(GetContactURL, Excel2SMS2010.Globals.Token, limit, offset);
                if (groupId != -1)
                    url += "&groupId=" + groupId;
                if (!String.IsNullOrEmpty(_fields))
                    url += "&fields=" + _fields;
                // Each map entry becomes an extra filter; the key goes in raw and only the value
                // is encoded. For example, groupId 5, limit 50, offset 0 and name "a b" give
                // contact?token=T&limit=50&offset=0&groupId=5&fields=email&name=a+b.
                foreach (var item in myMap.Keys)
                {
                    url += "&" + item + "=" + WebUtility.UrlEncode(myMap[item]);
                }
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, url, "");
                ResponseContact deserializedResponse = JsonConvert.DeserializeObject<ResponseContact>(jsonResponse);
                return deserializedResponse;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                ResponseContact res = new ResponseContact();
                res.Response = r;
                return res;
            }
        }

        public ResponseContact getContactDetail(int contactId)
        {
            try
            {
                // The contact id fills path slot {1}, and the reply is parsed as the same
                // ResponseContact type the list call uses.
                string url = string.Format(GetContactDetailURL,
                                Excel2SMS2010.Globals.Token, contactId);
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, url, "");
                ResponseContact deserializedResponse = JsonConvert.DeserializeObject<ResponseContact>(jsonResponse);
                return deserializedResponse;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                ResponseContact res = new ResponseContact();
                res.Response = r;
                return res;
            }

        }

        public ResponseContact saveContact(ContactInfo c)
        {
            try
            {
                String json = JsonConvert.SerializeObject(c);
                // Formatting the list template with empty limit and offset yields
                // contact?token=…&limit=&offset=, and the ContactInfo is POSTed there as JSON.
                var jsonResponse = HTTPPoster.myWebRequest(Method.POST, String.Format(GetContactURL, Excel2SMS2010.Globals.Token, "", ""), json);
                ResponseContact deserializedResponse = JsonConvert.DeserializeObject<ResponseContact>(jsonResponse);
                return deserializedResponse;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                ResponseContact res = new ResponseContact();
                res.Response = r;
                return res;
            }

        }

        public Response saveContact(ContactSync c)
        {
            try
            {
                String json = JsonConvert.SerializeObject(c);
                // Uses the same endpoint as the ContactInfo overload, but the reply is read as a
                // ResponseSerialize and only its Response is returned.
                var jsonResponse = HTTPPoster.myWebRequest(Method.POST, string.Format(GetContactURL, Excel2SMS2010.Globals.Token, "", ""), json);
                ResponseSerialize deserializedResponse = JsonConvert.DeserializeObject<ResponseSerialize>(jsonResponse);
                return deserializedResponse.Response;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                return r;
            }

        }

        public bool AddContactToGroup(Int32 groupId, Int32 contactId)
        {
            try
            {
                // A GET performs the change. Success means the parsed code is exactly 0; any
                // exception, including a reply without a Response, yields false.
                string url = string.Format(addContactToGroup,
                    Excel2SMS2010.Globals.Token, groupId, contactId);
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, url, "");
                ResponseSerialize deserializedResponse = JsonConvert.DeserializeObject<ResponseSerialize>(jsonResponse);
                return deserializedResponse.Response.code == 0;
            }
            catch
            {
                return false;
            }
        }

        public bool DropContactFromGroup(Int32 groupId, Int32 contactId)
        {
            try
            {
                // Mirrors AddContactToGroup on the drop path, with the same code-0 rule.
                string url = string.Format(dropContactFromGroup,
                    Excel2SMS2010.Globals.Token, groupId, contactId);
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, url, "");
                ResponseSerialize deserializedResponse = JsonConvert.DeserializeObject<ResponseSerialize>(jsonResponse);
                return deserializedResponse.Response.code == 0;
            }
            catch
            {
                return false;
            }
        }

        public ResponseReportPacket getPacketReport(DateTime startDate, DateTime enddate, String originator)
        {
            try
            {
                // Only the date part is sent, so times of day are discarded and a start and end on
                // the same day give equal startdate and enddate.
                string url = string.Format(PacketURL,
                    Excel2SMS2010.Globals.Token,
                    startDate.ToString("yyyy-MM-dd"),
                    enddate.ToString("yyyy-MM-dd"),
                    WebUtility.UrlEncode(originator));
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, url, "");
                ResponseReportPacket res = JsonConvert.DeserializeObject<ResponseReportPacket>(jsonResponse);
                return res;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                ResponseReportPacket res = new ResponseReportPacket();
                res.Response = r;

                return res;
            }
        }

        public ResponsePacketDetail getPacketDetail(String packetId)
        {
            try
            {
                // packetId goes into the path as given, without URL encoding.
                string url = string.Format(PacketDetail,
                    Excel2SMS2010.Globals.Token,
                    packetId);
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, url, "");
                ResponsePacketDetail res = JsonConvert.DeserializeObject<ResponsePacketDetail>(jsonResponse);
                return res;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                ResponsePacketDetail res = new ResponsePacketDetail();
                res.Response = r;
                return res;
            }
        }

        public Response addBlackList(BlacklistSync sync)
        {
            try
            {

                // The BlacklistSync is POSTed whole. Add and drop differ only in the path, and
                // each returns the unwrapped Response or the code-99 fallback.
                String json = JsonConvert.SerializeObject(sync);
                var jsonResponse = HTTPPoster.myWebRequest(Method.POST, string.Format(BlackListAdd, Excel2SMS2010.Globals.Token), json);
                ResponseSerialize deserializedResponse = JsonConvert.DeserializeObject<ResponseSerialize>(jsonResponse);
                return deserializedResponse.Response;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                return r;
            }

        }

        public Response dropBlackList(BlacklistSync sync)
        {
            try
            {
                String json = JsonConvert.SerializeObject(sync);
                var jsonResponse = HTTPPoster.myWebRequest(Method.POST, string.Format(BlackListDrop, Excel2SMS2010.Globals.Token), json);
                ResponseSerialize deserializedResponse = JsonConvert.DeserializeObject<ResponseSerialize>(jsonResponse);
                return deserializedResponse.Response;
            }
            catch (Exception ex)
            {
                Response r = new Response();
                r.code = 99;
                r.description = "Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz";
                return r;
            }

        }

        public ResponseBlackList getBlackList()
        {
            try
            {
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, string.Format(BlackList, Excel2SMS2010.Globals.Token), "");
                ResponseBlackList deserializedResponse = JsonConvert.DeserializeObject<ResponseBlackList>(jsonResponse);
                return deserializedResponse;
            }
            catch (Exception ex)
            {
                // A failure here yields a new ResponseBlackList with empty BlackList and GSMList
                // collections and a new Response, not code 99.
                return new ResponseBlackList();
            }
        }

        public ResponseBlackList getBlackListOnlyGSM()
        {
            try
            {
                // Same handling as getBlackList, against the blacklist/gsm path.
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, string.Format(BlackListGSM, Excel2SMS2010.Globals.Token), "");
                ResponseBlackList deserializedResponse = JsonConvert.DeserializeObject<ResponseBlackList>(jsonResponse);
                return deserializedResponse;
            }
            catch (Exception ex)
            {
                return new ResponseBlackList();
            }
        }

        public bool isInBlackList(String gsmno)
        {
            try
            {
                string url = string.Format(isInBlackListURL,
                    Excel2SMS2010.Globals.Token, gsmno);
                var jsonResponse = HTTPPoster.myWebRequest(Method.GET, url, "");
                // The body is compared as raw text: exactly "0" means not listed, and any other
                // body, including an empty one, counts as listed.
                return jsonResponse == "0" ? false : true;
            }
            catch
            {
                // Exceptions from the request or formatting propagate to the caller instead of
                // being turned into a result.
                throw;
            }
        }
    }
}
