/*
 * Checks the REST calls of Worker against the local server that Stand starts: tokens, groups and
 * contacts, packet reports, the blacklist, and the answer when the service cannot be reached. The
 * token lives in the static Globals.Token, so each test that calls Stand.Token with its own
 * account name switches this same worker to that account and keeps its data apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel2SMS.code;
using Excel2SMS.code.api;
using Excel2SMS.code.sms;
using Excel2SMS2010;
using Xunit;

public class WorkerTests
{
    /// <summary>
    /// Logging in when the instance is built leaves a valid rest token in Globals.Token for tests
    /// that do not switch accounts.
    /// </summary>
    readonly Worker worker = Stand.Token("rest");

    static ContactInfo Contact(string first, string last, string gsm)
    {
        return new ContactInfo { firstname = first, lastname = last, gsmno = gsm };
    }

    [Fact]
    public void TokenIsGivenOnlyForTheRightAccount()
    {
        Response right = worker.getToken("rest", "1001", "secret");
        Assert.Equal(0, right.code);
        Assert.False(string.IsNullOrEmpty(right.token));
        Response wrong = worker.getToken("rest", "1001", "wrong");
        Assert.NotEqual(0, wrong.code);
        Assert.Null(wrong.token);

        // An unknown token makes both the group and the contact calls return a non-zero code.
        Globals.Token = "unknown";
        Assert.NotEqual(0, worker.getGroups(false).Response.code);
        Assert.NotEqual(0, worker.getContact(-1, new Dictionary<string, string>(), 0, 10).Response.code);
    }

    [Fact]
    public void GroupsAndContactsAreSavedListedAndLinked()
    {
        Stand.Token("contacts");
        ResponseGroup added = worker.addGroups(new GroupHelper { Groups = new List<Group> { new Group { name = "Müşteriler" }, new Group { name = "Personel" } } });
        Assert.Equal(0, added.Response.code);
        int customers = added.Groups[0].groupId, staff = added.Groups[1].groupId;

        ContactInfo single = worker.saveContact(Contact("Ali", "Kaya", "5320000001")).Contact;
        Assert.NotEqual(0, single.contactId);
        single.lastname = "Demir";
        // Saving a contact that already has an id keeps that id instead of adding a new contact.
        Assert.Equal(single.contactId, worker.saveContact(single).Contact.contactId);
        ContactSync sync = new ContactSync { GroupId = customers };
        sync.Contacts.Add(Contact("Ayşe", "Yıldız", "5320000002"));
        sync.Contacts.Add(Contact("Can", "Öz", "5320000003"));
        sync.Contacts.Add(Contact("Ayşe", "Ak", "5320000004"));
        Assert.Equal(0, worker.saveContact(sync).code);

        // -1 lists contacts from all groups. With 1 and 2 the page holds the second and third
        // saved contacts, Yıldız and Öz, while RecordCount still counts all four.
        ResponseContact page = worker.getContact(-1, new Dictionary<string, string>(), 1, 2);
        Assert.Equal(4, page.RecordCount);
        Assert.Equal(new[] { "Yıldız", "Öz" }, page.Contacts.Select(c => c.lastname));
        // The filter keeps only the two Ayşe contacts in the customers group, in the order they
        // were saved.
        Assert.Equal(new[] { "Yıldız", "Ak" }, worker.getContact(customers, new Dictionary<string, string> { { "firstname", "Ayşe" } }, 0, 10).Contacts.Select(c => c.lastname));
        Assert.Empty(worker.getContact(staff, new Dictionary<string, string>(), 0, 10).Contacts);

        Assert.True(worker.AddContactToGroup(staff, single.contactId));
        Assert.False(worker.AddContactToGroup(staff, 999999));
        ResponseContact detail = worker.getContactDetail(single.contactId);
        Assert.Equal("Demir", detail.Contact.lastname);
        Assert.Equal(new[] { "Personel" }, detail.Contact.groups.Select(g => g.name));
        // With true each group carries its member count, 3 customers and 1 staff; with false the
        // counts come back as 0.
        Assert.Equal(new[] { 3, 1 }, worker.getGroups(true).Groups.Select(g => g.recordcount));
        Assert.Equal(new[] { 0, 0 }, worker.getGroups(false).Groups.Select(g => g.recordcount));
        Assert.True(worker.DropContactFromGroup(staff, single.contactId));
        Assert.Empty(worker.getContactDetail(single.contactId).Contact.groups);

        // A number that is saved gives exists 1 and that contact's id; a number that is not saved
        // gives 0.
        ResponseGSMCheck check = worker.checkGSM(new Dictionary<string, ContactInfo> { { "5320000001", null }, { "5329999999", null } });
        Assert.Equal(new[] { 1, 0 }, check.GSMList.Select(g => g.exists));
        Assert.Equal(single.contactId, check.GSMList[0].contactId);
    }

    [Fact]
    public void ReportsGiveThePacketsAndEachMessagesStatus()
    {
        Stand.Token("report");
        worker.saveContact(Contact("Deniz", "Su", "5330000001"));
        BlacklistSync sync = new BlacklistSync();
        sync.GSMList.Add("5330000002");
        Assert.Equal(0, worker.addBlackList(sync).code);
        Globals.SMSUser = SMSHelper.login("report", "1001", "secret");
        SMSList list = new SMSList();
        list.add("5330000001", "Merhaba");
        list.add("5330000002", "Merhaba");
        DateTime now = DateTime.Now;
        // One packet is scheduled five minutes ago and one a day ahead, so the two date ranges
        // below find one packet and then two.
        Assert.True(SMSHelper.sendSMS(list.save(now.AddMinutes(-5), "REST", 0, 0, 0)[0]));
        Assert.True(SMSHelper.sendSMS(list.save(now.AddDays(1), "REST", 0, 0, 0)[0]));

        ResponseReportPacket packets = worker.getPacketReport(now.AddDays(-1), now, "REST");
        Assert.Equal(0, packets.Response.code);
        ReportClass packet = Assert.Single(packets.Packets);
        List<MessageInfo> sent = worker.getPacketDetail(packet.packetId).Report.Messages;
        // The first number belongs to a saved contact and is reported as "İletildi"; the second is
        // on the blacklist and is reported as "İletilemedi".
        Assert.Equal(new[] { "İletildi", "İletilemedi" }, sent.Select(m => m.statusString));
        Assert.Equal("Deniz Su", sent[0].firstname + " " + sent[0].lastname);
        Assert.Equal(2, worker.getPacketReport(now.AddDays(-1), now.AddDays(1), "REST").Packets.Count);
        Assert.Empty(worker.getPacketReport(now.AddDays(-1), now.AddDays(1), "OTHER").Packets);
        // A packet scheduled for tomorrow has no delivery result yet, so each of its messages
        // reads "Rapor Beklemede".
        string later = worker.getPacketReport(now.AddDays(1), now.AddDays(1), "REST").Packets[0].packetId;
        Assert.All(worker.getPacketDetail(later).Report.Messages, m => Assert.Equal("Rapor Beklemede", m.statusString));
    }

    [Fact]
    public void BlackListIsAddedListedAndDropped()
    {
        Stand.Token("black");
        BlacklistSync sync = new BlacklistSync();
        sync.GSMList.Add("5340000001");
        sync.GSMList.Add("5340000002");
        Assert.Equal(0, worker.addBlackList(sync).code);
        Assert.Contains("5340000001", worker.getBlackList().BlackList.Select(b => b.gsmno));
        Assert.Contains("5340000002", worker.getBlackListOnlyGSM().GSMList);
        Assert.True(worker.isInBlackList("5340000001"));

        // After the removal the sync holds only the first number, so only that number is dropped
        // and the second stays listed.
        sync.GSMList.RemoveAt(1);
        Assert.Equal(0, worker.dropBlackList(sync).code);
        Assert.False(worker.isInBlackList("5340000001"));
        Assert.True(worker.isInBlackList("5340000002"));
    }

    [Fact]
    public void UnreachableServiceAnswers99()
    {
        // The server is stopped for this test only. Parallelization is off, so no other test is
        // running while it is down.
        Stand.Server.Stop();
        try
        {
            Assert.Equal(99, worker.getToken("rest", "1001", "secret").code);
            Response r = worker.getGroups(true).Response;
            Assert.Equal(99, r.code);
            Assert.Equal("Sorgu zaman aşamına uğradı, lütfen tekrar deneyiniz", r.description);
            // isInBlackList does not turn the failure into code 99; the WebException reaches the
            // caller.
            Assert.ThrowsAny<System.Net.WebException>(() => worker.isInBlackList("5340000001"));
        }
        finally
        {
            // The server is restarted even if an assert fails, so later tests can still reach it.
            Stand.Server.Start();
        }
    }
}
