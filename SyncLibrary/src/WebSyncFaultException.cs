/*
 * Carries an error message and an inner exception as a data contract object. It is a plain class
 * rather than an Exception subclass, so it cannot be thrown itself.
 */
using System;
using System.Runtime.Serialization;

namespace Sync.Library
{
    [DataContract()]
    public class WebSyncFaultException
    {   
        public string message;
        public Exception innerException;

        public WebSyncFaultException(string message, Exception innerException)
        {            
            this.message = message;
            this.innerException = innerException;
        }

        /// <summary>
        /// Only the two properties are marked as data members, so the public fields behind them are
        /// not serialized separately.
        /// </summary>
        [DataMember()]
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }


        [DataMember()]
        public Exception InnerException
        {
            get { return this.innerException; }
            set { this.innerException = value; }
        }
    }
}
