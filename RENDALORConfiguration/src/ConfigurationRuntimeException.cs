using System.Runtime.Serialization;

using System;
namespace RENDALOR.Configuration
{
    /// <summary>
    /// A <c>RuntimeException</c> to wrap any exception thrown by a <c>Configuration</c>
    /// implementation.
    /// </summary>
    [Serializable]
    public class ConfigurationRuntimeException : Exception
    {
        /// <summary>
        /// Create a new configuration RuntimeException.
        /// </summary>
        public ConfigurationRuntimeException() { }
        /// <summary>
        /// Create a configuration RuntimeException with a specified message.
        /// </summary>
        public ConfigurationRuntimeException(string message) : base(message) { }
        /// <summary>
        /// Create a RuntimeException with a message, and Exception.
        /// </summary>
        public ConfigurationRuntimeException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// serialization info and streaming context
        /// </summary>
        protected ConfigurationRuntimeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        /// <summary>
        /// Construct an Exception from an existing nested Exception.
        /// </summary>
        public ConfigurationRuntimeException(Exception ex) : base(string.Empty, ex) { }
    }

}
