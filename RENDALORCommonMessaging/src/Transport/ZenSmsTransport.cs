/*
 * Talks to an SMS gateway through form-encoded HTTP POSTs to the configured Url, offering three
 * calls: fetch replies, read the account balance and send one message. Each call builds a
 * NameValueCollection with the same fixed fields plus a call-specific dataType and pipe-separated
 * dataUnit, posts it with a fresh WebClient, and parses the ASCII response as pipe-separated
 * fields. The configuration is cloned at construction and only read afterwards, and every call
 * clears the process-wide Expect100Continue flag before posting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Net;
using RENDALOR.Common.Extensions;
using log4net;
using System.Collections.Specialized;

namespace RENDALOR.Common.Messaging.Transport
{
    public class ZenSmsTransport : ISmsTransport<ZenSmsArgument>
    {
        /// <summary>
        /// Cloning means later changes to the caller's configuration object do not reach this
        /// transport.
        /// </summary>
        public ZenSmsTransport(ZenSmsConfiguration config)
        {
            // create copy of full url
            mConfig = (ZenSmsConfiguration)config.Clone();
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(ZenSmsTransport));
        private ZenSmsConfiguration mConfig;

        /// <summary>
        /// Returns one SmsReply for each non-empty line of the response; an empty response gives an
        /// empty list.
        /// </summary>
        public IEnumerable<SmsReply> GetSmsReplies(SmsReplyRequest request)
        {
            List<SmsReply> replies = new List<SmsReply>();

            log.Debug("Checking ZEN SMS Balance");

            // This is a static, process-wide setting: with it off, POST bodies are sent at once
            // instead of waiting for a 100-Continue reply, and it stays off for every other
            // request in the process.
            System.Net.ServicePointManager.Expect100Continue = false;

            StringBuilder args = new StringBuilder();
            args.AppendFormat(request.SearchText).Append("|");
            // The request date is written as yyyy-MM-dd HH:mm:ss, and ReferenceText and
            // ResponseType follow it, giving four fields separated by three pipes.
            args.AppendFormat("{0:yyyy-MM-dd HH:mm:ss}", request.RequestDate).Append("|");
            args.AppendFormat(request.ReferenceText).Append("|");
            args.AppendFormat(request.ResponseType);

            string data = args.ToString().Trim();

            NameValueCollection reqparm = new NameValueCollection();
            // A command value outside these four cases adds no Command field at all.
            switch (request.Command)
            {
                case SmsReplyRequestCommand.Date:
                    reqparm.Add("Command", "DATE");
                    break;
                case SmsReplyRequestCommand.FromDate:
                    reqparm.Add("Command", "FROMDATE");
                    break;
                case SmsReplyRequestCommand.Mobile:
                    reqparm.Add("Command", "MOBILE");
                    break;
                case SmsReplyRequestCommand.Reference:
                    reqparm.Add("Command", "REFERENCE");
                    break;
            }

            reqparm.Add("dataType", "GETSMSREPLY");
            reqparm.Add("dataUnit", data);
            reqparm.Add("fileTransfer", "No");
            reqparm.Add("SerialNumber", mConfig.SerialNumber);
            reqparm.Add("datalength", "0");
            reqparm.Add("site", mConfig.GlobalSiteId);
            reqparm.Add("location", "1");
            reqparm.Add("terminal", "1");
            reqparm.Add("systemId", "TRS");
            reqparm.Add("user", "HL");

            using(WebClient web = new WebClient())
            {
                web.Encoding = Encoding.ASCII;

                string cred = "USERNAME:PASSWORD";
                web.Credentials = new NetworkCredential("USERNAME", "PASSWORD");
                // Besides Credentials, the Authorization header is set directly, so the first
                // request already carries Basic credentials rather than waiting for a challenge.
                web.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(cred)));

                byte[] responsebytes = web.UploadValues(mConfig.Url, "POST", reqparm);
                string responsebody = Encoding.ASCII.GetString(responsebytes);
                
                log.DebugFormat("SMS Response is {0}", responsebody);

                string[] sms_replies = responsebody.Split(new []{'\n'}, StringSplitOptions.RemoveEmptyEntries);
                if (sms_replies.Any())
                {
                    foreach (string reply in sms_replies)
                    {
                        // Each line needs at least eight fields; fewer throw
                        // IndexOutOfRangeException, and a bad date or job number throws
                        // FormatException from the Parse calls, which use the current culture.
                        // None of these is caught, so one bad line makes the whole call fail.
                        string[] parts = reply.Split(new[]{'|'});

                        SmsReply sms = new SmsReply();
                        sms.MobileNumber = parts[0];
                        sms.Date = DateTime.Parse(parts[1]);
                        sms.Message = parts[2];
                        sms.SentDate = DateTime.Parse(parts[3]);
                        sms.ReceivedDate = DateTime.Parse(parts[4]);
                        sms.JobNumber = int.Parse(parts[5]);
                        sms.MessageId = parts[6];
                        sms.SystemReference = parts[7];

                        replies.Add(sms);
                    }
                }
            }

            return replies;
        }

        /// <summary>
        /// Returns the balance from the second field of a response that starts with 0, for example
        /// 0|12.50 gives 12.50; a response with only one field returns zero.
        /// </summary>
        public decimal Balance()
        {
            log.Debug("Checking ZEN SMS Balance");

            System.Net.ServicePointManager.Expect100Continue = false;

            NameValueCollection reqparm = new NameValueCollection();
            reqparm.Add("Command", "RequestData");
            reqparm.Add("dataType", "SMSBALANCE");
            reqparm.Add("dataUnit", string.Empty);
            reqparm.Add("fileTransfer", "No");
            reqparm.Add("SerialNumber", mConfig.SerialNumber);
            reqparm.Add("datalength", "0");
            reqparm.Add("site", mConfig.GlobalSiteId);
            reqparm.Add("location", "1");
            reqparm.Add("terminal", "1");
            reqparm.Add("systemId", "TRS");
            reqparm.Add("user", "HL");

            using(WebClient web = new WebClient())
            {
                web.Encoding = Encoding.ASCII;

                string cred = "USERNAME:PASSWORD";
                web.Credentials = new NetworkCredential("USERNAME", "PASSWORD");
                web.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(cred)));
                
                try
                {
                    byte[] responsebytes = web.UploadValues(mConfig.Url, "POST", reqparm);
                    string responsebody = Encoding.ASCII.GetString(responsebytes);
                    
                    log.DebugFormat("Balance Response is {0}", responsebody);

                    // A response not starting with 0 throws here, and the catch below then wraps
                    // this TransportException in another one with the same message.
                    if (responsebody.Left(1).Equals("0", StringComparison.OrdinalIgnoreCase) == false)
                    {
                        throw new TransportException("Zen Global SMS Failed");
                    }

                    string[] parts = responsebody.Split('|');
                    if (parts.Count() >= 2)
                    {
                        // get the second part, which should be the balance
                        decimal balance = new decimal(0);
                        // If the field does not parse, TryParse sets balance to zero, so zero is
                        // returned rather than an error.
                        decimal.TryParse(parts[1], out balance);
                        return balance;
                    }

                }
                catch (Exception ex)
                {
                    // Every failure, including WebClient errors and the check above, leaves this
                    // method as a TransportException whose inner exception holds the cause.
                    throw new TransportException(ex.Message, ex);
                }
            }

            return new decimal(0);
        }

        /// <summary>
        /// Sends the document's text/plain entry to argument.MobilePhone; a document without a
        /// text/plain entry throws before any request is made.
        /// </summary>
        public void Send(ZenSmsArgument argument, TransportDocument data)
        {
            if (argument == null)
            {
                throw new ArgumentNullException("argument");
            }

            System.Net.ServicePointManager.Expect100Continue = false;

            StringBuilder args = new StringBuilder();
            // The send timestamp is UTC, in the same yyyy-MM-dd HH:mm:ss form as the reply query.
            args.AppendFormat("{0:yyyy-MM-dd HH:mm:ss}", DateTime.UtcNow).Append("|");
            args.Append(argument.MobilePhone.RemoveChars(' ')).Append("|");
            // A pipe separates the text from the empty message id field. The text must contain
            // no "|", or the gateway will read the fields out of place.
            args.Append(data.RetrieveFormattedText("text/plain").Text).Append("|");
            args.Append(string.Empty).Append("|"); // message id
            args.Append(string.Empty).Append("|"); // message ref
            args.Append("-110").Append("|"); // priority
            args.Append(mConfig.SystemName).Append("|");
            args.Append(mConfig.SystemId).Append("|");
            // The finished data unit has nine fields: timestamp, number, text, empty message id
            // and reference, priority, then SystemName, SystemId and Username.
            args.Append(mConfig.Username);

            //http://msdn.microsoft.com/en-us/library/system.net.httpwebrequest.expectcontinue.aspx
            
            string cmddata = args.ToString().Trim();

            NameValueCollection reqparm = new NameValueCollection();
            reqparm.Add("Command", "RequestData");

            reqparm.Add("dataType", "SENDSMS");
            reqparm.Add("dataUnit", cmddata);
            reqparm.Add("fileTransfer", "No");
            reqparm.Add("SerialNumber", mConfig.SerialNumber);
            reqparm.Add("datalength", "0");
            reqparm.Add("site", mConfig.GlobalSiteId);
            reqparm.Add("location", "1");
            reqparm.Add("terminal", "1");
            reqparm.Add("systemId", "TRS");
            reqparm.Add("user", "HL");

            using(WebClient web = new WebClient())
            {
                web.Encoding = Encoding.ASCII;

                string cred = "USERNAME:PASSWORD";
                web.Credentials = new NetworkCredential("USERNAME", "PASSWORD");
                web.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(cred)));
                
                byte[] responsebytes = web.UploadValues(mConfig.Url, "POST", reqparm);
                string responsebody = Encoding.ASCII.GetString(responsebytes);
                log.DebugFormat("SMS Response is {0}", responsebody);

                string[] parts = responsebody.Split('|');
                // The first field must be 0 or TransportException is thrown; errors from WebClient
                // itself are not wrapped here and reach the caller unchanged.
                if (parts.Any() == false || parts[0].Equals("0", StringComparison.OrdinalIgnoreCase) == false)
                {
                    throw new TransportException("Zen Global SMS Failed");
                }

                // After a leading 0 the response needs a second field: for example 0|5 returns
                // normally, while 0|-1 throws ArgumentOutOfRangeException.
                if (parts[1].Equals("-1", StringComparison.OrdinalIgnoreCase))
                {
                    throw new ArgumentOutOfRangeException("SMS failed to send due to a general error");
                }
            }
        }
    }
}
