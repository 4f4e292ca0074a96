/*
 * Holds one report filter condition: the ID and SQL text from the base class plus a matching rule,
 * the entered value, the value's filter type and whether it joins with OR. Clone builds an empty
 * instance and fills it through the CopyTo chain, base fields first. Equals compares every field,
 * while the hash uses only what the base hashes.
 */
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Reports.Framework;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Defines a criteria used for filtering data for reports.
	/// </summary>
	public class FilterCriteria : SortFilterCriteriaBase, IFilterCriteria
	{
		#region Data Elements

		private FilterMatchingCriteria m_matchingCriteria;
		private string m_value;
		private IReportFilterType m_valueType;
		private bool m_isOR;

		#endregion

		#region Public Methods

		public FilterCriteria()
		{}

		public FilterCriteria( short ID, ISimplyString SQLString, FilterMatchingCriteria matchingCriteria, string value, IReportFilterType valueType, bool isOR )
			: base( ID, SQLString )
		{
			m_matchingCriteria = matchingCriteria;
			m_value = value;
			m_valueType = valueType;
			m_isOR = isOR;
		}

		public FilterMatchingCriteria MatchingCriteria
		{
			get
			{
				return m_matchingCriteria;
			}
		}

		public string Value
		{
			get
			{
				return m_value;
			}
			// Value is the only field that can change after construction; the others come from the
			// constructor or from CopyTo.
			set
			{				
				m_value = value;
			}
		}

		public IReportFilterType ValueType
		{
			get
			{
				return m_valueType;
			}
		}

		public bool IsOR
		{
			get
			{
				return m_isOR;
			}
		}

		protected override void CopyTo( object obj )
		{
			base.CopyTo( obj );

			// The cast throws InvalidCastException if obj is not a FilterCriteria.
			FilterCriteria fc = ( FilterCriteria ) obj;
			fc.m_matchingCriteria = m_matchingCriteria;
			fc.m_value = m_value;
			fc.m_valueType = m_valueType;
			fc.m_isOR = m_isOR;
		}

		#endregion

		#region ICloneable Members

		public override object Clone()
		{
			FilterCriteria fc = new FilterCriteria();
			// References are copied as they stand, so the clone shares the same ValueType and
			// SQLString objects with this instance.
			CopyTo( fc );

			return fc;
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

			if ( GetType() != o.GetType() )
				return false;

			FilterCriteria fc = ( FilterCriteria ) o;

			if ( !base.Equals( fc )
				|| !m_matchingCriteria.Equals( fc.m_matchingCriteria )
				|| !m_value.Equals( fc.m_value )
				|| !m_valueType.Equals( fc.m_valueType ) 
				|| !m_isOR.Equals( fc.m_isOR ) )
				return false;

			return true;
		}
		/// <summary>
		/// gethash code
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The base hash uses only the ID, so criteria that are equal by Equals always hash the
			// same.
			return base.GetHashCode();
		}
		
		#endregion
	}
}
