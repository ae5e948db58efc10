using System;
using Excel2SMS.code;
using Excel2SMS.code.api;

namespace Excel2SMS2010
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Restores the saved account, logging in again, and takes a REST token for it.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            Globals.SMSUser = FileHelper.getUserInfo();
            if (Globals.SMSUser != null && Globals.SMSUser.isLogin)
            {
                Globals.Token = new Worker().getToken(Globals.SMSUser.username, Globals.SMSUser.vendorcode, Globals.SMSUser.password).token;
            }
        }

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
        }
        
        #endregion
    }
}
