/*
 * Immutable value key of a record id and a line number. Equality and hashing use both fields,
 * ToString prints them, and CreateDbParametersForKey hands them out as Int32 and Int16 parameters
 * in that order.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper 
{
	public class ITRLineKey : ICustomKey
	{
		#region Data & Construction

		private readonly int m_iTRecId;
		private readonly short m_lineNum;
		
		/// <summary>
		/// A key built here holds (0, 0) and equals any other default-built ITRLineKey.
		/// </summary>
		public ITRLineKey()
		{}

		public ITRLineKey(int iTRecId, short lineNum)
		{
			m_iTRecId = iTRecId;
			m_lineNum = lineNum;
		}
		#endregion

		#region Methods
		
		public int ITRecId
		{
			get {return m_iTRecId;}
		}
		public short LineNum
		{
			get {return m_lineNum;}
		}
		
		#endregion
				
		#region Object overrides & operators
		/// <summary>
		/// Sum of the two field hashes; any overflow wraps rather than throwing under default
		/// unchecked arithmetic.
		/// </summary>
		public override int GetHashCode()
		{
			return 
				m_iTRecId.GetHashCode() +
				m_lineNum.GetHashCode();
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
		
			ITRLineKey rhs = (ITRLineKey)obj;
			
			return 	m_iTRecId.Equals(rhs.m_iTRecId) &&
					m_lineNum.Equals(rhs.m_lineNum);
		}

		/// <summary>
		/// For (7, 2) the result is "ITRecId: &lt;7&gt; LineNum: &lt;2&gt; " with a trailing space.
		/// </summary>
		public override string ToString()
		{
			return String.Format("ITRecId: <{0}> LineNum: <{1}> ", 
				m_iTRecId.ToString(), 
				m_lineNum.ToString());
		}

		public static bool operator == (ITRLineKey key1, ITRLineKey key2)
			{
			// Casting to object keeps the null check off this operator; null equals only null.
			if (((object) key1) == null)
				{
				return ((object) key2) == null;
				}

			return key1.Equals(key2);
			}

		public static bool operator != (ITRLineKey key1, ITRLineKey key2)
			{
			return ! (key1 == key2);
			}
		
		#endregion


		#region ICustomKey Members

		public int NumberOfColumnsInKey 
		{
			get { return 2; }
		}

		public IDbDataParameter[] CreateDbParametersForKey()
		{
			return new IDbDataParameter[] 
				{
					DbManager.Instance.CreateParameter( String.Empty, ITRecId, DbType.Int32 ),
					DbManager.Instance.CreateParameter( String.Empty, LineNum, DbType.Int16)
				};
		}

		#endregion
	}
}
