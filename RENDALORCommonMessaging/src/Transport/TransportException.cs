/*
 * Exception raised by ZenSmsTransport when the gateway reports failure or, in Balance, to wrap any
 * error; it offers the usual four constructors, the last one used when the exception is
 * deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace RENDALOR.Common.Messaging.Transport
{
    [Serializable]
    public class TransportException : Exception
    {
        public TransportException()
        {
        }

        public TransportException(string message)
            : base(message)
        {
        }

        public TransportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public TransportException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
