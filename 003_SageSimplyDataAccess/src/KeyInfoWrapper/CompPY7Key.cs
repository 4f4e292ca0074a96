using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// This is the base implementation of a custom key for the CompanyPayroll7MT class.
    /// </summary>
    public class CompPy7Key : ICustomKey
    {
        #region [ Fields ]

        /// <summary>
        /// Readonly, so a key never changes after construction. The parameterless constructor
        /// leaves both fields at 0.
        /// </summary>
        private readonly int m_compId;
        private readonly int m_id;

        #endregion [ Fields ]

        #region [ Constructors ]
        /// <summary>
        /// Paramaterless constructor
        /// </summary>
        public CompPy7Key()
        {
        }
        /// <summary>
        /// This initializes the key with the field values.
        /// </summary>
        /// <param name="compId">The compId value for the key.</param>
        /// <param name="id">The id value for the key.</param>
        public CompPy7Key(int compId, int id)
        {
            this.m_compId = compId;
            this.m_id = id;
        }


        #endregion

        #region [ Value Properties ]

        /// <summary>
        /// This is the compId value for this key
        /// </summary>
        public int CompId
        {
            [DebuggerStepThrough]
            get { return this.m_compId; }
        }



        /// <summary>
        /// This is the id value for this key
        /// </summary>
        public int ID
        {
            [DebuggerStepThrough]
            get { return this.m_id; }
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
            // The hashes are summed, so CompId 1 with ID 2 and CompId 2 with ID 1 both hash to 3.
            int result = this.m_compId.GetHashCode();

            result += this.m_id.GetHashCode();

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

            CompPy7Key key = (CompPy7Key)obj;

            if (!this.m_compId.Equals(key.m_compId))
                return false;

            if (!this.m_id.Equals(key.m_id))
                return false;

            return true;
        }


        /// <summary>
        /// Standard ToString override
        /// </summary>
        /// <returns>The string value of this instance</returns>
        public override string ToString()
        {
            return string.Format("CompId: <{0}> ID: <{1}> "
                , this.m_compId.ToString()
                , this.m_id.ToString()
                );
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public static bool operator ==(CompPy7Key key1, CompPy7Key key2)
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
        public static bool operator !=(CompPy7Key key1, CompPy7Key key2)
        {
            // This negates ==, so both operators share its rule that a null left operand
            // compares equal only to another null.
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

            // The parameters are unnamed and bind by position: CompId first, then ID.
            IDbDataParameter[] parentColName = new IDbDataParameter[]{
                
                        DbManager.Instance.CreateParameter("", this.CompId, DbType.Int32)
                        , DbManager.Instance.CreateParameter("", this.ID, DbType.Int32)                        
            

            };
            return parentColName;
        }


        #endregion
    }
}
