/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using Excel2SMS.code.api;
using Excel2SMS2010;

namespace Excel2SMS.code.helper
{
    public class ExportHelper
    {
        public ExportHelper(){}
    }
}
