/*
 * Wraps a list of groups; Groups stays null until assigned.
 */
using System.Collections.Generic;

namespace Excel2SMS.code.api
{
    public class GroupHelper
    { 
        public List<Group> Groups { get; set; }
    }
}
