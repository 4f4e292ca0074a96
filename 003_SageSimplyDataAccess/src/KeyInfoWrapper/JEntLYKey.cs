using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
	/// <summary>
	/// Key of a last-year journal entry.
	/// </summary>
	public class JEntLYKey : ICustomKey
	{
		#region Fields

		private readonly int m_id;
		private readonly int m_compId;

		#endregion

		#region .ctors
		/// <summary>
		/// Initializes a new instance of the <see cref="JEntLYKey"/> class.
		/// </summary>
		public JEntLYKey()
		{
		    // no op
		}
        
		/// <summary>
		/// Initializes a new instance of the <see cref="JEntLYKey"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="compId">The company id.</param>
		public JEntLYKey(int id, int compId)
		{
			// Both fields are readonly, so a key never changes after it is built; the default
			// constructor leaves both at 0.
			m_id = id;
			m_compId = compId;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the journal entry's database identifier (key).
		/// </summary>
		/// <value>The journal entry's database identifier (key).</value>
		public int ID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_id; }
		}
		/// <summary>
		/// Gets the journal entry's company identifier.
		/// </summary>
		/// <value>The journal entry's company identifier.</value>
		public int CompId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_compId; }
		}
		#endregion
    
		#region operator implementations
		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>
		/// A 32-bit signed integer that is the hash code for this instance.
		/// </returns>
		public override int GetHashCode()
		{
			// Adding the two parts means swapped values collide: for example (id 3, comp 5) and
			// (id 5, comp 3) both give 8.
			return m_id.GetHashCode() + m_compId.GetHashCode();

		}    

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with this instance.</param>
		/// <returns>
		/// <c>true</c> if the specified <see cref="T:System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (Object.ReferenceEquals(this, obj))
			{
				return true;
			}

			// Types must match exactly, so a key of a derived type is never equal to a key of this
			// type.
			if (GetType() != obj.GetType())
			{
				return false;
			}

			JEntLYKey valueType = (JEntLYKey)obj;
			if ( !m_id.Equals(valueType.m_id) ||
				 !m_compId.Equals(valueType.m_compId))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public override string ToString()
		{
			return String.Format("ID: <{0}> CompId: <{1}> ", m_id.ToString(), m_compId.ToString());
		}

		/// <summary>
		/// Implements the operator ==.
		/// </summary>
		/// <param name="key1">The key1.</param>
		/// <param name="key2">The key2.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator ==(JEntLYKey key1, JEntLYKey key2)
		{
			// When key1 is null the result is true only if key2 is also null, so null == null
			// gives true and != gives false.
			if ((object)key1 == null)
			{
				return (object)key2 == null;
			}

			return key1.Equals(key2);
		}
        
		/// <summary>
		/// Implements the operator !=.
		/// </summary>
		/// <param name="key1">The key1.</param>
		/// <param name="key2">The key2.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator !=(JEntLYKey key1, JEntLYKey key2)
		{
			return !(key1 == key2);
		}
		#endregion
  
		#region DB methods
        
		/// <summary>
		/// Gets the number of columns in key.
		/// </summary>
		/// <value>The number of columns in key.</value>
		public int NumberOfColumnsInKey
		{
			get
			{
				// Must equal the length of the array that CreateDbParametersForKey returns.
				return 2;
			}
		}

		/// <summary>
		/// Creates the DB parameters for key.  Should be called to create the parameters for the next where clause.
		/// </summary>
		/// <returns>The parameters for the id and the company id.</returns>
		public IDbDataParameter[] CreateDbParametersForKey()
		{
			IDbDataParameter[] paramArray = new IDbDataParameter[2];
			// The parameters have empty names and keep this order, id then company id, so the
			// where clause has to bind them by position.
			paramArray[0] = DbManager.Instance.CreateParameter(String.Empty, ID, System.Data.DbType.Int32);
			paramArray[1] = DbManager.Instance.CreateParameter(String.Empty, CompId, System.Data.DbType.Int32);
			return paramArray;
		}
        #endregion
	}
}
