/*
 * Immutable four-part key of a record id, line number, lot id and serial number id. Equals,
 * GetHashCode, ToString and CreateDbParametersForKey all walk the fields in constructor order.
 * CreateDbParametersForKey emits Int32, Int16, Int32 and Int32 parameters to match the four
 * columns NumberOfColumnsInKey reports.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
	public class ITRSNumKey : ICustomKey
	{
		#region Data & Construction

		private readonly int m_iTRecId;
		private readonly short m_lineNum;
		private readonly int m_lotId;
		private readonly int m_serialNumId;
				
		/// <summary>
		/// Every field stays zero, and readonly fields cannot be changed afterwards.
		/// </summary>
		public ITRSNumKey()
		{}

		public ITRSNumKey(int iTRecId, short lineNum, int lotId, int serialNumId)
		{
			m_iTRecId = iTRecId;
			m_lineNum = lineNum;
			m_lotId = lotId;
			m_serialNumId = serialNumId;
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
		public int LotId
		{
			get {return m_lotId;}
		}
		public int SerialNumId
		{
			get {return m_serialNumId;}
		}
		#endregion
		
		#region Object overrides & operators
		/// <summary>
		/// Addition ignores which field holds a value, so lot 2 with serial 3 hashes like lot 3
		/// with serial 2 on the same record and line; Equals separates them.
		/// </summary>
		public override int GetHashCode()
		{
			return 
				m_iTRecId.GetHashCode() +
				m_lineNum.GetHashCode() +
				m_lotId.GetHashCode() +
				m_serialNumId.GetHashCode();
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

			// Only an exact type match passes, so a subclass instance is never equal to an
			// ITRSNumKey.
			if (this.GetType() != obj.GetType())
			{
				return false;
			}
		
			ITRSNumKey rhs = (ITRSNumKey)obj;
			
			return 	m_iTRecId.Equals(rhs.m_iTRecId) &&
					m_lineNum.Equals(rhs.m_lineNum) &&
					m_lotId.Equals(rhs.m_lotId) &&
					m_serialNumId.Equals(rhs.m_serialNumId) ;
		}

		public override string ToString()
		{
			return String.Format("ITRecId: <{0}> LineNum: <{1}> LotId: <{2}> SerialNumId: <{3}> ", 
				m_iTRecId.ToString(), 
				m_lineNum.ToString(), 
				m_lotId.ToString(), 
				m_serialNumId.ToString());
		}

		public static bool operator == (ITRSNumKey key1, ITRSNumKey key2)
			{
			// The keys are compared as object to avoid recursion; two nulls are equal, but a null
			// and a key are not.
			if (((object) key1) == null)
				{
				return ((object) key2) == null;
				}

			return key1.Equals(key2);
		}

		public static bool operator != (ITRSNumKey key1, ITRSNumKey key2)
			{
			return ! (key1 == key2);
			}
			
		#endregion


		#region ICustomKey Members

		public int NumberOfColumnsInKey 
		{
			get { return 4; }
		}

		/// <summary>
		/// Keep the order and count of these four parameters in step with the fields and with
		/// NumberOfColumnsInKey.
		/// </summary>
		public IDbDataParameter[] CreateDbParametersForKey()
		{
			return new IDbDataParameter[] 
				{
					DbManager.Instance.CreateParameter( String.Empty, ITRecId, DbType.Int32 ),
					DbManager.Instance.CreateParameter( String.Empty, LineNum, DbType.Int16),
					DbManager.Instance.CreateParameter( String.Empty, LotId, DbType.Int32 ),
					DbManager.Instance.CreateParameter( String.Empty, SerialNumId, DbType.Int32 )
				};
		}

		#endregion
	}
}
