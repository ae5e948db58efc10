using System.IO;
using System.Net;
using System.Net.Sockets;
using Excel2SMS.code.api;
using Excel2SMS2010;
using Excel2SMS2010.Properties;
using Services;

/// <summary>
/// Starts the stand-in services once on a free port of 127.0.0.1 and points the add-in's settings at
/// them; a test class touches Server before its tests use SMSHelper, Worker or Request.
/// </summary>
static class Stand
{
    public static readonly Server Server;

    static Stand()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string prefix = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        string accounts = Path.GetTempFileName();
        File.WriteAllText(accounts, "username,vendorcode,password,credit,originators\n"
            + "demo,1001,secret,100,EXCEL2SMS|DEMO\nsend,1001,secret,20,SEND\nrest,1001,secret,0,REST\n"
            + "contacts,1001,secret,0,REST\noutlook,1001,secret,0,REST\nreport,1001,secret,50,REST\nblack,1001,secret,0,REST\n");
        Server = new Server(prefix, accounts);
        Server.Start();
        Settings.Default["APIURL"] = prefix + "gateway";
        Settings.Default["RestURL"] = prefix + "serv/";
        Settings.Default["RegisterURL"] = prefix + "registerxml.aspx";
    }

    /// <summary>
    /// Logs in to the REST service as user-1001 (password secret) and keeps the token in Globals.Token.
    /// </summary>
    public static Worker Token(string user)
    {
        Worker worker = new Worker();
        Globals.Token = worker.getToken(user, "1001", "secret").token;
        return worker;
    }
}
