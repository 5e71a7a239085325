/*
 * Recipient details for a Zen SMS send: the mobile number, which Send places in the gateway data
 * unit, plus the recipient's first and last name.
 */
namespace RENDALOR.Common.Messaging.Transport
{
    public class ZenSmsArgument
    {
        public ZenSmsArgument(string mobilePhone, string firstName, string lastName)
        {
            this.MobilePhone = mobilePhone;
            this.Firstname = firstName;
            this.Lastname = lastName;
        }

        public string MobilePhone
        {
            get;
            set;
        }

        public string Firstname
        {
            get;
            set;
        }

        public string Lastname
        {
            get;
            set;
        }
    }
}
