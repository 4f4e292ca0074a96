using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// This is the base implementation of a custom key for the InventorySNAvailableMT class.
    /// </summary>
    public class InvSNAvKey : ICustomKey
    {
        #region [ Fields ]

        private readonly int m_inventId;
        /// <summary>
        /// The default is the empty string, so a key built with the parameterless constructor has a
        /// non-null SerialNum.
        /// </summary>
        private readonly string m_serialNum = string.Empty;

        #endregion [ Fields ]

        #region [ Constructors ]
        /// <summary>
        /// Paramaterless constructor
        /// </summary>
        public InvSNAvKey()
        {
        }
        /// <summary>
        /// This initializes the key with the field values.
        /// </summary>
        /// <param name="inventId">The inventId value for the key.</param>
        /// <param name="serialNum">The serialNum value for the key.</param>
        public InvSNAvKey(int inventId, string serialNum)
        {
            this.m_inventId = inventId;
            // A null serialNum passed here is stored as is, replacing the empty-string default.
            this.m_serialNum = serialNum;
        }


        #endregion

        #region [ Value Properties ]

        /// <summary>
        /// This is the inventId value for this key
        /// </summary>
        public int InventId
        {
            [DebuggerStepThrough]
            get { return this.m_inventId; }
        }



        /// <summary>
        /// This is the serialNum value for this key
        /// </summary>
        public string SerialNum
        {
            [DebuggerStepThrough]
            get { return this.m_serialNum; }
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
            int result = this.m_inventId.GetHashCode();

            // If SerialNum is null, this call throws, so a key with a null serial number cannot be
            // hashed.
            result += this.m_serialNum.GetHashCode();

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

            InvSNAvKey key = (InvSNAvKey)obj;

            if (!this.m_inventId.Equals(key.m_inventId))
                return false;

            // String.Equals here is ordinal and case-sensitive. It throws when this key's
            // SerialNum is null.
            if (!this.m_serialNum.Equals(key.m_serialNum))
                return false;

            return true;
        }


        /// <summary>
        /// Standard ToString override
        /// </summary>
        /// <returns>The string value of this instance</returns>
        public override string ToString()
        {
            return string.Format("InventId: <{0}> SerialNum: <{1}> "
                , this.m_inventId.ToString()
                , this.m_serialNum.ToString()
                );
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public static bool operator ==(InvSNAvKey key1, InvSNAvKey key2)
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
        public static bool operator !=(InvSNAvKey key1, InvSNAvKey key2)
        {
            // This negates ==, so both operators share its rule that a null left operand
            // compares equal only to a null right operand.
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

            // The parameters bind by position: InventId as Int32, then SerialNum as String.
            IDbDataParameter[] parentColName = new IDbDataParameter[]{
                
                        DbManager.Instance.CreateParameter("", this.InventId, DbType.Int32)
                        , DbManager.Instance.CreateParameter("", this.SerialNum, DbType.String)                        
            

            };
            return parentColName;
        }


        #endregion
    }
}
