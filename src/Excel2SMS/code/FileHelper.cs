using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
namespace Excel2SMS.code
{
    /// <summary>
    /// 文件读写帮助类
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 获取应用程序运行地址
        /// </summary>
        /// <returns>应用程序运行地址</returns>
        public static String GetApplicationPath()
        {
            String fullPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
            return Path.GetDirectoryName(fullPath);
        }
        /// <summary>
        /// 保存短信到本地
        /// </summary>
        /// <param name="xmlData">xml数据</param>
        /// <param name="guid">guid</param>
        /// <returns>保存地址</returns>
        public static String saveSMSInfo(String xmlData, String guid)
        {
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data"))
            {
                Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data");
            }
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data\\sms\\"))
            {
                Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data\\sms\\");
            }
            if (!File.Exists(FileHelper.GetApplicationPath() + "\\data\\sms\\" + guid + ".xml"))
            {
                File.WriteAllText(FileHelper.GetApplicationPath() + "\\data\\sms\\" + guid + ".xml", "");
            }
            // Appending means repeated calls with the same guid concatenate their XML into one
            // file rather than replacing it.
            File.AppendAllText(FileHelper.GetApplicationPath() + "\\data\\sms\\" + guid + ".xml", xmlData, Encoding.UTF8);
            return FileHelper.GetApplicationPath() + "\\data\\sms\\" + guid + ".xml";
        }
        /// <summary>
        /// 移动已发送信息
        /// </summary>
        /// <param name="xmlfile">文件路径</param>
        /// <param name="id">guid</param>
        public static void moveSended(String xmlfile, String id)
        {
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data"))
            {
                Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data");
            }
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data\\send\\"))
            {
                Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data\\send\\");
            }
            // File.Move throws if the source is missing or data\send already holds <id>.xml, so
            // each id can be moved there only once.
            File.Move(xmlfile, FileHelper.GetApplicationPath() + "\\data\\send\\" + id + ".xml");
        }
        /// <summary>
        /// 保存用户信息
        /// </summary>
        /// <param name="logText">要保存的文本</param>
        public static void saveUserInfo(String logText)
        {
            if (!Directory.Exists(FileHelper.GetApplicationPath() + "\\data"))
            {
                Directory.CreateDirectory(FileHelper.GetApplicationPath() + "\\data");
            }
            if (!File.Exists(FileHelper.GetApplicationPath() + "\\data\\u"))
            {
                File.WriteAllText(FileHelper.GetApplicationPath() + "\\data\\u", "");
            }
            // WriteAllText replaces any earlier content, so only the most recently saved user is
            // kept, and it is stored in encrypted form.
            File.WriteAllText(FileHelper.GetApplicationPath() + "\\data\\u", new TripleDES().Encrypt(logText), Encoding.UTF8);
        }
        /// <summary>
        /// 读取用户信息
        /// </summary>
        /// <returns></returns>
        public static SMSUserInfo getUserInfo()
        {
            SMSUserInfo userInfo = new SMSUserInfo();
            try
            {
                String userdata = File.ReadAllText(FileHelper.GetApplicationPath() + "\\data\\u", Encoding.UTF8);
                userdata = new TripleDES().Decrypt(userdata);
                System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                xd.LoadXml(userdata);
                System.Xml.XmlNode xn = xd.SelectSingleNode("//MainReportRoot");
                if (xn != null)
                {
                    // UserName must hold exactly one '-', e.g. "user-01" gives userName "user" and
                    // VendorCode "01"; any other shape leaves userInfo as the empty new
                    // SMSUserInfo.
                    String[] s = xn.SelectSingleNode("UserName").InnerText.Split('-');
                    if (s.Length == 2)
                    {
                        String userName = s[0];
                        String VendorCode = s[1];
                        String passWord = xn.SelectSingleNode("PassWord").InnerText;
                        userInfo = SMSHelper.login(userName, VendorCode, passWord);
                        // The stored credentials overwrite these fields on whatever object login
                        // returned.
                        userInfo.password = passWord;
                        userInfo.username = userName;
                        userInfo.vendorcode = VendorCode;
                    }
                }
            }
            catch
            {
                // Any exception returns null instead of the empty object returned when nothing
                // matches. Causes include a missing file, text that fails to decrypt, malformed
                // XML, a missing UserName or PassWord node, or a failure in login.
                return null;
            }
            return userInfo;
        }
    }
}
