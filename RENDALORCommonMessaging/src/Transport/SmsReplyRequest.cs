/*
 * Query parameters for fetching SMS replies; GetSmsReplies joins SearchText, RequestDate,
 * ReferenceText and ResponseType with pipes and maps Command to the gateway's command name.
 */
using System;
namespace RENDALOR.Common.Messaging.Transport
{
    public class SmsReplyRequest
    {
        public SmsReplyRequest()
        {
            // RequestDate is fixed to local time at construction and has a private setter, so it
            // cannot be changed afterwards.
            RequestDate = DateTime.Now;
            Command = SmsReplyRequestCommand.Date;
            ReferenceText = string.Empty;
            ResponseType = string.Empty;
            SearchText = string.Empty;

        }

        public string SearchText
        {
            get;
            set;
        }

        public SmsReplyRequestCommand Command
        {
            get;
            set;
        }

        public DateTime RequestDate
        {
            get;
            private set;
        }

        public string ReferenceText
        {
            get;
            set;
        }

        public string ResponseType
        {
            get;
            set;
        }
    }
}
