/*
 * Builds a MIME message from an HTML body, a subject, recipients and attachment files, then sends
 * it with MailKit through the SMTP server configured in the user settings. Send reads host, port,
 * sender, security mode and login from the shared Settings instance rather than from its
 * arguments, and GetSecureOption translates the stored security mode. A CryptographicException
 * while reading the login is reported in a message box and nothing is sent. Connection,
 * authentication or send failures are caught and passed to OnEmailError with a localized caption.
 * The message, with any attachment streams it holds, is disposed at the end of Send.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;

using ValneVex.Common;
using ValneVex.LanguageSupport;

using MailKit.Net.Smtp;
using MailKit.Security;

using MimeKit;
using MimeKit.Text;

using Programsettings;

namespace ValneVex.Email
{
    public class SendEmail
    {
        #region "Events"
        /// <summary>
        /// Raised with a localized caption and the exception message when sending fails; nothing is
        /// raised when no handler is attached.
        /// </summary>
        public event OnEmailErrorHandler OnEmailError;
        #endregion

        readonly Settings settings = Settings.Instance;
        readonly LanguageAPI language = LanguageAPI.Instance;

        #region "Public methods"
        public void Send(string body, EmailItem emailItem, List<string> attachmentFilenames)
        {
            MimeMessage message = new MimeMessage();
            // The configured server's mail address serves as both the display name and the address
            // of the sender; its Name property is not read here.
            message.From.Add(new MailboxAddress(settings.User.SMTPServer.Email.Address, settings.User.SMTPServer.Email.Address));
            message.Subject = emailItem.Subject;

            // Every recipient goes into Bcc and none into To, so recipients do not see each
            // other's addresses.
            foreach (EmailAddress recipient in emailItem.Recipients)
            {
                message.Bcc.Add(new MailboxAddress(recipient.Name, recipient.Address));
            }

            TextPart bodyText = new TextPart(TextFormat.Html) { Text = body };

            // The HTML body is the first part of the mixed multipart, and attachments follow in
            // list order.
            Multipart multiAll = new Multipart("mixed") { bodyText };

            // Attachment paths that do not exist are skipped silently. The opened file streams are
            // disposed with the message at the end.
            for (int i = 0; i < attachmentFilenames.Count; i++)
            {
                if (File.Exists(attachmentFilenames[i]))
                {
                    // Only the bare file name, without its directory, is sent as the attachment
                    // name, and the content is Base64 encoded.
                    MimePart mimePart = new MimePart
                    {
                        Content = new MimeContent(File.OpenRead(attachmentFilenames[i])),
                        ContentDisposition = new ContentDisposition("attachment"),
                        ContentTransferEncoding = ContentEncoding.Base64,
                        FileName = Path.GetFileName(attachmentFilenames[i])
                    };

                    multiAll.Add(mimePart);
                }
            }

            message.Body = multiAll;

            string userName = string.Empty;
            SecureString password = new SecureString();

            // Exceptions from connecting, authenticating or sending are caught below and turned
            // into an OnEmailError call, so Send does not pass them on to its caller.
            try
            {
                bool loginParsingFailed = false;
                // When reading the stored login throws a CryptographicException, a message box is
                // shown and the send is skipped; OnEmailError is not raised for that case.
                try
                {
                    userName = settings.User.SMTPServer.Login.GetUsername();
                    password = settings.User.SMTPServer.Login.GetPassword();
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    loginParsingFailed = true;
                    MyMessageBox.Show(string.Format(language.GetText(CreateDefaultLanguage.SECTION_PROGRAM_SETTINGS_PAGE, "ErrorEmailUsernamePassword"), ex.Message),
                                      language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonErrorCaption"),
                                      MyMessageBoxButtons.OK,
                                      MyMessageBoxIcon.Error);
                }

                if (!loginParsingFailed)
                {
                    using (SmtpClient client = new SmtpClient())
                    {
                        client.Connect(settings.User.SMTPServer.Host, settings.User.SMTPServer.Port, GetSecureOption());
                        // Dropping XOAUTH2 keeps Authenticate from choosing the OAuth2 mechanism,
                        // which expects a token rather than the stored password.
                        client.AuthenticationMechanisms.Remove("XOAUTH2");
                        client.Authenticate(new System.Net.NetworkCredential(userName, password));
                        client.Send(message);
                        // If any SMTP step throws, disposing the client closes its connection.
                        client.Disconnect(true);
                    }
                }
            }
            catch (Exception ex)
            {
                if (OnEmailError != null)
                {
                    OnEmailError(language.GetText(CreateDefaultLanguage.SECTION_ERROR_PARTS, "Email"), ex.Message);
                }
            }
            message.Dispose();
        }

        /// <summary>
        /// Maps the stored mode to the MailKit option of the same meaning, e.g. SSLOnConnect (4) to
        /// SslOnConnect; a value outside the switch leaves the default None.
        /// </summary>
        private SecureSocketOptions GetSecureOption()
        {
            SecureSocketOptions secureSocketOption = SecureSocketOptions.None;

            switch (settings.User.SMTPServer.SecureConnectionType)
            {
                case SMTPServerItem.SecuredConnectionType.Auto:
                    secureSocketOption = SecureSocketOptions.Auto;
                    break;
                case SMTPServerItem.SecuredConnectionType.None:
                    secureSocketOption = SecureSocketOptions.None;
                    break;
                case SMTPServerItem.SecuredConnectionType.SSLOnConnect:
                    secureSocketOption = SecureSocketOptions.SslOnConnect;
                    break;
                case SMTPServerItem.SecuredConnectionType.StartTLS:
                    secureSocketOption = SecureSocketOptions.StartTls;
                    break;
                case SMTPServerItem.SecuredConnectionType.StartTLSWhenAvailable:
                    secureSocketOption = SecureSocketOptions.StartTlsWhenAvailable;
                    break;
            }

            return secureSocketOption;
        }
        #endregion
    }
}
