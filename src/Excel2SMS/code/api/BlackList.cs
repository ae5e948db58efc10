/*
 * Holds one blacklisted GSM number, as each item of a blacklist listing.
 */
namespace Excel2SMS.code.api
{
    public class BlackList
    {
        public string gsmno { get; set; }
    }
}
