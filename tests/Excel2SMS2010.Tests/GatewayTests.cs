/*
 * Checks SMSHelper and Request against the local server that Stand starts. Login returns credit
 * and originators. The saved account round-trips through data/u. Sending packets takes credit from
 * the send account, and registration needs its fields filled in.
 */
using System;
using System.IO;
using Excel2SMS.code;
using Excel2SMS.code.request;
using Excel2SMS.code.sms;
using Excel2SMS2010;
using Xunit;

public class GatewayTests
{
    /// <summary>
    /// Reading Stand.Server runs Stand's static constructor, which starts the server and points
    /// APIURL, RestURL and RegisterURL at it before any test here makes a call.
    /// </summary>
    public GatewayTests()
    {
        Assert.NotNull(Stand.Server);
    }

    [Fact]
    public void LoginGivesCreditAndOriginators()
    {
        SMSUserInfo user = SMSHelper.login("demo", "1001", "secret");
        Assert.True(user.isLogin);
        Assert.Equal(100, user.credit);
        Assert.Equal(new[] { "EXCEL2SMS", "DEMO" }, user.originators);
        Assert.False(SMSHelper.login("demo", "1001", "wrong").isLogin);
    }

    [Fact]
    public void SavedAccountIsHiddenAndLogsInAgain()
    {
        string file = Path.Combine(FileHelper.GetApplicationPath(), "data", "u");
        File.Delete(file);
        Assert.Null(FileHelper.getUserInfo());

        FileHelper.saveUserInfo(SMSHelper.login("demo", "1001", "secret").getXML());
        // The password is written to the file, but not as plain text; getUserInfo still gives it
        // back and logs in again, which is why the user read here has isLogin true and 100 credit.
        Assert.DoesNotContain("secret", File.ReadAllText(file));
        SMSUserInfo user = FileHelper.getUserInfo();
        // The ampersand and less-than sign check that a password with XML-special characters comes
        // back unchanged.
        FileHelper.saveUserInfo(new SMSUserInfo { username = "demo", vendorcode = "1001", password = "s&<cret" }.getXML());
        Assert.Equal("s&<cret", FileHelper.getUserInfo().password);
        File.Delete(file);
        Assert.True(user.isLogin);
        Assert.Equal("demo", user.username);
        Assert.Equal("1001", user.vendorcode);
        Assert.Equal("secret", user.password);
        Assert.Equal(100, user.credit);
    }

    [Fact]
    public void PacketsAreSentAndTakeTheCredit()
    {
        Globals.SMSUser = SMSHelper.login("send", "1001", "secret");
        SMSList list = new SMSList();
        for (int i = 0; i < 3; i++)
            list.add("0532 111 22 3" + i, "Sayın müşterimiz & iyi günler " + i);
        // The three short messages cost 1 credit each, and the 200-character message goes into the
        // two-part list at 2 credits, so 5 are taken from 20 and 15 are left.
        list.add("0532 111 22 39", new string('ç', 200));
        foreach (string packet in list.save(DateTime.Now, "SEND", 1, 2, 1))
            Assert.True(SMSHelper.sendSMS(packet));
        Assert.Equal(20 - list.getTotalNeedCredit(), SMSHelper.login("send", "1001", "secret").credit);

        SMSList tooMuch = new SMSList();
        for (int i = 0; i < 4; i++)
            tooMuch.add("5321112230", new string('a', 600));
        // Four 600-character messages need 4 credits each, 16 in all, which is more than the 15
        // left, so the gateway refuses the packet.
        Assert.False(SMSHelper.sendSMS(tooMuch.save(DateTime.Now, "SEND", 0, 0, 0)[0]));
        // DEMO is not an originator of the send account, so this packet is refused and the credit
        // stays at 15.
        Assert.False(SMSHelper.sendSMS(list.save(DateTime.Now, "DEMO", 0, 0, 0)[0]));
        Assert.Equal(15, SMSHelper.login("send", "1001", "secret").credit);
    }

    [Fact]
    public void RegistrationNeedsCompanyContactAndEmail()
    {
        RequestInfo info = new RequestInfo { companyname = "Örnek A.Ş.", contactname = "Ayşe", email = "ayse@example.com" };
        Assert.True(Request.SendRequest(info));
        info.companyname = "";
        Assert.False(Request.SendRequest(info));
    }
}
