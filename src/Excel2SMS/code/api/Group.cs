/*
 * Describes a contact group; ToString returns only its name, so text displays show the name.
 */
namespace Excel2SMS.code.api
{
    public class Group
    {
        public int groupId { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public int recordcount { get; set; }

        public override string ToString()
        {
            return name;
        }

    }
}
