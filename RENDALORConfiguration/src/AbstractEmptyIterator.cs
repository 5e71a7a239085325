using System.Collections;
using System;
namespace RENDALOR.Configuration
{
    /// <summary>
    /// AbstractEmptyIterator
    /// </summary>
    public abstract class AbstractEmptyIterator : IEnumerator
    {
        /// <summary>
        /// current
        /// </summary>
        public object Current
        {
            // An empty iterator has no current element, so reading Current always throws, as the
            // contract for IEnumerator requires.
            get { throw new System.InvalidOperationException("Iterator contains no elements"); }
        }
        /// <summary>
        /// MoveNext
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            return false;
        }
        /// <summary>
        /// reset
        /// </summary>
        public void Reset()
        {
        }
    }
}
