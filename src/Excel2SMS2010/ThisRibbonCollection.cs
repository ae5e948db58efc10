/*
 * Gives typed access to the add-in's Ribbon1 through the VSTO ribbon collection.
 */
using Microsoft.Office.Tools.Ribbon;

namespace Excel2SMS2010
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal Ribbon1 Ribbon1
        {
            get
            {
                // GetRibbon looks the ribbon up by type on every read; nothing is cached here.
                return this.GetRibbon<Ribbon1>();
            }
        }
    }
}
