/*
 * Keeps a per-language XML file under the application's languages folder as both a lookup table
 * and a catalog that grows while the program runs. Given a form, it walks the form's controls and
 * writes each recognised control's current text under Language/Forms/<form name>, saves the file,
 * and wires Escape-to-close and the help button. After that, getValue, getKeyword and getError
 * look text up by a key passed through ConvertASCII. A missing key is added with a default text
 * and the file is saved at once, so the next run finds it. The three format properties only read
 * and never add entries.
 */
using Excel2SMS.code.api;
using System;
using System.Windows.Forms;
using System.Xml;

namespace Excel2SMS.code
{
    public class Language
    {
        /// <summary>
        /// Evaluated each time an instance is created, so it uses whatever Globals.CurrentLanguage
        /// holds at that moment and points to &lt;application
        /// path&gt;/languages/&lt;language&gt;.xml.
        /// </summary>
        string xmlPath = FileHelper.GetApplicationPath() + "/languages/" + Excel2SMS2010.Globals.CurrentLanguage + ".xml";

        /// <summary>
        /// In-memory copy of the language file; every lookup and every added entry goes through it,
        /// and changes reach disk only through doc.Save.
        /// </summary>
        XmlDocument doc;
        /// <summary>
        /// Element of the current form; only LoadContent sets it, so it stays null when the
        /// constructor gets no form, and getValue and the add methods then cannot be used.
        /// </summary>
        XmlNode formNode;
        Form _form;
        #region "Initialize"
        public string LongDateFormat
        {
            get
            {
                // Only reads and never creates the element, so a language file without
                // longdateformat makes InnerText throw a NullReferenceException.
                return doc.SelectSingleNode("//Language//longdateformat").InnerText;
            }

        }
        public string DateFormat
        {
            get
            {
                // Same read-only lookup as LongDateFormat, for dateformat.
                return doc.SelectSingleNode("//Language//dateformat").InnerText;
            }
        }
        public string NumericFormat
        {
            get
            {
                // Same read-only lookup, for numericformat.
                return doc.SelectSingleNode("//Language//numericformat").InnerText;
            }
        }
        /// <summary>
        /// Dil oluşturucu
        /// </summary>
        /// <param name="form">Form nesnesi</param>
        public Language(Form form)
        {
            // The file is loaded even without a form, so the format properties, getError and
            // getKeyword still work; a missing file makes Load throw.
            doc = new XmlDocument();
            doc.Load(xmlPath);
            _form = form;
            // With a null form only the loaded document is kept and no form section is built.
            if (form != null)
            {
                LoadContent();
            }
        }

        /// <summary>
        /// XPath of the current form element, for example //Language//Forms//MainForm; the control
        /// lookups and getValue append "//" and a key to it.
        /// </summary>
        string currentPath;
        void LoadContent()
        {
            // Reloads the file, replacing the copy the constructor loaded.
            doc = new XmlDocument();
            doc.Load(xmlPath);
            // Creates the Forms section when it is absent; the //Language root must already exist,
            // or AppendChild is called on null.
            XmlNode node = doc.SelectSingleNode("//Language//Forms");
            if (node == null)
            {
                node = doc.CreateElement("Forms");
                doc.SelectSingleNode("//Language").AppendChild(node);
            }
            currentPath = "//Language//Forms//";
            // The form element is found by its converted Name and created on first use, so a
            // renamed form starts a new, empty section.
            node = node.SelectSingleNode(currentPath + ConvertASCII(_form.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(_form.Name));
                doc.SelectSingleNode("//Language//Forms").AppendChild(node);
            }
            currentPath += ConvertASCII(_form.Name);
            formNode = node;
            // Title is seeded from the form's text only when missing, so an edited translation
            // survives; the control entries written by checkControls are overwritten on every load
            // instead.
            node = formNode.SelectSingleNode(currentPath + "//Title");
            if (node == null)
            {
                node = doc.CreateElement("Title");
                node.InnerText = _form.Text;
                formNode.AppendChild(node);
            }
            // All controls are recorded first and the file is saved once; the add methods never
            // save on their own.
            checkControls(_form);
            doc.Save(xmlPath);
            if (_form != null)
            {
                // Every form built with a Language gets these settings. KeyPreview lets the form
                // receive key events before the focused control, so _form_KeyUp can close it on
                // Escape from any field.
                _form.ShowInTaskbar = true;
                //Help
                _form.KeyPreview = true;
                _form.KeyUp += _form_KeyUp;
                _form.HelpButton = true;
                _form.HelpButtonClicked += _form_HelpButtonClicked;
            }
        }

