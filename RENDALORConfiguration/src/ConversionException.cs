using System.Runtime.Serialization;
using System;
namespace RENDALOR.Configuration {
    /// <summary>
    /// 转换异常
    /// </summary>
    [Serializable]
    public class ConversionException : Exception {
        /// <summary>
        /// 转换异常
        /// </summary>
        public ConversionException()
            : base() {
        }

        /// <summary>
        /// 转换异常
        /// </summary>
        /// <param name="message"></param>
        public ConversionException(string message)
            : base(message) {
        }

        /// <summary>
        /// 转换异常
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public ConversionException(string message, Exception innerException)
            : base(message, innerException) {
        }

        /// <summary>
        /// 转换异常
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ConversionException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }

    }
}
