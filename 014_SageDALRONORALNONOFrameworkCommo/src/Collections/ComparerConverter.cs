#region

using System.Collections;
using System.Collections.Generic;

#endregion


namespace Sage.DALRONO.RALNONO.Framework.Common.Collections
{
    /// <summary>
    /// Provides a way to convert a weak typed <see cref="IComparer"/>
    /// to a type safe <see cref="IComparer&lt;T&gt;"/>.
    /// </summary>
    /// <typeparam name="T">The ype to compare.</typeparam>
    public class ComparerConverter<T> : IComparer<T>
    {
        /// <summary>
        /// May be null; Compare then throws NullReferenceException during the sort.
        /// </summary>
        private IComparer m_comparer;

        /// <summary>
        /// Create a new instance of <see cref="ComparerConverter&lt;T&gt;"/>
        /// for support conversion of a weak typed <see cref="IComparer"/> to 
        /// a type specific <see cref="IComparer&lt;T&gt;"/>.
        /// </summary>
        /// <param name="comparer">The comparer <see cref="IComparer"/> to convert to a type specific version.</param>
        public ComparerConverter(IComparer comparer)
        {
            m_comparer = comparer;
        }

        #region IComparer<T> Members

        /// <summary>
        /// Comparers the specified x.
        /// </summary>
        /// <param name="x">The <see cref="T:System"/> to compare.</param>
        /// <param name="y">The <see cref="T:System"/> to compare against.</param>
        public int Compare(T x, T y)
        {
            // The items are boxed for the untyped comparer, so it must accept T values as objects.
            return m_comparer.Compare(x, y);
        }
        #endregion
    }
}
