namespace Sage.Simply.DataAccess.KeyInfoWrapper {
    using System;
    using System.Data;
    using System.Diagnostics;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    /// <summary>
    /// The key that we use to retrieve tJourEnt records.
    /// </summary>
    public class JourEntKey : Sage.DALRONO.RALNONO.Framework.DataAccess.ICustomKey {
        /// <summary>
        /// Fields are readonly, so a key never changes after construction and stays valid as a hash
        /// key.
        /// </summary>
        private readonly int m_id;
        private readonly int m_compId;
        /// <summary>
        /// Constructor for JourEntKey
        /// </summary>
        public JourEntKey() { }

        /// <summary>
        /// Constructs an object using its key values.
        /// </summary>
        /// <param name="id">The tJourEnt.lJEntId column value</param>
        /// <param name="compId">The tJourEnt.lCompId column value</param>
        public JourEntKey(int id, int compId) {
            m_id = id;
            m_compId = compId;
        }
  
        /// <summary>
        /// Exposes the tJourEnt.lJEntId column value
        /// </summary>
        public int ID {
            [DebuggerStepThrough]
            get { return m_id; }
        }

        /// <summary>
        /// Exposes the tJourEnt.lCompId column value
        /// </summary>
        public int CompId {
            [DebuggerStepThrough]
            get { return m_compId; }
        }

        /// <summary>
        /// Gets the hash code for the object so that it can be used in a hashed container.
        /// </summary>
        public override int GetHashCode() {
            // Parts are summed, so keys with swapped values share a hash code; for example (3, 5)
            // and (5, 3) both give 8.
            int result = m_id;
            result += m_compId.GetHashCode();
            return result;
        }

        /// <summary>
        /// Overriden so Equals can properly take effect and allows us to use this class in hashed containers.
        ///</summary>
        public override bool Equals(object obj) {
            if (obj == null)
                return false;
            if (object.ReferenceEquals(this, obj))
                return true;
            // An exact type match is required, so a subclass instance never equals a base
            // instance.
            if(this.GetType() != obj.GetType())
                return false;
            JourEntKey rhs = (JourEntKey) obj;
            if (!m_id.Equals(rhs.m_id))
                return false;
            if (!m_compId.Equals(rhs.m_compId))
                return false;
            return true;
        } // End of Equals

        /// <summary>
        /// Gets the string that represents this object.
        /// </summary>
        public override string ToString() {
            return string.Format("ID: <{0}> CompId: <{1}> ", m_id.ToString(), m_compId.ToString());
        } // End of ToString
 
        /// <summary>
        /// Checks for equality between the "left hand side" key and the "right hand side" key.
        /// </summary>
        /// <param name="key1">Key to be used on the "left" side of "=="</param>
        /// <param name="key2">Key to be used on the "right" side of "=="</param>
        public static bool operator==(JourEntKey key1, JourEntKey key2) {
            // A null left side equals only null, so null == null returns true and != returns false.
            if ((object)key1 == null)
                return (object)key2 == null;
            return key1.Equals(key2);
        } // End of ==
 
        /// <summary>
        /// Checks for inequality between the "left hand side" key and the "right hand side" key.
        /// </summary>
        /// <param name="key1">Key to be used on the "left" side of "!="</param>
        /// <param name="key2">Key to be used on the "right" side of "!="</param>
        public static bool operator!=(JourEntKey key1, JourEntKey key2) { return !(key1 == key2); }
        #region ICustomKey Members
        /// <summary>
        /// Implementation of ICustomKey.NumberOfColumnsInKey for JourEntKey.
        ///</summary>
        public int NumberOfColumnsInKey { 
            // This count must match the length of the array returned by CreateDbParametersForKey.
            get { return 2; } 
        }
  
        /// <summary>
        /// Implementation of ICustomKey.CreateDbParametersForKey.
        ///</summary>
        public IDbDataParameter[] CreateDbParametersForKey() {
            // Parameters are unnamed and positional, in the order ID then CompId, matching the key
            // column order.
            IDbDataParameter[] parameters = new IDbDataParameter[2];
            parameters[0] = Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(string.Empty, this.ID, System.Data.DbType.Int32);
            parameters[1] = Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(string.Empty, this.CompId, System.Data.DbType.Int32);
            return parameters;
        }
        #endregion
    }
}
