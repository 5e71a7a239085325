using System;

namespace RENDALOR.Database.Core
{
    /// <summary>
    /// Helpers for values passed to and from the database.
    /// </summary>
    public static class DBUtilities
    {
        /// <summary>
        /// DBNull for a value that still holds its type's default (0, Guid.Empty, ...), else the value.
        /// </summary>
        public static object NullIfDefault<T>(T value) where T : struct
        {
            return value.Equals(default(T)) ? (object)DBNull.Value : value;
        }
    }
}
