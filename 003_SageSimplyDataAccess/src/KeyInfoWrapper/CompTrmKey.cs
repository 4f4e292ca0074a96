using System;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{

    /// <summary>
    /// Uniquely identifies the rows in tCompTrm.
    /// </summary>
    /// <remarks>
    /// DESIGN : This class is used to uniquely identifying rows in tCompTrm.
    /// The tCompTrm table has a compound primary key. 
    /// </remarks>
    public class CompTrmKey : ICustomKey
    {
        /// <summary>
        /// Leaves both parts at 0, and the fields are readonly, so this key always stays (0, 0).
        /// </summary>
        public CompTrmKey()
        {
        }

        /// <summary>
        /// Constructor requires compId, lang
        /// </summary>
        public CompTrmKey(Int32 compId, Int16 lang)
        {
            m_compId = compId;
            m_lang = lang;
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
        /// Gets the Lang component of the primary key
        /// </summary>
        public Int16 Lang
        {
            [DebuggerStepThrough]
            get
            {
                return m_lang;
            }
        }




		/// <summary>
		/// Override Object.GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
            // Sums the two parts, so (1, 2) and (2, 1) both hash to 3. Equality still tells them
            // apart.
            return m_compId.GetHashCode() + m_lang.GetHashCode();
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

			CompTrmKey localKey = (CompTrmKey)obj;

			if(!(m_compId.Equals(localKey.m_compId) && m_lang.Equals(localKey.m_lang)))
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
            return string.Format ("CompId: <{0}> Lang: <{1}> ",
                    m_compId.ToString(),
                    m_lang.ToString());
        }

            /// <summary>
            /// Override the '==' operator
            /// </summary>
            public static bool operator ==(CompTrmKey key1, CompTrmKey key2)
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
        public static bool operator !=(CompTrmKey key1, CompTrmKey key2)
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

				// The parameters are unnamed, so they bind by position: CompId first, then Lang,
				// matching the column order in the command text.
				dbParms = new IDbDataParameter[]
				{
					Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(String.Empty, CompId, DbType.Int32),
					Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.Instance.CreateParameter(String.Empty, Lang, DbType.Int16)
				};


			return dbParms;

        }


        #region DATA
        private readonly Int32 m_compId;
        private readonly Int16 m_lang;
        #endregion DATA



    }
}
