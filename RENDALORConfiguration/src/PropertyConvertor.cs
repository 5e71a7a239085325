using System.Collections;

namespace RENDALOR.Configuration
{
    /// <summary>
    /// Turns a property value into the single values it holds.
    /// </summary>
    public static class PropertyConvertor
    {
        /// <summary>
        /// Returns an iterator over the values of <paramref name="value"/>: a string is split on the
        /// delimiter ((char)0 keeps it whole), a collection is flattened, null gives no values and
        /// any other object is returned as it is.
        /// </summary>
        public static IEnumerator ToIterator(object value, char delimiter)
        {
            if (value == null)
            {
                return EmptyIterator.INSTANCE;
            }
            ArrayList values = new ArrayList();
            if (value is string text)
            {
                if (delimiter == (char)0)
                {
                    values.Add(text);
                }
                else
                {
                    foreach (string part in text.Split(delimiter))
                    {
                        values.Add(part.Trim());
                    }
                }
            }
            else if (value is IEnumerable collection)
            {
                foreach (object item in collection)
                {
                    IEnumerator inner = ToIterator(item, delimiter);
                    while (inner.MoveNext())
                    {
                        values.Add(inner.Current);
                    }
                }
            }
            else
            {
                values.Add(value);
            }
            return values.GetEnumerator();
        }
    }
}
