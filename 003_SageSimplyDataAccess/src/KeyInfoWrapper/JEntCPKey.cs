/*
 * Immutable four-part key of JEntId, LineNumAc, LineNumPj and CompId, compared and hashed by
 * value. The fields are fixed at construction. Equality, ToString and CreateDbParametersForKey
 * read them in that same order, and CreateDbParametersForKey produces Int32, Int16, Int16 and
 * Int32 parameters for the four columns NumberOfColumnsInKey reports.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper 
{
	public class JEntCPKey : ICustomKey
	{
		#region Data & Construction

		private readonly int m_jEntId;
		private readonly short m_lineNumAc;
		private readonly short m_lineNumPj;
		private readonly int m_compId;
		
		/// <summary>
		/// Leaves all four readonly fields at zero for the life of the key.
		/// </summary>
		public JEntCPKey()
		{}

		public JEntCPKey(int jEntId, short lineNumAc, short lineNumPj, int compId)
		{
			m_jEntId = jEntId;
			m_lineNumAc = lineNumAc;
			m_lineNumPj = lineNumPj;
			m_compId = compId;
		}
		#endregion

		#region Methods
		
		public int JEntId
		{
			get {return m_jEntId;}
		}
		public short LineNumAc
		{
			get {return m_lineNumAc;}
		}
		public short LineNumPj
		{
			get {return m_lineNumPj;}
		}
		public int CompId
		{
			get {return m_compId;}
		}
		
		#endregion
				
		#region Object overrides & operators
		/// <summary>
		/// The sum ignores order, so swapping LineNumAc and LineNumPj, as in (1, 2, 3, 4) and (1,
		/// 3, 2, 4), gives the same hash even though Equals differs.
		/// </summary>
		public override int GetHashCode()
		{
			return 
				m_jEntId.GetHashCode() +
				m_lineNumAc.GetHashCode() +
				m_lineNumPj.GetHashCode() +
				m_compId.GetHashCode();
		}

		public override bool Equals(object obj)
		{	
			if (obj == null) 
			{
				return false;
			}
			
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}

			// Runtime types must match exactly, so subclass instances never compare equal.
			if (this.GetType() != obj.GetType())
			{
				return false;
			}
		
			JEntCPKey rhs = (JEntCPKey)obj;
			
			return 	m_jEntId.Equals(rhs.m_jEntId) &&
					m_lineNumAc.Equals(rhs.m_lineNumAc) &&
					m_lineNumPj.Equals(rhs.m_lineNumPj) &&
					m_compId.Equals(rhs.m_compId) ;
		}

		public override string ToString()
		{
			return String.Format("JEntId: <{0}> LineNumAc: <{1}> LineNumPj: <{2}> CompId: <{3}> ", 
				m_jEntId.ToString(), 
				m_lineNumAc.ToString(), 
				m_lineNumPj.ToString(), 
				m_compId.ToString());
		}

		public static bool operator == (JEntCPKey key1, JEntCPKey key2)
			{
			// Null on the left equals only null on the right; otherwise Equals decides, and it
			// returns false for a null right side.
			if (((object) key1) == null)
				{
				return ((object) key2) == null;
				}

			return key1.Equals(key2);
			}

		public static bool operator != (JEntCPKey key1, JEntCPKey key2)
			{
			return ! (key1 == key2);
			}
		
		#endregion


		#region ICustomKey Members

		public int NumberOfColumnsInKey 
		{
			get { return 4; }
		}

		public IDbDataParameter[] CreateDbParametersForKey()
		{
			return new IDbDataParameter[] 
				{
					DbManager.Instance.CreateParameter( String.Empty, JEntId, DbType.Int32 ),
					DbManager.Instance.CreateParameter( String.Empty, LineNumAc, DbType.Int16),
					DbManager.Instance.CreateParameter( String.Empty, LineNumPj, DbType.Int16),
					DbManager.Instance.CreateParameter( String.Empty, CompId, DbType.Int32 )
				};
		}

		#endregion
	}
}
