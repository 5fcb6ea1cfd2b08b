/*
 * Holds the outgoing mail server settings: host, port, login, sender address and the kind of
 * secured connection, defaulting to port 25 with no encryption.
 */
namespace ValneVex.Email
{
    public class SMTPServerItem
    {
        /// <summary>
        /// Each member has a fixed number, and SendEmail.GetSecureOption maps each one onto the
        /// MailKit option of matching meaning.
        /// </summary>
        public enum SecuredConnectionType
        {
            None = 0,
            Auto = 1,
            StartTLS = 2,
            StartTLSWhenAvailable = 3,
            SSLOnConnect = 4
        }

        public string Host { get; set; }
        public int Port { get; set; }

        public Common.UserLogin Login { get; set; }

        public EmailAddress Email { get; set; }

        public SecuredConnectionType SecureConnectionType { get; set; }


        public SMTPServerItem()
        {
            Host = string.Empty;
            Port = 25;
            Login = new Common.UserLogin();
            Email = new EmailAddress();
            SecureConnectionType = SecuredConnectionType.None;
        }
    }
}
