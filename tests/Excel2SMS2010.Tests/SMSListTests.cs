/*
 * Checks how SMSList sorts messages into lists by length, how it counts credit, and how save turns
 * the lists into XML packets. The packets carry the login from Globals.SMSUser, which the
 * constructor sets for every test. A second class checks that RegexHelper.getParameters returns
 * bracketed placeholders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Excel2SMS.code;
using Excel2SMS.code.sms;
using Excel2SMS2010;
using Xunit;

public class SMSListTests
{
    /// <summary>
    /// save reads the user name, vendor code and password from Globals.SMSUser, so it must be set
    /// before any packet is built.
    /// </summary>
    public SMSListTests()
    {
        Globals.SMSUser = new SMSUserInfo { username = "demo", vendorcode = "1001", password = "secret" };
    }

    static XmlElement Packet(string xml)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        return doc.DocumentElement;
    }

    [Fact]
    public void AddSortsByLengthAndCountsCredit()
    {
        SMSList list = new SMSList();
        // Length bands traced here: up to 160 characters goes into the single list, 161 to 306
        // into two parts, 307 to 459 into three, and 460 to 612 into four; 613 is refused.
        foreach (int length in new[] { 160, 161, 306, 307, 459, 460, 612 })
            Assert.True(list.add("5321112233", new string('a', length)));
        Assert.False(list.add("5321112233", new string('a', 613)));
        Assert.Equal(new[] { 1, 2, 2, 2 }, new[] { list.singleList.Count, list.concat2List.Count, list.concat3List.Count, list.concat4List.Count });
        // Each part costs one credit: 1 single, 2 two-part, 2 three-part and 2 four-part messages
        // give 1 + 4 + 6 + 8 = 19.
        Assert.Equal(1 + 2 * 2 + 2 * 3 + 2 * 4, list.getTotalNeedCredit());
    }

    [Fact]
    public void SaveCutsPacketsAndSpacesThem()
    {
        SMSList list = new SMSList();
        for (int i = 0; i < 5; i++)
            list.add("+90 (532) 111-22-3" + i, "Çağrı & Şükrü " + i);
        list.add("05321112299", new string('b', 200));
        DateTime start = new DateTime(2026, 12, 18, 9, 30, 0);

        // With 1 as the third argument the five single messages are cut into packets of 2, then 2,
        // then 1 (the fourth argument). The two-part message gets a packet of its own.
        List<XmlElement> packets = list.save(start, "ORIG", 1, 2, 10).Select(Packet).ToList();

        Assert.Equal(new[] { 2, 2, 1, 1 }, packets.Select(p => p.SelectNodes("Messages/Number").Count));
        // SDate is day, month, year, hour and minute. Each later packet of the same list starts 10
        // minutes (the last argument) after the one before it, and the two-part list starts again
        // at the start time.
        Assert.Equal(new[] { "181220260930", "181220260940", "181220260950", "181220260930" }, packets.Select(p => p["SDate"].InnerText));
        // Action is 1 for the single-message packets and 41 for the packet holding the two-part
        // message.
        Assert.Equal(new[] { "1", "1", "1", "41" }, packets.Select(p => p["Action"].InnerText));
        XmlElement first = packets[0];
        Assert.Equal("demo-1001", first["UserName"].InnerText);
        Assert.Equal("secret", first["PassWord"].InnerText);
        Assert.Equal("ORIG", first["Originator"].InnerText);
        // The Turkish letters are replaced with plain ones and the ampersand is kept. The number
        // loses its +90, brackets and dashes.
        Assert.Equal("Cagri & Sukru 0", first["Messages"]["Mesgbody"].InnerText);
        Assert.Equal("5321112230", first["Messages"]["Number"].InnerText);
        Assert.Equal("5321112299", packets[3]["Messages"]["Number"].InnerText);

        // With 0 as the third argument nothing is cut, so there is one packet for each non-empty
        // list: five numbers, then one.
        List<string> once = list.save(start, "ORIG", 0, 2, 10);
        Assert.Equal(2, once.Count);
        Assert.Equal(5, Packet(once[0]).SelectNodes("Messages/Number").Count);

        // A password in braces is put into the packet exactly as given.
        Globals.SMSUser.password = "{secret}";
        Assert.Equal("{secret}", Packet(list.save(start, "ORIG", 0, 2, 10)[0])["PassWord"].InnerText);
    }
}

public class RegexHelperTests
{
    [Fact]
    public void GetParametersGivesEachDistinctMatchInOrder()
    {
        // Matches are kept once each, in order of first appearance; [AD] and [ad] are different,
        // so the check is case-sensitive.
        Assert.Equal(new[] { "[ad]", "[soyad]", "[AD]" }, RegexHelper.getParameters("Sayın [ad] [soyad], [AD] [ad]", @"\[", @"\]"));
        Assert.Empty(RegexHelper.getParameters("", @"\[", @"\]"));
    }
}
