using System;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Reports.Framework;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Filter class for Numeric types
	/// </summary>
	public class ReportFilterNumericType : ReportFilterType
	{
		#region Constructors

		public ReportFilterNumericType()
		{
			m_typeEnum = FilterValueType.Numeric;
		}
		#endregion

		#region Abstract Methods
		/// <summary>
		/// bulid filter string for numeric.
		/// </summary>
		/// <param name="criteria"></param>
		/// <param name="fieldSQL"></param>
		/// <param name="Operator"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public override string BuildFilterString( IFilterCriteria criteria, string fieldSQL, string Operator, string val )
		{
			// val must parse as a double, or Double.Parse throws. It is parsed with the current
			// culture and printed back with the invariant culture, so the SQL always uses a dot separator.
			return fieldSQL + Operator + Double.Parse( val ).ToString( System.Globalization.CultureInfo.InvariantCulture );
		}

		public override bool ValidateCriteria( FilterMatchingCriteria criteria )
		{
			// STARTSWITH has no meaning for numbers, so it is rejected with a warning.
			if ( criteria == FilterMatchingCriteria.Starts )
			{
				ShowWarning( "ERR_STARTSWITH" );
				return false;
			}

			return true;
		}

		public override bool ValidateText( string enteredText, FilterMatchingCriteria criteria )
		{
			if ( !IsValidNum( enteredText ) )
			{
				ShowWarning( "ERR_NOTNUMERIC" );
				return false;
			}

			return true;
		}
		#endregion

		#region Public Methods

	
		/// <summary>
		/// Uses the same Double.Parse as BuildFilterString, so text that passes here will also
		/// build.
		/// </summary>
		private bool IsValidNum( string text )
		{
			try
			{
				Double.Parse( text );
			}
			catch
			{
				return false;
			}

			return true;
		}
		#endregion
	}
}
