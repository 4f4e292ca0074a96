using System;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
    /// <summary>
    /// Represents a key-value pair that is mutable. This cannot be used
    /// with collection classes that assume immutability of the key, such as
    /// LookupTable.
    /// </summary>
    /// <remarks>
    /// This class does not validate that First is not null.
    /// </remarks>
    public struct ValuePair
    {
        #region Data Members
        private object m_first;
        private object m_second;
        #endregion

        /// <summary>
        /// A ValuePair where First == null and Second == null.
        /// </summary>
        public static readonly ValuePair Empty = new ValuePair(null, null);

        /// <summary>
        /// Constructs a ValuePair with a copy of the data in <paramref name="other" />.
        /// </summary>
        /// <param name="other">Item to copy from.</param>
        public ValuePair(ValuePair other)
        {
            m_first = other.m_first;
            m_second = other.m_second;
        }

        /// <summary>
        /// Constructs a ValuePair with the specified data.
        /// </summary>
        /// <param name="first">The object to use as the first key.</param>
        /// <param name="second">The object to set at the first key.</param>
        public ValuePair(object first, object second)
        {
            m_first = first;
            m_second = second;
        }

        /// <summary>
        /// The first key in the pair.
        /// </summary>
        /// <remarks>
        /// This class does not validate that First is not null.
        /// </remarks>
        public object First
        {
            get { return m_first; }
            set { m_first = value; }
        }
        
        /// <summary>
        /// The object stored at the first key.
        /// </summary>
        public object Second
        {
            get { return m_second; }
            set { m_second = value; }
        }

        /// <summary>
        /// Compares <paramref name="obj" /> to this object.
        /// </summary>
        /// <param name="obj">The object to compare to this instance of ValuePair</param>
        /// <returns>True if the objects are equal, else false.</returns>
        public override bool Equals(object obj)
        {
            // Only boxed ValuePair values are equal. Each part is compared with object.Equals, so
            // both nulls are equal.
            if (!(obj is ValuePair))
                return false;

            ValuePair pair = (ValuePair)obj;
            return object.Equals(m_first, pair.m_first) && object.Equals(m_second, pair.m_second);
        }

        /// <summary>
        /// Does not use GetHashCode implementation in the base class. Does use the
        /// GetHashCode implementation of objects stored in ValuePair.
        /// </summary>
        /// <returns>
        /// Returns a hash code constructed from the hash code of the value object
        /// and the hash code of the key object.
        /// </returns>
        public override int GetHashCode()
        {
            int hash = 0;
            // XOR of both parts makes (a, b) and (b, a) hash alike, and a pair of two equal values
            // hashes to 0. Because the pair is mutable, its hash changes when First or Second is
            // set.
            if (null != m_first) hash ^= m_first.GetHashCode();
            if (null != m_second) hash ^= m_second.GetHashCode();
            return hash;
        }
    }
}
