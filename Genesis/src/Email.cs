using System;
using System.Net.Mail;

namespace Genesis
{
    /// <summary>
    /// Sends mail through the SMTP host and port in the settings (SmtpHost, SmtpPort; localhost
    /// and 25 when unset).
    /// </summary>
    public static class Email
    {
        #region Variables

        private static string host;
        private static int port;

        #endregion

        #region Properties

        /// <summary>
        /// Where crash reports go.
        /// </summary>
        public static string CrashAddresses
        {
            get { return "crashes@crash-reports.example"; }
        }

        #endregion

        #region Methods

        public static void Configure()
        {
            host = Core.Settings.Options["SmtpHost"].Value ?? "localhost";
            port = Core.Settings.Options["SmtpPort"].Value == null ? 25 : Core.Settings.Options["SmtpPort"].ToInt();
        }

        /// <summary>
        /// False when the message could not be sent.
        /// </summary>
        public static bool Send(MailMessage message)
        {
            try
            {
                using (SmtpClient client = new SmtpClient(host, port))
                {
                    client.Send(message);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
