/*
 * Immutable three-part key holding a record id plus two line numbers, LineNumAc and LineNumPj.
 * Equality, hashing, ToString and the database parameters all use the same three values in
 * constructor order. CreateDbParametersForKey emits one Int32 followed by two Int16 parameters.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper 
{
	public class ITLULiPKey : ICustomKey
	{
		#region Data & Construction

		private readonly int m_iTRecId;
		private readonly short m_lineNumAc;
		private readonly short m_lineNumPj;
		
		public ITLULiPKey()
		{}

		public ITLULiPKey(int iTRecId, short lineNumAc, short lineNumPj)
		{
			m_iTRecId = iTRecId;
			m_lineNumAc = lineNumAc;
			m_lineNumPj = lineNumPj;
		}
		#endregion

		#region Methods
		
		public int ITRecId
		{
			get {return m_iTRecId;}
		}
		public short LineNumAc
		{
			get {return m_lineNumAc;}
		}
		public short LineNumPj
		{
			get {return m_lineNumPj;}
		}
		
		#endregion
				
		#region Object overrides & operators
		/// <summary>
		/// Plain addition ignores order, so (1, 2, 3) and (1, 3, 2), with the line numbers swapped,
		/// get the same hash; Equals still tells them apart.
		/// </summary>
		public override int GetHashCode()
		{
			return 
				m_iTRecId.GetHashCode() +
				m_lineNumAc.GetHashCode() +
				m_lineNumPj.GetHashCode();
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

			if (this.GetType() != obj.GetType())
			{
				return false;
			}
		
			ITLULiPKey rhs = (ITLULiPKey)obj;
			
			return 	m_iTRecId.Equals(rhs.m_iTRecId) &&
					m_lineNumAc.Equals(rhs.m_lineNumAc) &&
					m_lineNumPj.Equals(rhs.m_lineNumPj) ;
		}

		/// <summary>
		/// For (10, 1, 2) this gives "ITRecId: &lt;10&gt; LineNumAc: &lt;1&gt; LineNumPj: &lt;2&gt;
		/// ", trailing space included.
		/// </summary>
		public override string ToString()
		{
			return String.Format("ITRecId: <{0}> LineNumAc: <{1}> LineNumPj: <{2}> ", 
				m_iTRecId.ToString(), 
				m_lineNumAc.ToString(), 
				m_lineNumPj.ToString());
		}

		public static bool operator == (ITLULiPKey key1, ITLULiPKey key2)
			{
			// Cast to object so the null test does not re-enter this operator; two nulls compare
			// equal.
			if (((object) key1) == null)
				{
				return ((object) key2) == null;
				}

			return key1.Equals(key2);
			}

		public static bool operator != (ITLULiPKey key1, ITLULiPKey key2)
			{
			return ! (key1 == key2);
			}
		
		#endregion


		#region ICustomKey Members

		public int NumberOfColumnsInKey 
		{
			get { return 3; }
		}

		/// <summary>
		/// The array order and its length of three must stay in step with the fields and with
		/// NumberOfColumnsInKey.
		/// </summary>
		public IDbDataParameter[] CreateDbParametersForKey()
		{
			return new IDbDataParameter[] 
				{
					DbManager.Instance.CreateParameter( String.Empty, ITRecId, DbType.Int32 ),
					DbManager.Instance.CreateParameter( String.Empty, LineNumAc, DbType.Int16),
					DbManager.Instance.CreateParameter( String.Empty, LineNumPj, DbType.Int16)
				};
		}

		#endregion
	}
}
