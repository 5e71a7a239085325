/*
 * Drains a repository queue of HTTP messages one at a time. Each Check pops a message, sends its
 * body with the message's own method, content type and optional credentials, and then either
 * deletes it on success or puts it back with a later send time on failure. MaxErrorCount is passed
 * to the repository when popping, and RetryDelay sets how far ahead the retry is scheduled.
 */
using System;
using System.IO;
using log4net;
using System.Net;

namespace RENDALOR.Common.Messaging.Http
{
    public class HttpResender
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(HttpResender));

        private HttpMessageRepository mRepository;
        public HttpResender(string connectionString)
        {
            mRepository = new HttpMessageRepository(connectionString);
            MaxErrorCount = 100;
            RetryDelay = 60; // in milliseconds
        }

        public int MaxErrorCount
        {
            get;
            set;
        }

        public int RetryDelay
        {
            get;
            set;
        }
        
        /// <summary>
        /// Builds and sends one request; a network failure or an error status surfaces as an
        /// exception from GetRequestStream or GetResponse, and Check relies on that exception to
        /// requeue the message.
        /// </summary>
        private void SendMessage(HttpXmlMessage message)
        {
            WebRequest request = WebRequest.Create(message.Uri);

            // the queued message's own credentials, when it has them
            if (string.IsNullOrEmpty(message.Username) == false)
            {
                request.Credentials = new NetworkCredential(message.Username, message.Password);
            }

            // configure the content type, e.g. text/xml
            request.ContentType = message.ContentType;

            // Only Post and Delete are matched explicitly; Put and any other value fall through to
            // PUT.
            if (message.Method == HttpMessageMethod.Post)
            {
                request.Method = "POST";
            }
            else if (message.Method == HttpMessageMethod.Delete)
            {
                request.Method = "DELETE";
            }
            else
            {
                request.Method = "PUT";
            }
            
            request.ContentLength = message.Message.Length;

            // ASCII encoding turns any non-ASCII character into a question mark.
            byte[] byteData = System.Text.Encoding.ASCII.GetBytes(message.Message);

            log.DebugFormat("Sending {0}", message.Message);

            // get request stream and write data
            Stream streamRequest = request.GetRequestStream();
            streamRequest.Write(byteData, 0, byteData.Length);
            streamRequest.Close();

            // finally now we make the request!!
            WebResponse response = request.GetResponse();
            Console.WriteLine(((HttpWebResponse)response).StatusDescription);
            response.Close();
            
        }

        public void Check()
        {
            HttpXmlMessage message = mRepository.PopMessage(MaxErrorCount);
            if (message != null)
            {
                try
                {
                    SendMessage(message);
                    // The message is deleted only once GetResponse has returned, so any earlier
                    // exception skips this and goes to the requeue below.
                    mRepository.RemoveMessage(message.Id);
                }
                catch (Exception ex)
                {
                    log.Error("REQUEUE: " + ex.Message, ex);
                    // The retry time is counted from now.
                    mRepository.Requeue(message.Id, DateTime.Now.AddMilliseconds(RetryDelay));
                }
            }
        }
    }
}
