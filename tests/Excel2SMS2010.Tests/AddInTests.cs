/*
 * Checks add-in startup against the local server that Stand starts, and checks the Outlook contact
 * import. The worker field logs in to the REST service as the outlook account and stores that
 * token in Globals.Token, which these tests clear and then expect Start to restore or leave null.
 * The import test feeds Contacts a CSV file named by the OUTLOOK_CONTACTS environment variable.
 * Mehmet is saved on that account first, so the import can mark him as an existing contact.
 */
using System;
using System.IO;
using System.Linq;
using Excel2SMS.code;
using Excel2SMS.code.api;
using Excel2SMS.code.outlook;
using Excel2SMS2010;
using Xunit;

public class AddInTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this login runs again before every test and
    /// leaves a fresh token in Globals.Token.
    /// </summary>
    readonly Worker worker = Stand.Token("outlook");

    [Fact]
    public void StartupRestoresTheSavedAccountAndItsToken()
    {
        string file = Path.Combine(FileHelper.GetApplicationPath(), "data", "u");
        FileHelper.saveUserInfo(SMSHelper.login("demo", "1001", "secret").getXML());
        // Clearing the token first means a passing getGroups call below can only use a token that
        // Start got again from the saved account.
        Globals.Token = null;
        new ThisAddIn().Start();
        // The saved account file is deleted before the asserts, so a failed assert cannot leave it
        // behind for the next Start or for other tests.
        File.Delete(file);
        Assert.True(Globals.SMSUser.isLogin);
        Assert.Equal("demo", Globals.SMSUser.username);
        Assert.Equal(100, Globals.SMSUser.credit);
        Assert.Equal(0, worker.getGroups(false).Response.code);
        Assert.NotNull(Globals.Ribbons.Ribbon1);
        Assert.Same(Globals.Ribbons.Ribbon1, Globals.Ribbons.Ribbon1);

        // The account file is gone now, so this Start finds no saved account and must leave both
        // SMSUser and Token null.
        Globals.Token = null;
        new ThisAddIn().Start();
        Assert.Null(Globals.SMSUser);
        Assert.Null(Globals.Token);
    }

    [Fact]
    public void OutlookContactsWithMobileNumbersAreImportedOnce()
    {
        string csv = Path.GetTempFileName();
        // Ali has no mobile number, Aile is a distribution list and Ofis Hat is a landline; the
        // assertion excludes all three. The last Ayşe row has the same number as the first once
        // the 0 prefix is dropped, so only the first row is kept.
        File.WriteAllText(csv, "FirstName,LastName,MobileTelephoneNumber,CompanyName,Birthday,Gender,MessageClass\n"
            + "Ayşe,Yılmaz,+90 532 111 22 33,\"Yılmaz, Demir Ltd.\",1985-04-12,olFemale\n"
            + "Mehmet,Demir,0532 444 55 66,,,olMale\n"
            + "Zeynep,Kaya,(533) 777 88 99,,,\n"
            + "Ali,Çelik,,,,olMale\n"
            + "Aile,,,,,,IPM.DistList\n"
            + "Ofis,Hat,0212 555 10 20,,,\n"
            + "Ayşe,İş,0532 111 22 33,,,\n");
        Environment.SetEnvironmentVariable("OUTLOOK_CONTACTS", csv);
        // Saving Mehmet's number on the outlook account first is what makes the import report
        // isExists true and this contactId for him.
        int saved = worker.saveContact(new ContactInfo { firstname = "Mehmet", gsmno = "5324445566" }).Contact.contactId;

        ContactInfo[] contacts = new Contacts().List().ToArray();
        // The +90 prefix, the leading 0, spaces and brackets are all removed, which leaves ten
        // digits starting with 53.
        Assert.Equal(new[] { "5321112233", "5324445566", "5337778899" }, contacts.Select(c => c.gsmno));
        Assert.Equal(new[] { "Yılmaz", "Demir", "Kaya" }, contacts.Select(c => c.lastname));
        Assert.Equal("Yılmaz, Demir Ltd.", contacts[0].company);
        Assert.Equal("12041985", contacts[0].birthday);
        Assert.Equal("", contacts[1].birthday);
        Assert.Equal(new[] { false, true, false }, contacts.Select(c => c.isExists));
        Assert.Equal(new[] { 0, saved, 0 }, contacts.Select(c => c.contactId));
    }
}