        void _form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens a help window keyed by the form's unconverted Name.
            wins.help_form frm = new wins.help_form(_form.Name);
            frm.Show();
        }

        void _form_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _form.Close();
            }
        }

        #endregion
        #region "Loop"
        /// <summary>
        /// Walks the control tree depth first. Labels, grids, buttons, radio buttons and check
        /// boxes are recorded and their children are not visited. Tab pages are recorded and then
        /// searched. Any other control, such as a panel or tab control, is only searched. ComboBox
        /// items are recorded only through the public addComboBox.
        /// </summary>
        void checkControls(Control control)
        {
            foreach (Control item in control.Controls)
            {
                if (item is Label)
                {
                    addLabel(item);
                }
                else if (item is DataGridView)
                {
                    addDataGridView(item);
                }
                else if (item is Button)
                {
                    addButton(item);
                }
                else if (item is RadioButton)
                {
                    addRadioButton(item);
                }
                else if (item is CheckBox)
                {
                    addCheckBox(item);
                }
                else if (item is TabPage)
                {
                    addTabPage(item);
                    checkControls(item);
                }
                else
                    checkControls(item);
            }

        }
        /// <summary>
        /// Kelimenin dil dosyasındaki karşılığını döndürür, yoksa kendisini döndürür.
        /// </summary>
        public string getValue(string value, string title)
        {
            // The key is searched anywhere below the current form. When it is absent it is created
            // with title as its text and the file is saved immediately, so the first call returns
            // title and later calls return the stored, possibly translated, text.
            XmlNode itemNode = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(value));
            if (itemNode == null)
            {
                itemNode = doc.CreateElement(ConvertASCII(value));
                doc.SelectSingleNode(currentPath).AppendChild(itemNode);
                itemNode.InnerText = title;
                doc.Save(xmlPath);
            }
            return itemNode.InnerText;
        }
        /// <summary>
        /// Same as the overload above, but the key's own text is the default: getValue("Send")
        /// stores and returns Send until the file is edited.
        /// </summary>
        public string getValue(string value)
        {
            XmlNode itemNode = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(value));
            if (itemNode == null)
            {
                itemNode = doc.CreateElement(ConvertASCII(value));
                doc.SelectSingleNode(currentPath).AppendChild(itemNode);
                itemNode.InnerText = value;
                doc.Save(xmlPath);
            }
            return itemNode.InnerText;
        }
        void addButton(Control item)
        {
            Button button = (Button)item;
            XmlNode node = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(button.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(button.Name));
                doc.SelectSingleNode(currentPath).AppendChild(node);
            }
            node.InnerText = button.Text;
        }
        void addLabel(Control item)
        {
            Label label = (Label)item;
            // Disabled labels are left out of the file entirely.
            if (!label.Enabled)
                return;
            XmlNode labelNode = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(label.Name));
            if (labelNode == null)
            {
                labelNode = doc.CreateElement(ConvertASCII(label.Name));
                doc.SelectSingleNode(currentPath).AppendChild(labelNode);
            }
            labelNode.InnerText = label.Text;
        }
        void addDataGridView(Control item)
        {
            DataGridView grid = (DataGridView)item;
            XmlNode gridNode = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(grid.Name));
            if (gridNode == null)
            {
                gridNode = doc.CreateElement(ConvertASCII(grid.Name));
                doc.SelectSingleNode(currentPath).AppendChild(gridNode);
            }
            // Each column gets a child of the grid element, named by its converted column Name and
            // holding its HeaderText.
            foreach (DataGridViewColumn col in grid.Columns)
            {
                XmlNode colNode = gridNode.SelectSingleNode(currentPath + "//" + ConvertASCII(grid.Name) + "//" + ConvertASCII(col.Name));
                if (colNode == null)
                {
                    colNode = doc.CreateElement(ConvertASCII(col.Name));
                    doc.SelectSingleNode(currentPath + "//" + ConvertASCII(grid.Name)).AppendChild(colNode);
                }
                colNode.InnerText = col.HeaderText;
            }
        }
        void addRadioButton(Control item)
        {
            var obj = item as RadioButton;
            XmlNode node = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(obj.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(obj.Name));
                doc.SelectSingleNode(currentPath).AppendChild(node);
            }
            node.InnerText = obj.Text;
        }
        void addCheckBox(Control item)
        {
            CheckBox box = (CheckBox)item;
            XmlNode boxNode = formNode.SelectSingleNode(currentPath + "//" + ConvertASCII(box.Name));
            if (boxNode == null)
            {
                boxNode = doc.CreateElement(ConvertASCII(box.Name));
                doc.SelectSingleNode(currentPath).AppendChild(boxNode);
            }
            boxNode.InnerText = box.Text;
        }
        void addTabPage(Control item)
        {
            TabPage itemPage = (TabPage)item;
            // Unlike the other add methods, this is a relative lookup, so only a direct child of
            // the form element matches, and a new element is appended to formNode itself.
            XmlNode node = formNode.SelectSingleNode(ConvertASCII(itemPage.Name));
            if (node == null)
            {
                node = doc.CreateElement(ConvertASCII(itemPage.Name));
                formNode.AppendChild(node);
            }
            node.InnerText = itemPage.Text;
        }
        public void addComboBox(Control item)
        {
            System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)item;
            // Relative lookup for a direct child of the form element; a new element is appended
            // under currentPath, which selects the first matching form element in the document.
            XmlNode comboNode = formNode.SelectSingleNode(ConvertASCII(combo.Name));
            if (comboNode == null)
            {
                comboNode = doc.CreateElement(ConvertASCII(combo.Name));
                doc.SelectSingleNode(currentPath).AppendChild(comboNode);
            }
            foreach (var item2 in combo.Items)
            {
                try
                {
                    // Item names get a leading underscore because an XML name cannot start with a
                    // digit, for example item 10 becomes _10. If the name is still invalid,
                    // CreateElement throws and the empty catch skips that item.
                    XmlNode node = comboNode.SelectSingleNode("_" + ConvertASCII(Convert.ToString(item2)));
                    if (node == null)
                    {
                        node = doc.CreateElement("_" + ConvertASCII(Convert.ToString(item2)));
                        comboNode.AppendChild(node);
                    }
                    node.InnerText = Convert.ToString(item2);
                }
                catch { }
            }
        }

        /// <summary>
        /// Turns text into an element name. The two arrays pair by index, so they must keep the
        /// same length and order: Turkish letters become ASCII letters, space and the marks from
        /// comma through &lt; become underscores, and braces, *, =, brackets, : and # are dropped.
        /// For example, "Gönder (SMS)" becomes "Gonder__SMS_".
        /// </summary>
        private static string ConvertASCII(string str)
        {
            string[] search = new string[]{
	            "İ","ı","Ğ","ğ","Ü","ü","Ş","ş","ö","Ö","Ç","ç"," ",",",".","'","\"","/",";","&","(",")","+",">","<","{","}","*","=","[","]",":","#"
            };
            string[] replace = new string[]{"I","i","G","g","U","u","S","s","o","O","C","c","_","_","_","_","_","_","_","_","_","_","_","_","_","","","","","","","",""};
            for (int i = 0; i < search.Length; i++)
            {
                str = str.Replace(search[i], replace[i]);
            }
            return str;
        }
        #endregion
        public string getError(Response response)
        {
            // Delegates with the response's code and description.
            return getError(response.code,response.description);
        }
        public string getError(int code, string description)
        {
            // Creates the ErrorCodes section when needed and saves straight away.
            XmlNode itemNode = doc.SelectSingleNode("//Language//ErrorCodes");
            if (itemNode == null)
            {
                itemNode = doc.CreateElement("ErrorCodes");
                doc.SelectSingleNode("//Language").AppendChild(itemNode);
                doc.Save(xmlPath);
            }
            // Entries are named Err_ plus the code, for example code 5 gives Err_5, so the name
            // starts with a letter. A missing entry is seeded with the given description, and any
            // later edit to it is returned instead of that description.
            itemNode = itemNode.SelectSingleNode("Err_" + code);
            if (itemNode == null)
            {
                itemNode = doc.CreateElement("Err_" + code);
                itemNode.InnerText = description;
                doc.SelectSingleNode("//Language//ErrorCodes").AppendChild(itemNode);
                doc.Save(xmlPath);
            }
            return itemNode.InnerText;
        }
        public string getKeyword(string keyword)
        {
            // Works like getError, but the entry name is the keyword passed through ConvertASCII
            // and the default text is the keyword itself.
            XmlNode itemNode = doc.SelectSingleNode("//Language//Keywords");
            if (itemNode == null)
            {
                itemNode = doc.CreateElement("Keywords");
                doc.SelectSingleNode("//Language").AppendChild(itemNode);
                doc.Save(xmlPath);
            }
            itemNode = itemNode.SelectSingleNode(ConvertASCII(keyword));
            if (itemNode == null)
            {
                itemNode = doc.CreateElement(ConvertASCII(keyword));
                itemNode.InnerText = keyword;
                doc.SelectSingleNode("//Language//Keywords").AppendChild(itemNode);
                doc.Save(xmlPath);
            }
            return itemNode.InnerText;
        }
    }
}
