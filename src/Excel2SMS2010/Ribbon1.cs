using Microsoft.Office.Tools.Ribbon;

namespace Excel2SMS2010
{
    public partial class Ribbon1 : RibbonBase
    {
    }
}
