/*
 * Connection settings that SmtpFactory turns into an SmtpClient.
 */
namespace RENDALOR.Common.Messaging.Transport
{
    public class SmtpConfiguration
    {
        /// <summary>
        /// Defaults give port 25, no SSL and an empty host and credentials; the empty Hostname
        /// makes SmtpFactory.Create throw until a host is set, and the empty Username means no
        /// credentials are attached.
        /// </summary>
        public SmtpConfiguration()
        {
            this.Hostname = string.Empty;
            this.Port = 25;
            this.Username = string.Empty;
            this.Password = string.Empty;
        }

        public string Hostname
        {
            get;
            set;
        }

        public int Port
        {
            get;
            set;
        }

        public string Username
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }
        
        /// <summary>
        /// True if SSL is enabled
        /// </summary>
        /// <value><c>true</c> if this instance is SSL enabled; otherwise, <c>false</c>.</value>
        public bool IsSSLEnabled
        {
            get;
            set;
        }
    }
}
