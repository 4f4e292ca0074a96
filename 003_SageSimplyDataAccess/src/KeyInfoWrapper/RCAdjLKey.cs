/*
 * An immutable two-part key, an adjustment id plus a short line number, that identifies one row
 * and can turn itself into database parameters. Equality, hashing and the == and != operators all
 * rest on the same two fields, so two keys built from equal values are interchangeable in
 * dictionaries and comparisons. CreateDbParametersForKey yields unnamed parameters in the fixed
 * order id then line, and NumberOfColumnsInKey reports that count.
 */
using System;
using System.Diagnostics;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;


namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
	/// <summary>
	/// Defines a primary key class which the business rule layer can subclass to create
	/// primary keys
	/// </summary>
	public class RCAdjLKey : ICustomKey
	{
		/// <summary>
		/// Readonly and set only by the two-argument constructor; the parameterless constructor
		/// leaves both at zero.
		/// </summary>
		private readonly int m_rCAdjId;	
		private readonly short m_lineNum;	

		/// <summary>
		/// Public constructor
		/// </summary>
		public RCAdjLKey()
		{
		}

		/// <summary>
		/// Public constructor
		/// </summary>
		/// <param name="rCAdjId">The adjustment id.</param>
		/// <param name="lineNum">The line number.</param>
		public RCAdjLKey(int rCAdjId, short lineNum) 
		{
			m_rCAdjId = rCAdjId;
			m_lineNum = lineNum;
		}		

		/// <summary>
		/// RCAdjId property which gets the value.
		/// </summary>
		public int RCAdjId
		{
			[DebuggerStepThrough]
			get { return m_rCAdjId; }
		}

		/// <summary>
		/// LineNum property which gets the value.
		/// </summary>
		public short LineNum
		{
			[DebuggerStepThrough]
			get { return m_lineNum; }
		}

		/// <summary>
		/// Name: GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			// Adds the two field hashes; equal keys always hash alike because Equals compares
			// exactly these two fields.
			return m_rCAdjId.GetHashCode() + m_lineNum.GetHashCode();
		}

		/// <summary>
		/// Name: Equals
		/// Parameters: Object 
		/// Returns: boolean, whether or not the two objects are equal
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (Object.ReferenceEquals(this, obj)) 
				return true;
			// An exact type check, so an instance of a subclass never equals a plain RCAdjLKey
			// even when both hold the same values.
			if (this.GetType()!=obj.GetType()) 
				return false;
			RCAdjLKey key = (RCAdjLKey)obj;
			if (!m_rCAdjId.Equals(key.m_rCAdjId)) 
				return false;
			if (!m_lineNum.Equals(key.m_lineNum)) 
				return false;

			return true;
		}

		/// <summary>
		/// Name: ToString
		/// Parameters: none
		/// Processing: Creates the string value of this object
		/// Returns: string (this object represented as a string)
		/// </summary>
		public override string ToString()
		{
			return String.Format("RCAdjId: <{0}> LineNum: <{1}> ", 
				m_rCAdjId.ToString(), m_lineNum.ToString());
		}

		/// <summary>
		/// Name: ==
		/// Parameters: RCAdjLKey object 
		/// Returns: boolean, whether or not the two objects are equal
		/// </summary>
		public static bool operator==(RCAdjLKey key1, RCAdjLKey key2) 
		{
			// The casts to object make the null tests compare references instead of calling this
			// operator again; two nulls are equal, while null against a non-null key is not.
			if ((object)key1 == null) return (object)key2 == null;
			return key1.Equals(key2);
		}

		/// <summary>
		/// Name: !=
		/// Parameters: RCAdjLKey object 
		/// Returns: boolean, whether or not the two objects are different
		/// </summary>
		public static bool operator!=(RCAdjLKey key1, RCAdjLKey key2) 
		{
			return !(key1 == key2);
		}

		#region Custom Key / Database Interaction

		/// <summary>
		/// Returns the number of parameters for this key 
		/// so a proper sized command object can be built.
		/// </summary>
		public int NumberOfColumnsInKey
		{
			get
			{
				// Must equal the number of parameters built by CreateDbParametersForKey.
				return 2;
			}
		}

		/// <summary>
		/// Creates the unnamed db parameters that hold this key's values.
		/// </summary>
		/// <returns>One parameter per key column.</returns>
		public IDbDataParameter[] CreateDbParametersForKey()
		{

		// The parameters are unnamed, so callers depend on their position: the id comes first,
		// then the line number.
		IDbDataParameter[] parameters = new IDbDataParameter[] {		DbManager.Instance.CreateParameter(string.Empty, RCAdjId, DbType.Int32),		DbManager.Instance.CreateParameter(string.Empty, LineNum, DbType.Int16),		
			};
			return parameters;
		}		
		#endregion
	}
}
