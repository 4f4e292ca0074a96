/*
 * Immutable key of a record id, a line number and a tax authority value. Equality, the hash,
 * ToString and the parameter array read these three fields in constructor order, and
 * CreateDbParametersForKey types them Int32, Int16, Int32.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper 
{
	public class ITLULiTKey : ICustomKey
	{
		#region Data & Construction

		private readonly int m_iTRecId;
		private readonly short m_lineNum;
		private readonly int m_taxAuth;
		
		/// <summary>
		/// All fields stay zero; because they are readonly, they can never be set later.
		/// </summary>
		public ITLULiTKey()
		{}

		public ITLULiTKey(int iTRecId, short lineNum, int taxAuth)
		{
			m_iTRecId = iTRecId;
			m_lineNum = lineNum;
			m_taxAuth = taxAuth;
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
		public int TaxAuth
		{
			get {return m_taxAuth;}
		}
		
		#endregion
				
		#region Object overrides & operators
		/// <summary>
		/// Int32 hashes equal their values, so record id 4 with tax authority 9 hashes the same as
		/// record id 9 with tax authority 4, whatever the line number.
		/// </summary>
		public override int GetHashCode()
		{
			return 
				m_iTRecId.GetHashCode() +
				m_lineNum.GetHashCode() +
				m_taxAuth.GetHashCode();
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

			// An exact type match is required, so subclasses never compare equal to this class.
			if (this.GetType() != obj.GetType())
			{
				return false;
			}
		
			ITLULiTKey rhs = (ITLULiTKey)obj;
			
			return 	m_iTRecId.Equals(rhs.m_iTRecId) &&
					m_lineNum.Equals(rhs.m_lineNum) &&
					m_taxAuth.Equals(rhs.m_taxAuth) ;
		}

		public override string ToString()
		{
			return String.Format("ITRecId: <{0}> LineNum: <{1}> TaxAuth: <{2}> ", 
				m_iTRecId.ToString(), 
				m_lineNum.ToString(), 
				m_taxAuth.ToString());
		}

		public static bool operator == (ITLULiTKey key1, ITLULiTKey key2)
			{
			if (((object) key1) == null)
				{
				return ((object) key2) == null;
				}

			return key1.Equals(key2);
			}

		public static bool operator != (ITLULiTKey key1, ITLULiTKey key2)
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
		/// TaxAuth is sent as Int32, not Int16 like the line number; keep three entries to match
		/// NumberOfColumnsInKey.
		/// </summary>
		public IDbDataParameter[] CreateDbParametersForKey()
		{
			return new IDbDataParameter[] 
				{
					DbManager.Instance.CreateParameter( String.Empty, ITRecId, DbType.Int32 ),
					DbManager.Instance.CreateParameter( String.Empty, LineNum, DbType.Int16),
					DbManager.Instance.CreateParameter( String.Empty, TaxAuth, DbType.Int32 )
				};
		}

		#endregion
	}
}
