using System.Collections;
namespace RENDALOR.Configuration
{
    #region public class EmptyIterator
    /// <summary>
    /// Empty iterator implementation.
    /// </summary>
    public class EmptyIterator : AbstractEmptyIterator
    {
        /// <summary>
        /// Singleton instance of the iterator.
        /// </summary>
        public static readonly IEnumerator INSTANCE = new EmptyIterator();

    }
    #endregion
}
