/*
 * Holds a contact's name and mail address and renders them for display as "name [address]", or as
 * the address alone when the trimmed name is empty.
 */
namespace ValneVex.Email
{
    public class EmailAddress
    {
        public string Name { get; set; }
        public string Address { get; set; }

        /// <summary>
        /// Both parts start as empty strings, so GetDisplayname can trim them without null checks.
        /// </summary>
        public EmailAddress() : this(string.Empty, string.Empty)
        {
        }

        public EmailAddress(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string GetDisplayname()
        {
            return ((Name.Trim().Length > 0) ? string.Format("{0} [{1}]", Name.Trim(), Address.Trim()) : Address.Trim());
        }
    }
}
