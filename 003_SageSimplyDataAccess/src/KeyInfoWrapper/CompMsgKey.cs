using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{

    /// <summary>
    /// Uniquely identifies the rows in tCompMsg.
    /// </summary>
    /// <remarks>
    /// DESIGN : This class is used to uniquely identifying rows in tCompMsg.
    /// The tCompMsg table has a compound primary key. 
    /// </remarks>
    public class CompMsgKey : ICustomKey
    {
        /// <summary>
        /// Leaves both parts at 0, and the fields are readonly, so this key always stays (0, 0).
        /// </summary>
        public CompMsgKey()
        {
        }

        /// <summary>
        /// Constructor requires compId, msgType
        /// </summary>
        public CompMsgKey(Int32 compId, Int16 msgType)
        {
            m_compId = compId;
            m_msgType = msgType;
        }

        /// <summary>
        /// Gets the CompId component of the primary key
        /// </summary>
        public Int32 CompId
        {
            [DebuggerStepThrough]
            get
            {
                return m_compId;
            }
        }


        /// <summary>
        /// Gets the MsgType component of the primary key
        /// </summary>
        public Int16 MsgType
        {
            [DebuggerStepThrough]
            get
            {
                return m_msgType;
            }
        }




		/// <summary>
		/// Override Object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
            // Sums the two parts, so (1, 2) and (2, 1) both hash to 3. Equality still tells them
            // apart.
            return m_compId.GetHashCode() + m_msgType.GetHashCode();
		}

		/// <summary>
		/// Override Object.Equals
		/// </summary>
		public override bool Equals(object obj)
		{
            if(obj == null)
            {
                return false;
            }

            if(System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            
            // Exact type match, so a subclass instance is never equal to a base instance.
            if(this.GetType() != obj.GetType())
            {
                return false;
            }

			CompMsgKey localKey = (CompMsgKey)obj;

			if(!(m_compId.Equals(localKey.m_compId) && m_msgType.Equals(localKey.m_msgType)))
			{
				return false;
			}

			return true;
		}

        /// <summary>
        /// Simple string of the key
        /// </summary>
        public override string ToString()
        {
            return string.Format ("CompId: <{0}> MsgType: <{1}> ",
                    m_compId.ToString(),
                    m_msgType.ToString());
        }

            /// <summary>
            /// Override the '==' operator
            /// </summary>
            public static bool operator ==(CompMsgKey key1, CompMsgKey key2)
            {
                // Cast to object so that the null check does not call this operator again.
                if ((object)key1 == null)
                {
                    return (object)key2 == null;
                }
                else
                {
                    return key1.Equals(key2);
                }
            }

            /// <summary>
            /// Override the '!=' operator
            /// </summary>
        public static bool operator !=(CompMsgKey key1, CompMsgKey key2)
        {
            return !(key1 == key2);
        }


		/// <summary>
		/// This is the number of params that represents the keys in the table of this key
		/// </summary>
		public int NumberOfColumnsInKey
		{
			get
			{
				// Must equal the length of the array that CreateDbParametersForKey returns.
				return 2;
			}
		}


		/// <summary>
		/// Create the dbparameters of this key.
		/// The order of parameter definition of CreateDbParametersForKey MUST be identical 
		/// to the order of the columns referenced in CommandText
		/// </summary>
		/// <returns>array of dbparameters</returns>
		public IDbDataParameter[] CreateDbParametersForKey()
		{
			IDbDataParameter[] dbParms;

				// The parameters are unnamed, so they bind by position: CompId first, then
				// MsgType.
				dbParms = new IDbDataParameter[]
				{
					Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(String.Empty, CompId, DbType.Int32),
					Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(String.Empty, MsgType, DbType.Int16)
				};


			return dbParms;

        }


        #region DATA
        private readonly Int32 m_compId;
        private readonly Int16 m_msgType;
        #endregion DATA



    }
}
