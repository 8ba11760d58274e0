using System;
using System.Net;
using System.Net.Mail;
using System.Collections.Generic;

namespace DataLayer.Utility
{
    /// <summary>
    /// Sends HTML mail over SMTP using admin settings; all settings start empty and disabled, and
    /// with _activateEmail false no mail ever leaves.
    /// </summary>
    public class SendMail
    {
        private string _adminEmail;
        private string _adminDisplayName;
        private string _adminEmailCredential;
        private string _adminEmailPassword;
        private string _emailServer;
        private int _emailServerPort;
        private bool _emailServerEnableSSL;
        private bool _activateEmail;

        #region Constructor

        /// <summary>
        /// Defaults leave the sender address empty and the port at 0.
        /// </summary>
        public SendMail()
        {
            _adminEmail = "";
            _adminDisplayName = "";
            _adminEmailCredential = "";
            _adminEmailPassword = "";
            _emailServer = "";
            _emailServerPort = 0;
            _emailServerEnableSSL = false;
            _activateEmail = false;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends mail from Admin email address.It takes list of To,CC and Bcc address
        /// </summary>
        /// <param name="To">To recepient list</param>
        /// <param name="Subject">Subject of mail</param>
        /// <param name="Message">Message to be in email body</param>
        /// <param name="CC">CC recepient list</param>
        /// <param name="Bcc">Bcc recepient list</param>
        public void SendFromAdmin(List<string> To, string Subject, string Message, List<string> CC = null, List<string> Bcc = null)
        {
            // Any failure, including the empty recipient check and bad addresses, is passed on to
            // the caller, so callers know that mail was not sent.
            try
            {
                MailAddressCollection toAddress = null;
                MailAddressCollection ccAddress = null;
                MailAddressCollection bccAddress = null;
                // With the empty default admin address this MailAddress constructor throws, which
                // the catch below passes on.
                MailAddress fromAddress = new MailAddress(_adminEmail, _adminDisplayName);

                if (To != null)
                {
                    toAddress = new MailAddressCollection();
                    foreach (string to in To)
                    {
                        // An address that is not valid throws here and stops the whole send.
                        toAddress.Add(new MailAddress(to));
                    }
                }
                else
                    throw new Exception("Mail cannot be sent to Empty list  of Recepients");

                //Adding CC recepients
                if (CC != null)
                {
                    ccAddress = new MailAddressCollection();
                    foreach (string cc in CC)
                    {
                        ccAddress.Add(new MailAddress(cc));
                    }
                }

                //Adding Bcc recepients
                if (Bcc != null)
                {
                    bccAddress = new MailAddressCollection();
                    foreach (string bcc in Bcc)
                    {
                        bccAddress.Add(new MailAddress(bcc));
                    }
                }
                // No attachment is passed from this overload.
                this.SendMessage(Subject, Message, fromAddress, toAddress, ccAddress, bccAddress);

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Sends mail from Admin email address. It takes one To and CC address
        /// </summary>
        /// <param name="To">Recepient email address</param>
        /// <param name="Subject">Subject of mail</param>
        /// <param name="Message">Message to be in email body</param>
        /// <param name="CC">CC Recepient address</param>
        /// <param name="Bcc">Bcc Recepient address</param>
        public void SendFromAdmin(string To, string Subject, string Message, string CC = null, string Bcc = null)
        {

            SendMessage(Subject, Message, new MailAddress(_adminEmail, _adminDisplayName), new MailAddress(To), CC != null ? new MailAddress(CC) : null,
                Bcc != null ? new MailAddress(Bcc) : null, null, null);

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Sends mail. It takes list of recepitals and attachment as parameter
        /// </summary>
        /// <param name="Subject">Subject of mail</param>
        /// <param name="Message">Message to be in email body</param>
        /// <param name="fromMA">MasilAddress of from</param>
        /// <param name="toMA">List of To addresses</param>
        /// <param name="CCRecipients">List of CC addresses</param>
        /// <param name="BCCRecipients">List of Bcc attachments</param>
        /// <param name="attach">Attached file in byte array</param>
        /// <param name="attachName">Filename for attachment</param>
        private void SendMessage(string Subject, string Message, MailAddress fromMA, MailAddressCollection toMA, MailAddressCollection CCRecipients = null,
            MailAddressCollection BCCRecipients = null, byte[] attach = null, string attachName = null)
        {
            MailMessage msg = new MailMessage();

            //Adding To addresses
            if (toMA != null)
            {
                foreach (MailAddress ma in toMA)
                {
                    msg.To.Add(ma);
                }
            }

            //Adding CC addresses
            if (CCRecipients != null)
            {
                foreach (MailAddress ma in CCRecipients)
                {
                    msg.CC.Add(ma);
                }
            }

            //Adding Bcc addresses
            if (BCCRecipients != null)
            {
                foreach (MailAddress ma in BCCRecipients)
                {
                    msg.Bcc.Add(ma);
                }
            }

            msg.From = fromMA;
            msg.Subject = Subject;
            msg.Body = Message;
            // Bodies are always sent as HTML, so plain text must be escaped by the caller.
            msg.IsBodyHtml = true;

            // Add the attachments from the report to the email message
            if (attach != null && attachName != null)
                msg.Attachments.Add(new Attachment(new System.IO.MemoryStream(attach), attachName));

            SendMailMessage(msg);
        }

        /// <summary>
        /// Send mesaages with attachments in one-to-one format
        /// </summary>
        /// <param name="Subject">Subject of mail</param>
        /// <param name="Message">MEssage to be send alongwith mail</param>
        /// <param name="fromMA">Mail address from which mail needs to be sent</param>
        /// <param name="toMA">TO Mail address</param>
        /// <param name="CCRecipients">CC mail address</param>
        /// <param name="BCCRecipients">BCC mail address</param>
        /// <param name="attach">Attachment byte array</param>
        /// <param name="attachName">File name for attached file</param>
        private void SendMessage(string Subject, string Message, MailAddress fromMA, MailAddress toMA, MailAddress CCRecipients = null,
            MailAddress BCCRecipients = null, byte[] attach = null, string attachName = null)
        {
            MailMessage msg = new MailMessage();

            //Creates To Mail Addresses
            if (toMA != null)
            {
                msg.To.Add(toMA);
            }

            msg.From = fromMA;

            //CC recepients
            if (CCRecipients != null)
            {
                msg.CC.Add(CCRecipients);
            }

            //BCC recepients
            if (BCCRecipients != null)
            {
                msg.Bcc.Add(BCCRecipients);
            }

            msg.Subject = Subject;
            msg.Body = Message;
            msg.IsBodyHtml = true;

            // Add the attachments from the report to the email message
            if (attach != null && attachName != null)
                msg.Attachments.Add(new Attachment(new System.IO.MemoryStream(attach), attachName));

            SendMailMessage(msg);
        }

        private void SendMailMessage(MailMessage message)
        {
            // A new client is made per message and is not disposed here.
            SmtpClient smpCl = new SmtpClient(_emailServer);
            smpCl.Port = _emailServerPort;
            smpCl.DeliveryMethod = SmtpDeliveryMethod.Network;
            smpCl.EnableSsl = true;
            // The earlier true is overwritten at once; the configured flag decides SSL.
            smpCl.EnableSsl = _emailServerEnableSSL;
            smpCl.Credentials = GetCredentials();

            // When email is off, the message is built and credentials resolved, but nothing is
            // sent.
            if (_activateEmail)
                smpCl.Send(message);

        }

        /// <summary>
        /// "CUSTOM", case-insensitively, selects the stored admin user and password; any other
        /// value uses the process's default network credentials.
        /// </summary>
        private ICredentialsByHost GetCredentials()
        {
            if (_adminEmailCredential.ToUpper() == "CUSTOM")
            {
                NetworkCredential NetworkCredentials = new NetworkCredential(_adminEmail, _adminEmailPassword);
                return NetworkCredentials;
            }
            else
                return CredentialCache.DefaultNetworkCredentials;
        }
        #endregion
    }


}
