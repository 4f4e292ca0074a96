/*
 * Immutable key of two integers, a record id and a tax authority. It compares and hashes by value
 * and turns itself into two Int32 database parameters in constructor order.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper 
{
	public class ITLUToTKey : ICustomKey
	{
		#region Data & Construction

		private readonly int m_iTRecId;
		private readonly int m_taxAuth;
		
		public ITLUToTKey()
		{}

		public ITLUToTKey(int iTRecId, int taxAuth)
		{
			m_iTRecId = iTRecId;
			m_taxAuth = taxAuth;
		}
		#endregion

		#region Methods
		
		public int ITRecId
		{
			get {return m_iTRecId;}
		}
		public int TaxAuth
		{
			get {return m_taxAuth;}
		}
		
		#endregion
				
		#region Object overrides & operators
		/// <summary>
		/// Int32 hashes are the values themselves, so (5, 3) and (3, 5) both hash to 8, and
		/// (Int32.MaxValue, 1) wraps to Int32.MinValue in the default unchecked context.
		/// </summary>
		public override int GetHashCode()
		{
			return 
				m_iTRecId.GetHashCode() +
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

			if (this.GetType() != obj.GetType())
			{
				return false;
			}
		
			ITLUToTKey rhs = (ITLUToTKey)obj;
			
			return 	m_iTRecId.Equals(rhs.m_iTRecId) &&
					m_taxAuth.Equals(rhs.m_taxAuth) ;
		}

		public override string ToString()
		{
			return String.Format("ITRecId: <{0}> TaxAuth: <{1}> ", 
				m_iTRecId.ToString(), 
				m_taxAuth.ToString());
		}

		public static bool operator == (ITLUToTKey key1, ITLUToTKey key2)
			{
			// Both null gives true, and a null left side against a key gives false; otherwise
			// Equals handles a null right side.
			if (((object) key1) == null)
				{
				return ((object) key2) == null;
				}

			return key1.Equals(key2);
			}

		public static bool operator != (ITLUToTKey key1, ITLUToTKey key2)
			{
			return ! (key1 == key2);
			}
		
		#endregion


		#region ICustomKey Members

		public int NumberOfColumnsInKey 
		{
			get { return 2; }
		}

		/// <summary>
		/// Order must stay ITRecId then TaxAuth, matching the field order and the two columns
		/// NumberOfColumnsInKey reports.
		/// </summary>
		public IDbDataParameter[] CreateDbParametersForKey()
		{
			return new IDbDataParameter[] 
				{
					DbManager.Instance.CreateParameter( String.Empty, ITRecId, DbType.Int32 ),
					DbManager.Instance.CreateParameter( String.Empty, TaxAuth, DbType.Int32 )
				};
		}

		#endregion
	}
}
