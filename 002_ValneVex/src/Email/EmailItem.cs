/*
 * Holds a mail's subject and its list of recipients, both starting empty.
 */
using System.Collections.Generic;

namespace ValneVex.Email
{
    public class EmailItem
    {
        public string Subject { get; set; }

        public List<EmailAddress> Recipients { get; set; }

        public EmailItem()
        {
            Subject = string.Empty;
            Recipients = new List<EmailAddress>();
        }

        /// <summary>
        /// The copy gets its own list holding the same EmailAddress objects, so adding or removing
        /// recipients on it leaves the original's list unchanged.
        /// </summary>
        public EmailItem Clone()
        {
            EmailItem emailItem = new EmailItem();
            emailItem.Recipients.AddRange(Recipients);
            emailItem.Subject = Subject;
            return emailItem;
        }
    }
}
