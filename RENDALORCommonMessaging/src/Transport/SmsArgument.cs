/*
 * Carries the destination phone number for an SMS send; EmailGatewaySmsTransport turns it into the
 * gateway email address.
 */
namespace RENDALOR.Common.Messaging.Transport
{
    public class SmsArgument
    {
        public SmsArgument(string mobilePhone)
        {
            this.MobilePhone = mobilePhone;
        }

        public string MobilePhone
        {
            get;
            set;
        }
    }
}
