/*
 * Holds an account id and a department id as one composite key, with value equality and a
 * two-column set of Int32 database parameters. Both ids are readonly, so a key never changes after
 * construction, and the parameterless constructor leaves both at zero.
 */
namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
	using System;
	using System.Data;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	
	/// <summary>
	/// Custom key for AcctDeptRel.
	/// </summary>
	public class ActDRelKey : ICustomKey
	{
		private readonly int m_acctIntId;
		private readonly int m_deptIntId;

		/// <summary>
		/// Constructs this object.
		/// </summary>
		public ActDRelKey() 
		{
		}
		
		public ActDRelKey(int acctIntId, int deptIntId)
		{
			this.m_acctIntId = acctIntId;
			this.m_deptIntId = deptIntId;
		}
		
        /// <summary>
        /// Gets the AcctIntId
        /// </summary>
		public int AcctIntId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_acctIntId; }
		}
		
        /// <summary>
        /// Gets the DeptIntId
        /// </summary>
		public int DeptIntId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_deptIntId; }
		}
		
		/// <summary>
		/// Sums the two ids' hashes, so (1, 2) and (2, 1) both hash to 3 and share a bucket; Equals
		/// still tells them apart.
		/// </summary>
		public override int GetHashCode()
		{	
			int result = m_acctIntId;
			return result.GetHashCode() + m_deptIntId.GetHashCode();
		}

        /// <summary>
        /// Requires the exact same runtime type and both ids equal, so an instance of a derived
        /// type never equals a base instance.
        /// </summary>
        public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (object.ReferenceEquals(this, obj))
				return true;
			if (this.GetType() != obj.GetType())
				return false;

			ActDRelKey other = (ActDRelKey) obj;

            if (! m_acctIntId.Equals(other.m_acctIntId) || ! m_deptIntId.Equals(other.m_deptIntId))
            {	
                return false;
            }     		
			
			return true;
		}
		
        public override string ToString()
		{
			return string.Format("AcctIntId: <{0}> DeptIntId: <{1}> ", m_acctIntId.ToString() , m_deptIntId.ToString());
		}

        public static bool operator ==(ActDRelKey key1, ActDRelKey key2)
		{
			// A null left operand is equal only to another null, so null == null
			// is true here.
			if ((object)key1 == null)
				return (object)key2 == null;
			return key1.Equals(key2);
		}
		
		/// <summary>
		/// Defined through ==, so nulls are handled the same way.
		/// </summary>
		public static bool operator !=(ActDRelKey key1, ActDRelKey key2)
		{
			return (!(key1 == key2));
		}
	
		#region ICustomKey Members

		public int NumberOfColumnsInKey
		{
			get { return 2; }
		}

		/// <summary>
		/// Parameters are unnamed and ordered account first, then department, matching the two
		/// columns reported by NumberOfColumnsInKey.
		/// </summary>
		public IDbDataParameter[] CreateDbParametersForKey()
		{
			IDbDataParameter[] p = new IDbDataParameter[2];

			p[0] = DbManager.Instance.CreateParameter(string.Empty, this.AcctIntId, DbType.Int32);
			p[1] = DbManager.Instance.CreateParameter(string.Empty, this.DeptIntId, DbType.Int32);

			return p;
		}

		#endregion
	}
}
