using System;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// An exception that is used when it is not possible to convert a column
    /// to a primary key
    /// </summary>
    public class PrimaryKeyConversionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrimaryKeyConversionException"/> class.
        /// </summary>
        public PrimaryKeyConversionException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrimaryKeyConversionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public PrimaryKeyConversionException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PrimaryKeyConversionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public PrimaryKeyConversionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
