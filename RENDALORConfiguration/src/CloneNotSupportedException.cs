using System.Runtime.Serialization;
using System;
namespace RENDALOR.Configuration
{
    /// <summary>
    /// When clone not supported for the source type;
    /// </summary>
    [Serializable]
    public class CloneNotSupportedException : Exception
    {
        /// <summary>
        /// no args constructor;
        /// </summary>
        public CloneNotSupportedException() { }
        /// <summary>
        /// constructor with message.
        /// </summary>
        public CloneNotSupportedException(string message) : base(message) { }

        /// <summary>
        /// constructor with message and inner exception
        /// </summary>
        public CloneNotSupportedException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// The serialization information context.
        /// 序列化信息上下文
        /// </summary>
        protected CloneNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

}
