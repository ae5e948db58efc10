/*
 * Collects the distinct text spans that open and close with given regex fragments.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Excel2SMS.code
{
    public class RegexHelper
    {
        public static List<string> getParameters(string value, string start, string end)
        {
            List<string> vars = new List<string>();
            // start and end are regex, not literal; matching is lazy and case-insensitive, but
            // deduplication is exact: "{a} {A} {a}" with \{ and \} gives {a}, {A}.
            Regex r = new Regex(start + ".*?" + end, RegexOptions.IgnoreCase);
            for (Match m = r.Match(value); m.Success; m = m.NextMatch())
            {
                if (vars.IndexOf(m.Value) == -1 )
                {
                    vars.Add(m.Value);
                }
            }
            
            return vars;
        }
    }
}
