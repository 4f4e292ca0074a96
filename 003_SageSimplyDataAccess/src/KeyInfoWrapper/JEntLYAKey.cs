namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
	using System;
	using System.Data;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataAccess;

	/// <summary>
	/// JEntLYAKey is a <see cref="ICustomKey" /> that wraps the aac_JEID, aan_LineNumAc, aac_CompID parameters
	/// used to search for <see cref="JEntProjLineLYDHO" />.
	/// </summary>
	public class JEntLYAKey : ICustomKey
	{
		/// <summary>
		///  Create a new instance of <see cref="JEntLYAKey" />.
		/// </summary>
		public JEntLYAKey()
		{ }

		/// <summary>
		/// Create a new instance of <see cref="JEntLYAKey" />.
		/// </summary>
		/// <param name="jEntId">The JEntId</param>
		/// <param name="lineNum">The LineNum</param>
		/// <param name="compId">The CompId</param>
		public JEntLYAKey( int jEntId, short lineNum, int compId )
		{
			m_jEntId = jEntId;
			m_lineNum = lineNum;
			m_compId = compId;
		}

		/// <summary>
		/// Gets the JEntId property.
		/// </summary>
		public int JEntId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_jEntId; }
		}

		/// <summary>
		/// Gets the LineNum property.
		/// </summary>
		public short LineNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_lineNum; }
		}

		/// <summary>
		/// Gets the CompId property.
		/// </summary>
		public int CompId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_compId; }
		}

		/// <summary>
		/// Returns a hash code for this key.
		/// </summary>
		public override int GetHashCode()
		{
			int result = this.m_jEntId;

			// Sums the hashes of the three parts, so equal keys always hash alike. Different keys
			// can still collide, for example (5, 2, 1) and (1, 2, 5).
			return result.GetHashCode() + m_lineNum.GetHashCode() + m_compId.GetHashCode();
		}

		/// <summary>
		/// Returns whether or not this object is equal to a given object.
		/// </summary>
		/// <param name="obj">The object to check for equality.</param>
		public override bool Equals( object obj )
		{
			if ( obj == null )
				return false;

			if ( object.ReferenceEquals( this, obj ) )
				return true;

			// Requires the exact same runtime type, so an instance of a derived type never equals
			// this one.
			if ( GetType() != obj.GetType() )
				return false;

			JEntLYAKey other = ( JEntLYAKey ) obj;

			if ( !this.m_jEntId.Equals( other.m_jEntId ) || !this.m_lineNum.Equals( other.m_lineNum ) || !this.m_compId.Equals( other.m_compId ) )
				return false;

			return true;
		}

		/// <summary>
		/// Returns a string represenation of key.
		/// </summary>
		public override string ToString()
		{
			return string.Format( "JEntId: <{0}> LineNum: <{1}> CompId: <{2}> ", this.m_jEntId.ToString(), this.m_lineNum.ToString(), this.m_compId.ToString() );
		}

		/// <summary>
		/// Compare two JEntLYAKeys for equality.
		/// </summary>
		/// <param name="key1">The JEntLYAKey on the left.</param>
		/// <param name="key2">The JEntLYAKey on the right.</param>
		/// <returns><c>true</c> if the keys are equal.</returns>
		public static bool operator ==( JEntLYAKey key1, JEntLYAKey key2 )
		{
			// A null left operand equals only a null right operand.
			if ( ( object ) key1 == null )
				return ( object ) key2 == null;

			return key1.Equals( key2 );
		}

		/// <summary>
		/// Compare two JEntLYAKeys for non-equality.
		/// </summary>
		/// <param name="key1">The JEntLYAKey on the left.</param>
		/// <param name="key2">The JEntLYAKey on the right.</param>
		/// <returns><c>true</c> if the keys are NOT equal.</returns>
		public static bool operator !=( JEntLYAKey key1, JEntLYAKey key2 )
		{
			return !( key1 == key2 );
		}

		/// <summary>
		/// Specifies the number of columns that make up the JEntLYAKey.
		/// </summary>
		public int NumberOfColumnsInKey
		{
			get { return 3; }
		}

		/// <summary>
		/// Creates DbParameters for the given key.
		/// </summary>
		public IDbDataParameter[] CreateDbParametersForKey()
		{
			// The parameter order JEntId, LineNum, CompId matches the key column order used when
			// loading children. The parameter names are left empty.
			IDbDataParameter[] result = new IDbDataParameter[] {
				DbManager.Instance.CreateParameter(string.Empty, this.JEntId, DbType.Int32), 
				DbManager.Instance.CreateParameter(string.Empty, this.LineNum, DbType.Int16), 
				DbManager.Instance.CreateParameter(string.Empty, this.CompId, DbType.Int32), 
			};
			return result;
		}

		#region Data Members

		private readonly int m_jEntId;
		private readonly short m_lineNum;
		private readonly int m_compId;

		#endregion
	}
}
