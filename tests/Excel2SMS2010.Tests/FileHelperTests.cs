/*
 * Checks that saveSMSInfo appends each call to one file per packet GUID under data/sms and returns
 * its path. moveSended then moves that file under data/send with the new id as its name and keeps
 * the content.
 */
using System;
using System.IO;
using Excel2SMS.code;
using Xunit;

public class FileHelperTests
{
    static string Data(params string[] parts)
    {
        return Path.Combine(FileHelper.GetApplicationPath(), "data", Path.Combine(parts));
    }

    [Fact]
    public void PacketFileIsWrittenAppendedAndMoved()
    {
        string guid = Guid.NewGuid().ToString();
        string id = Guid.NewGuid().ToString("N");
        string file = FileHelper.saveSMSInfo("<a/>", guid);
        // The second call writes to the same GUID, so its text is appended after the first rather
        // than replacing it.
        FileHelper.saveSMSInfo("<b/>", guid);
        Assert.Equal("<a/><b/>", File.ReadAllText(Data("sms", guid + ".xml")));

        FileHelper.moveSended(file, id);
        Assert.False(File.Exists(Data("sms", guid + ".xml")));
        Assert.Equal("<a/><b/>", File.ReadAllText(Data("send", id + ".xml")));
    }

}
