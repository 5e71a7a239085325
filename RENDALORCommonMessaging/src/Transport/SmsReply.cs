/*
 * One reply record returned by ZenSmsTransport.GetSmsReplies, which fills it from the eight
 * pipe-separated fields of a gateway response line in declaration order: number, date, message,
 * sent and received dates, job number, message id and system reference.
 */
using System;

namespace RENDALOR.Common.Messaging.Transport
{
    public class SmsReply
    {
        /// <summary>
        /// Strings start empty and dates at DateTime.MinValue; JobNumber keeps its default of zero.
        /// </summary>
        public SmsReply()
        {

            MobileNumber = string.Empty;
            Date = DateTime.MinValue;
            Message = string.Empty;
            SentDate = DateTime.MinValue;
            ReceivedDate = DateTime.MinValue;
            MessageId = string.Empty;
            SystemReference = string.Empty;
        }
        public string MobileNumber
        {
            get;
            set;
        }

        public DateTime Date
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public DateTime SentDate
        {
            get;
            set;
        }

        public DateTime ReceivedDate
        {
            get;
            set;
        }

        public int JobNumber
        {
            get;
            set;
        }

        public string MessageId
        {
            get;
            set;
        }

        public string SystemReference
        {
            get;
            set;
        }

    }

}
