/*
 * Checks that Language records a form's texts in languages/tr.xml under the form's name and reads
 * edited texts back. It also checks that texts missing from the file are added with their default,
 * and that the Escape key and the Help button are wired up. Each test edits the shared file
 * through Load and SetText and then builds a new Language to see the change.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Excel2SMS.code;
using Excel2SMS.code.wins;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LanguageTests
{
    /// <summary>
    /// Every test reads and writes this one file, which is one reason test parallelization is
    /// turned off for the assembly.
    /// </summary>
    static readonly string file = FileHelper.GetApplicationPath() + "/languages/tr.xml";
    /// <summary>
    /// The name is unique for each test instance, so each test writes its own Forms section and is
    /// not affected by entries left by earlier runs.
    /// </summary>
    readonly string name = "Form" + Guid.NewGuid().ToString("N");

    class TestForm : Form
    {
        public TestForm(string name)
        {
            Name = name;
            Text = "Deneme";
            Controls.Add(new Label { Name = "lblName", Text = "Adı" });
            Controls.Add(new Button { Name = "btnSend", Text = "Gönder" });
            Controls.Add(new CheckBox { Name = "chkAll", Text = "Tümü" });
            Controls.Add(new RadioButton { Name = "rdOne", Text = "Bir" });
            DataGridView grid = new DataGridView { Name = "grid" };
            grid.Columns.Add("colGsm", "GSM");
            Controls.Add(grid);
            TabControl tabs = new TabControl { Name = "tabs" };
            tabs.TabPages.Add(new TabPage { Name = "tabMain", Text = "Ana Sayfa" });
            Controls.Add(tabs);
        }

        /// <summary>
        /// Help and Key call the form's protected handlers directly, which stands in for a user
        /// clicking Help or pressing a key.
        /// </summary>
        public void Help() { OnHelpButtonClicked(new CancelEventArgs()); }

        public void Key(Keys key) { OnKeyUp(new KeyEventArgs(key)); }
    }

    static XmlDocument Load()
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        return doc;
    }

    static void SetText(string xpath, string text)
    {
        XmlDocument doc = Load();
        doc.SelectSingleNode(xpath).InnerText = text;
        doc.Save(file);
    }

    [Fact]
    public void FormTextsAreRecordedOnce()
    {
        new Language(new TestForm(name));
        // The second Language on a form with the same name must not add a second section, so the
        // count below stays at 1.
        new Language(new TestForm(name));

        XmlNodeList forms = Load().SelectNodes("/Language/Forms/" + name);
        Assert.Equal(1, forms.Count);
        XmlNode form = forms[0];
        // The TabControl itself gets no entry but its page does; the grid's entry takes its text
        // from its single column, which is stored as the grid's first child.
        Assert.Equal(new[] { "Title", "lblName", "btnSend", "chkAll", "rdOne", "grid", "tabMain" }, form.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
        Assert.Equal(new[] { "Deneme", "Adı", "Gönder", "Tümü", "Bir", "GSM", "Ana Sayfa" }, form.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText));
        Assert.Equal("colGsm", form["grid"].FirstChild.Name);
    }

    [Fact]
    public void TextsComeFromTheFileOrAreAddedWithTheirDefault()
    {
        int code = new Random().Next(1000, int.MaxValue);
        Language lang = new Language(new TestForm(name));
        Assert.Equal("Başlık", lang.getValue("lblTitle", "Başlık"));
        // With no separate key, the default text is the key: "Kayıt Yok" is stored as Kayit_Yok,
        // with Turkish letters replaced and the space turned into an underscore, as the SetText
        // path below shows. Keywords are stored the same way under Keywords.
        Assert.Equal("Kayıt Yok", lang.getValue("Kayıt Yok"));
        // The random code makes the error key new on each run, so the first call stores "Hata".
        // The later call with "Error" as default still returns the stored "Hata".
        Assert.Equal("Hata", lang.getError(code, "Hata"));
        Assert.Equal("Gönder" + name, lang.getKeyword("Gönder" + name));

        SetText("/Language/Forms/" + name + "/lblTitle", "Title");
        SetText("/Language/Forms/" + name + "/Kayit_Yok", "No record");
        SetText("/Language/Keywords/Gonder" + name, "Send");
        lang = new Language(new TestForm(name));
        Assert.Equal("Title", lang.getValue("lblTitle", "Başlık"));
        Assert.Equal("No record", lang.getValue("Kayıt Yok"));
        Assert.Equal("Hata", lang.getError(code, "Error"));
        Assert.Equal("Send", lang.getKeyword("Gönder" + name));
        Assert.Equal("dd MMMM yyyy dddd", lang.LongDateFormat);
        Assert.Equal("dd.MM.yyyy", lang.DateFormat);
        Assert.Equal("#,##0.00", lang.NumericFormat);
    }

    [Fact]
    public void EscClosesAndHelpShowsTheFormsHelp()
    {
        // Building and disposing a help_form with this name adds the Help_ entry for the name to
        // the help_form section, so SetText below has a node to change.
        new help_form(name).Dispose();
        SetText("/Language/Forms/help_form/Help_" + name, "Yardım metni");
        TestForm form = new TestForm(name);
        new Language(form);
        form.Show();

        form.Help();
        help_form help = Application.OpenForms.OfType<help_form>().Single();
        Assert.Equal("Yardım metni", help.Controls[0].Text);
        help.Close();

        // Pressing Escape on a form that Language is attached to closes and disposes it.
        form.Key(Keys.Escape);
        Assert.True(form.IsDisposed);
    }
}
