using System.Runtime.Serialization;
using System;
namespace RENDALOR.Configuration {
    /// <summary>
    /// No such element
    /// </summary>
    [Serializable]
    public class NoSuchElementException : Exception {
        /// <summary>
        /// No such element
        /// </summary>
        public NoSuchElementException() { }

        /// <summary>
        /// No such element
        /// </summary>
        /// <param name="message">message</param>
        public NoSuchElementException(string message) : base(message) { }

        /// <summary>
        /// No such element
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="innerException">inner exception</param>
        public NoSuchElementException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// No such element
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        protected NoSuchElementException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
