using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
	/// <summary>
	/// This class is a key info wrapper class for <see cref="Sage.Simply.DataAccess.JEntCashDLO"/>.
	/// It is used to request a JEntry by the key.
	/// </summary>
	public class JEntCshKey : ICustomKey
	{
		//m_ID -> lId
		//m_CompanyID -> lCompId
		private readonly Int32 m_ID;
		/// <summary>
		/// Both fields are readonly and set only in the two-argument constructor; the parameterless
		/// constructor leaves both at 0.
		/// </summary>
		private readonly Int32 m_CompanyID;

		/// <summary>
		/// This constructor exists for serialization and should never be called directly.
		/// </summary>
		public JEntCshKey()
		{
		}

		/// <summary>
		/// Constructor for the key
		/// </summary>
		/// <param name="id">The JEntId associated with this key.</param>
		/// <param name="compId">The company ID associated with this key.</param>
		public JEntCshKey(Int32 id, Int32 compId)
		{
			m_ID = id;
			m_CompanyID = compId;
		}

		/// <summary>
		/// The required property from ICustomKey.
		/// </summary>
		public Int32 ID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_ID; }
		}

		/// <summary>
		/// The company ID associated with this key.
		/// </summary>
		public Int32 CompId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_CompanyID; }
		}

		/// <summary>
		/// Returns the hashcode for the key
		/// </summary>
		/// <returns>hashcode</returns>
		public override int GetHashCode()
		{
			// Adding the two hashes makes keys with swapped values collide; for example (3, 5) and
			// (5, 3) both hash to 8. Equals still tells them apart.
			return m_ID.GetHashCode() + m_CompanyID.GetHashCode();
		}
		
		/// <summary>
		/// Compares two objects for equality.
		/// </summary>
		/// <param name="obj">The object to compare to.</param>
		/// <returns><b>True</b> when the key's hashcodes are equal. <b>False</b> otherwise.</returns>
		public override bool Equals(object obj)
		{
			if( obj == null ) return false; // cannot be equal

			// check for compatible types
			if( ReferenceEquals( this, obj ) ) return true; // same object
			else if( GetType( ) != obj.GetType( ) ) return false; // different types - 9-6-05 replaced IsAssignableFrom()

			JEntCshKey key = (JEntCshKey) obj;
			if( !this.m_ID.Equals( key.m_ID ) 
				|| !this.m_CompanyID.Equals( key.m_CompanyID ) )
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Cast as string
		/// </summary>
		/// <returns>The key as text.</returns>
		public override string  ToString()
		{
			return string.Format("ID: <{0}> CompId: <{1}> ", 
									m_ID.ToString(), m_CompanyID.ToString());
			

		}
		/// <summary>
		/// Equal operator
		/// </summary>
		/// <param name="key1">The first key.</param>
		/// <param name="key2">The second key.</param>
		/// <returns><b>True</b> when the keys are equal.</returns>
		public static bool operator ==(JEntCshKey key1, JEntCshKey key2)
		{
			// A null left operand equals only another null, so null == null is true and the != operator
			// then returns false for two nulls.
			if( (object)key1 == null )
				return (object)key2 == null;
			return key1.Equals(key2);
		}
		/// <summary>
		/// Not equal operator
		/// </summary>
		/// <param name="key1">The first key.</param>
		/// <param name="key2">The second key.</param>
		/// <returns><b>True</b> when the keys are not equal.</returns>
		public static bool operator !=(JEntCshKey key1, JEntCshKey key2)
		{
			return !(key1 == key2);
		}
		/// <summary>
		/// Gets the number of columns in the key.
		/// </summary>
		public int NumberOfColumnsInKey
		{
			// This count must match the number of parameters returned by CreateDbParametersForKey.
			get{ return 2; }
		}

		/// <summary>
		/// This method creates the required database parameters for the key.
		/// </summary>
		/// <returns>An array of columns to use in the search key.</returns>
		public IDbDataParameter[] CreateDbParametersForKey()
		{
			// The parameters have no names, so they must be matched by position: ID first, then
			// CompId.
			return new IDbDataParameter[] {
				DbManager.Instance.CreateParameter(String.Empty, ID, DbType.Int32), 
				DbManager.Instance.CreateParameter(String.Empty, CompId, DbType.Int32) };
		}
	} // class JEntCshKey
} // Sage.Simply.DataAccess.KeyInfoWrapper
