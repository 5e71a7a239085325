/*
 * Per-message recipient address and subject for SmtpTransport.Send.
 */
namespace RENDALOR.Common.Messaging.Transport
{
    public class SmtpTransportArgument
    {
        public string ToAddress
        {
            get;
            set;
        }

        public string Subject
        {
            get;
            set;
        }
    }
}
