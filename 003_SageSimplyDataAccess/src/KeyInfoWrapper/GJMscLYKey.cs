using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// This is the base implementation of a custom key for the FilterGenJourMISCLY class.
    /// </summary>
    public class GJMscLYKey : ICustomKey
    {
        #region [ Fields ]

        /// <summary>
        /// Readonly, so a key never changes after construction. The parameterless constructor
        /// leaves both fields at 0.
        /// </summary>
        private readonly int m_jEntID;
        private readonly int m_compId;

        #endregion [ Fields ]

        #region [ Constructors ]
        /// <summary>
        /// Paramaterless constructor
        /// </summary>
        public GJMscLYKey()
        {
        }
        /// <summary>
        /// This initializes the key with the field values.
        /// </summary>
        /// <param name="jEntID">The jEntID value for the key.</param>
        /// <param name="compId">The compId value for the key.</param>
        public GJMscLYKey(int jEntID, int compId)
        {
            this.m_jEntID = jEntID;
            this.m_compId = compId;
        }


        #endregion

        #region [ Value Properties ]

        /// <summary>
        /// This is the jEntID value for this key
        /// </summary>
        public int JEntID
        {
            [DebuggerStepThrough]
            get { return this.m_jEntID; }
        }



        /// <summary>
        /// This is the compId value for this key
        /// </summary>
        public int CompId
        {
            [DebuggerStepThrough]
            get { return this.m_compId; }
        }


        #endregion

        #region [ Common Overrides ]

        /// <summary>
        /// This calculates a hashvalue for this key. This is used in the framework
        /// when it calls the GetHashValue method.
        /// </summary>
        /// <returns>An int that is the hashvalue for this key instance</returns>
        public override int GetHashCode()
        {
            // The field hashes are summed, so JEntID 3 with CompId 5 hashes the same as 5 with 3
            // (8).
            int result = this.m_jEntID.GetHashCode();

            result += this.m_compId.GetHashCode();

            return result;
        }

        /// <summary>
        /// This is a strict comparison of this key to the passed in key.
        /// </summary>
        /// <param name="obj">The instance from which to compare this one to</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public override bool Equals(object obj)
        {
            // A null argument is never equal to an instance.
            if (obj == null)
                return false;
            if (object.ReferenceEquals(this, obj))
                return true;
            // Exact type match is required, so a subclass instance never equals a base instance.
            if (this.GetType() != obj.GetType()) return false;

            GJMscLYKey key = (GJMscLYKey)obj;

            if (!this.m_jEntID.Equals(key.m_jEntID))
                return false;

            if (!this.m_compId.Equals(key.m_compId))
                return false;

            return true;
        }


        /// <summary>
        /// Standard ToString override
        /// </summary>
        /// <returns>The string value of this instance</returns>
        public override string ToString()
        {
            return string.Format("JEntID: <{0}> CompId: <{1}> "
                , this.m_jEntID.ToString()
                , this.m_compId.ToString()
                );
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public static bool operator ==(GJMscLYKey key1, GJMscLYKey key2)
        {
            // If the key is null, then it is equal only to another null key
            if ((object)key1 == null)
                return (object)key2 == null;

            // the equals works for null keys
            return key1.Equals(key2);
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are not equal, false if they are equal</returns>
        public static bool operator !=(GJMscLYKey key1, GJMscLYKey key2)
        {
            // This negates ==, so both operators share its rule for null operands.
            return !(key1 == key2);
        }


        #endregion

        #region [ ICustomKey Members ]


        /// <summary>
        /// This is the number of columns the key holds.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            // This must equal the length of the array built in CreateDbParametersForKey.
            get { return 2; }
        }

        /// <summary>
        /// Standard method to convert the key to an array of db parameters
        /// </summary>
        /// <returns>An array of db parameters</returns>
        public IDbDataParameter[] CreateDbParametersForKey()
        {

            // The parameters are unnamed and bind by position: JEntID first, then CompId.
            IDbDataParameter[] parentColName = new IDbDataParameter[]{
                
                        DbManager.Instance.CreateParameter("", this.JEntID, DbType.Int32)
                        , DbManager.Instance.CreateParameter("", this.CompId, DbType.Int32)                        
            

            };
            return parentColName;
        }


        #endregion
    }
}
