using System;
using System.ComponentModel;

namespace RENDALOR.Comparator.Plugins
{
    /// <summary>
    /// Comparison type used between the base variable and the compared variable
    /// during the execution of plugins.
    /// </summary>
    [TypeConverter( typeof( ComparisonTypeStringConverter ) )]
    public enum ComparisonType
    {
        /// <summary>
        /// &lt;= Less or equal.
        /// </summary>
        LessEqual = 0,

        /// <summary>
        /// &lt; Less.
        /// </summary>
        Less,

        /// <summary>
        /// = Equal.
        /// </summary>
        Equal,

        /// <summary>
        /// != Not equal.
        /// </summary>
        NotEqual,

        /// <summary>
        /// &gt; Greater.
        /// </summary>
        Greater,

        /// <summary>
        /// &gt;= Greater or equal.
        /// </summary>
        GreaterEqual
    }
}
