using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{

    /// <summary>
    /// Uniquely identifies the rows in tCompTab.
    /// </summary>
    /// <remarks>
    /// DESIGN : This class is used to uniquely identifying rows in tCompTab.
    /// The tCompTab table has a compound primary key. 
    /// </remarks>
    public class CompTabKey : ICustomKey
    {
        /// <summary>
        /// Leaves all three parts at 0, and the fields are readonly, so this key always stays (0,
        /// 0, 0).
        /// </summary>
        public CompTabKey()
        {
        }

        /// <summary>
        /// Constructor requires compId, jourID, groupId
        /// </summary>
        public CompTabKey(Int32 compId, Int32 jourID, Int32 groupId)
        {
            m_compId = compId;
            m_jourID = jourID;
            m_groupId = groupId;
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
        /// Gets the JourID component of the primary key
        /// </summary>
        public Int32 JourID
        {
            [DebuggerStepThrough]
            get
            {
                return m_jourID;
            }
        }


        /// <summary>
        /// Gets the GroupId component of the primary key
        /// </summary>
        public Int32 GroupId
        {
            [DebuggerStepThrough]
            get
            {
                return m_groupId;
            }
        }




		/// <summary>
		/// Override Object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// Sums all three parts, so (1, 2, 3) and (3, 2, 1) both hash to 6. The sum can
			// overflow and wrap, which is harmless in an unchecked context.
			return m_compId.GetHashCode() + m_jourID.GetHashCode() + m_groupId.GetHashCode();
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

			CompTabKey localKey = (CompTabKey)obj;

			if(!(m_compId.Equals(localKey.m_compId) && m_jourID.Equals(localKey.m_jourID) && m_groupId.Equals(localKey.m_groupId)))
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
            return string.Format ("CompId: <{0}> JourID: <{1}> GroupId: <{2}> ",
                    m_compId.ToString(),
                    m_jourID.ToString(),
                    m_groupId.ToString());
        }

            /// <summary>
            /// Override the '==' operator
            /// </summary>
            public static bool operator ==(CompTabKey key1, CompTabKey key2)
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
        public static bool operator !=(CompTabKey key1, CompTabKey key2)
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
				// Three columns: CompId, JourID and GroupId. This must equal the length of the
				// parameter array.
				return 3;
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

				// The parameters are unnamed, so they bind by position: CompId, then JourID, then
				// GroupId.
				dbParms = new IDbDataParameter[]
				{
					Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(String.Empty, CompId, DbType.Int32),
					Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(String.Empty, JourID, DbType.Int32),
					Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(String.Empty, GroupId, DbType.Int32)
				};


			return dbParms;


        }


        #region DATA
        private readonly Int32 m_compId;
        private readonly Int32 m_jourID;
        private readonly Int32 m_groupId;
        #endregion DATA



    }
}
