using System;
using System.Windows.Forms;

namespace Excel2SMS.code.wins
{
    /// <summary>
    /// Shows the help of the form named formName, written in the language file beside the form's
    /// translations, as Forms/help_form/Help_&lt;formName&gt;. A node named formName itself would be
    /// taken for the form's own node by Language's //-paths.
    /// </summary>
    public partial class help_form : Form
    {
        public help_form(String formName)
        {
            InitializeComponent();
            Language lang = new Language(this);
            this.txtHelp.Text = lang.getValue("Help_" + formName, formName);
        }
    }
}
