using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Container for User Count Security Levels DHO Code
	/// </summary>
	[Serializable]
	public class UserContainerDHO : SimplyDHO
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public UserContainerDHO( )
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="userId">userId</param>
		/// <param name="cntId">cntId</param>
		/// <param name="strLine">strLine</param>
		public UserContainerDHO( int userId, short cntId, short strLine )
		{
		}


		#region Instance Properties
		/// <summary>
		/// Together UserId, CntId and StrLine form the record key, matching the three primary key
		/// columns lUserId, nCntId and nStrLine of tUserCnt.
		/// </summary>
		private int		m_userId;
		private short	m_cntId;
		private short	m_strLine;
		/// <summary>
		/// Both strings start empty rather than null because the parameter code reads their Length
		/// when binding them.
		/// </summary>
		private string	m_columnStr = string.Empty;
		private string	m_exColStr = string.Empty;

		public int UserId
		{
			get { return this.m_userId; }
			set { this.m_userId = value; }
		}

		public short CntId
		{
			get { return this.m_cntId; }
			set { this.m_cntId = value; }
		}

		public short StrLine
		{
			get { return this.m_strLine; }
			set { this.m_strLine = value; }
		}

		public string ColumnStr
		{
			get { return this.m_columnStr; }
			set { this.m_columnStr = value; }
		}

		public string ExColStr
		{
			get { return this.m_exColStr; }
			set { this.m_exColStr = value; }
		}

		#endregion //Instance Properties
	
		#region Instance Methods
		/// <summary>
		/// Performs a euqality test between the current object and
		/// the object passed as a paramter.  If they contain the
		/// same values True is returned.
		/// </summary>
		/// <param name="obj">object to compare to</param>
		/// <returns>bool</returns>
		public override bool Equals(object obj)
		{
			// Only the fields added here are compared below; everything else is left to the base
			// comparison, and the cast that follows assumes that comparison rejected other types.
			if ( ! base.Equals(obj) )
				return false;
			UserContainerDHO compareObject = (UserContainerDHO) obj;

			// Every persisted field takes part, so two records with the same key but different
			// column strings are not equal.
			if(   ! ( object.Equals( this.m_userId, compareObject.m_userId ) )
				|| ! ( object.Equals( this.m_cntId, compareObject.m_cntId ) )
				|| ! ( object.Equals( this.m_strLine, compareObject.m_strLine ) )
				|| ! ( object.Equals( this.m_columnStr, compareObject.m_columnStr ) )
				|| ! ( object.Equals( this.m_exColStr, compareObject.m_exColStr ) )
				)
			{
				return false;
			}

			return true;
		} //Equals

		/// <summary>
		/// Hash function
		/// </summary>
		/// <returns>hashcode</returns>
		public override int GetHashCode( )
		{
			// Hashing defers to the base, so the fields compared in Equals do not feed the hash.
			return base.GetHashCode( );
		} //GetHashCode

		/// <summary>
        /// Clone this DHO, making it independent of the original. Properties
        /// are copied by value. Object references are copied by reference only.
		/// </summary>
		/// <returns>Object</returns>
		public override object Clone( )
		{
			// Copy the individual value type properties.
			UserContainerDHO copy = (UserContainerDHO) base.Clone( ); 
			
			// No fields are set here; the copy gets its values only from the base clone.
			return copy;
		} //Clone

		#endregion //Instance Methods

		#region Key properties

        public override KeyInfoBase Key
        {
            // A new key object is built on each read from the current three values, so changing
            // any of them changes the key.
            get { return new KeyInfo<UserCntKey>(new UserCntKey(UserId, CntId, StrLine)); }
        }
        #endregion
    }//end class UserContainerDHO
} //end namespace Sage.Simply.DataAccess
