namespace Sage.Simply.DataAccess {
    using System;
    
    
    /// <summary>
    /// Holder for a single row in the tJEntAct table
    /// </summary>
    [System.Serializable()]
    public class JEntAcctLineTYDHO : JEntAcctLineDHO
    {
        /// <summary>
        /// Declared as nullable since we may not be utilizing this
        /// relationship and therefore don't need to do
        /// extra work to set up the object.
        /// </summary>
        private Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList m_projectLinesTY;

        /// <summary>
        /// Constructor that initializes all values to system specified defaults as specified in the xml file.
        /// </summary>
        public JEntAcctLineTYDHO() { }

        /// <summary>
        /// Constructor taking the key values; all values are initialized to system specified defaults as specified in the xml file.
        /// </summary>
        public JEntAcctLineTYDHO(int jEntId, short lineNum, int compId) {
            JEntId = jEntId;
            LineNum = lineNum;
            CompId = compId;
        }

        /// <summary>
        /// Returns true or false indicating if the child
        /// ProjectLinesTY collection has been instantiated
        /// or not.
        /// </summary>
        public bool HasProjectLinesTYBeenLoaded {
            // Only null counts as not loaded; an instantiated but empty collection still reports
            // true.
            get { return (null != m_projectLinesTY); }
        }

        /// <summary>
        /// Exposes the collection of child ProjectLinesTY DHO objects.  As a side effect, if the
        /// "ProjectLinesTY" collection has not already been instantiated, it will
        /// be instantiated.
        /// </summary>
        public Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList ProjectLinesTY {
            get {
                // Lazy creation means the first read of this property binds the data source to the
                // current key values of this line, so set the key before first touching the
                // collection.
                if (null == m_projectLinesTY)
                    m_projectLinesTY = new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.JEntProjLineTYDHODataSource(this));
                return m_projectLinesTY;
            }
        }

        /// <summary>
        /// Returns the key object for the DHO.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key {
            get {
                // A new key object is built on every read from the current JEntId, LineNum and
                // CompId, so changing those properties changes the key that later lookups use.
                return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntActKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JEntActKey(JEntId, LineNum, CompId));
            }
        }

        /// <summary>
        /// Performs an equality comparison of all spec-specified properties on the given
        /// JEntAcctLineTYDHO object with this one.
        /// </summary>
        /// <param name="o">The object to compare against.</param>
        public override bool Equals(object o) {
            // The base comparison is expected to reject null or other types before the cast below;
            // if it ever passes such an object the cast throws.
            if (!base.Equals(o))
                return false;
            JEntAcctLineTYDHO t = (JEntAcctLineTYDHO)o;
            // Two lines where only one has loaded its project lines compare unequal, even when the
            // stored rows would match.
            if (!object.Equals(m_projectLinesTY, t.m_projectLinesTY))
                return false;
            return true;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override int GetHashCode() {
            // Only base state feeds the hash, so instances equal under Equals above still share a
            // hash code.
            return base.GetHashCode();
        }

        /// <summary>
        /// Clone this object.
        /// </summary>
        public override object Clone() {
            // The child collection is cloned separately so the copy does not share the same list
            // instance with the original.
            JEntAcctLineTYDHO t = (JEntAcctLineTYDHO)base.Clone();
            if (null != m_projectLinesTY)
                t.m_projectLinesTY = (Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList)m_projectLinesTY.Clone();
            return t;
        }
    }
}
