/*
 * Data record for one queued HTTP message: target Uri, method, body and content type, optional
 * credentials, and the retry bookkeeping (ErrorCount, NextSendDate) that the repository and
 * HttpResender work with.
 */
namespace RENDALOR.Common.Messaging.Http
{
    public enum HttpMessageStatus
    {
        Unsent = 0
    }

    public enum HttpMessageMethod
    {
        Post = 0,
        Put = 1,
        Delete = 2
    }


    public class HttpXmlMessage
    {
        /// <summary>
        /// String fields start empty rather than null, NextSendDate starts at DateTime.MinValue and
        /// Uri starts null; the enums default to Unsent and Post, their zero values.
        /// </summary>
        public HttpXmlMessage()
        {
            ContentType = string.Empty;
            Message = string.Empty;
            NextSendDate = System.DateTime.MinValue;
            Username = string.Empty;
            Password = string.Empty;
        }

        public int Id
        {
            get;
            set;
        }

        public System.Uri Uri
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the content, e.g. text/xml
        /// </summary>
        /// <value>The type of the content.</value>
        public string ContentType
        {
            get;
            set;
        }

        public HttpMessageStatus Status
        {
            get;
            set;
        }

        public HttpMessageMethod Method
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public int ErrorCount
        {
            get;
            set;
        }

        public System.DateTime NextSendDate
        {
            get;
            set;
        }

        /// <summary>
        /// An empty Username makes HttpResender send without credentials, ignoring Password.
        /// </summary>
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
    }
}
