using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using System;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Base class for filter, sort and override definitions
	/// </summary>
	public abstract class SortFilterCriteriaBase : ISortFilterCriteriaBase, ICloneable
	{
		#region Data Elements

		private short m_ID; 
		private ISimplyString m_SQLString;

		#endregion

		#region Public Methods

		public SortFilterCriteriaBase()
		{}

		public SortFilterCriteriaBase( short ID, ISimplyString SQLString )
		{
			m_ID = ID;
			m_SQLString = SQLString;
		}

		public short ID
		{
			get
			{
				return m_ID;
			}
		}

		public ISimplyString SQLString
		{
			get
			{
				return m_SQLString;
			}
		}

		/// <summary>
		/// obj must be a SortFilterCriteriaBase, or the cast throws. The SQL string reference is
		/// shared with the copy, not duplicated.
		/// </summary>
		protected virtual void CopyTo( object obj )
		{
			SortFilterCriteriaBase criteria = ( SortFilterCriteriaBase ) obj;
			criteria.m_ID = m_ID;
			criteria.m_SQLString = m_SQLString;
		}

		/// <summary>
		/// To check Equality
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public override bool Equals( object o )
		{
			if ( o == null )
				return false;

			// Objects of different concrete types never compare equal, even when their ID and SQL
			// match.
			if ( GetType() != o.GetType() )
				return false;

			SortFilterCriteriaBase scb = ( SortFilterCriteriaBase ) o;

			// m_SQLString must not be null here, or the comparison throws. The parameterless
			// constructor leaves it null.
			if ( !m_ID.Equals( scb.m_ID )
				|| !m_SQLString.Equals( scb.m_SQLString ) )
			   return false;

			return true;
		}
		/// <summary>
		/// Hashcode 
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Based on the ID only, so criteria that are equal by Equals always hash the same.
			return m_ID.GetHashCode();
		}
		#endregion

		#region ICloneable Members

		public abstract object Clone();

		#endregion
	}
}
