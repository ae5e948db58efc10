// Stand-in for Excel's part in starting the add-in (Excel and the Office tools runtime can't run here):
// makes ThisAddIn, raises its startup, takes its ribbon, prints the add-in's state in one line and ends.
using System;
using Excel2SMS2010;

namespace ExcelHost
{
    internal static class Program
    {
        private static void Main()
        {
            ThisAddIn addIn = new ThisAddIn();
            addIn.Start();
            Ribbon1 ribbon = Globals.Ribbons.Ribbon1;
            if (Globals.SMSUser == null)
                Console.WriteLine("Excel2SMS2010 started with {0}: no account is saved", ribbon.GetType().Name);
            else
                Console.WriteLine("Excel2SMS2010 started with {0}: user {1}-{2}, logged in {3}, credit {4}, originators {5}, token {6}",
                    ribbon.GetType().Name, Globals.SMSUser.username, Globals.SMSUser.vendorcode, Globals.SMSUser.isLogin,
                    Globals.SMSUser.credit, string.Join("|", Globals.SMSUser.originators), Globals.Token == null ? "none" : "held");
        }
    }
}
