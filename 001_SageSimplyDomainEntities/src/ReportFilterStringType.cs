/*
 * Builds SQL filter text for string values with quotes escaped, and accepts every matching
 * criterion and every entered text without a warning.
 */
using System;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Reports.Framework;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Handles the filter for a string type
	/// </summary>
	public class ReportFilterStringType : ReportFilterType
	{
		#region Constructor

		public ReportFilterStringType()
		{
			m_typeEnum = FilterValueType.String;
		}
		#endregion

		#region Abstract Methods

		public override String BuildFilterString(IFilterCriteria criteria, string fieldSQL, string Operator, string val)
		{ 
			 string retVal = ""; 
			 // Single quotes are doubled so the value stays inside the SQL literal, e.g. O'Brien
			 // becomes O''Brien; a null val stays null.
			 string safeVal = ( val == null ) ? val : val.Replace( "'", "''" );
		 
			// get it passed in 
			if (criteria.MatchingCriteria == FilterMatchingCriteria.Contains || criteria.MatchingCriteria == FilterMatchingCriteria.Starts) 
			{ 
				// For Contains and Starts, Operator is a format string whose {0} receives the
				// escaped value, and the result is padded with spaces. Other criteria get the
				// field, the operator and the quoted value, e.g. Name='O''Brien', and a null value
				// gives ''.
				retVal = string.Format(Operator, safeVal); 
				retVal = fieldSQL + " " + retVal + " "; 
			} 
			else 
				retVal = fieldSQL + Operator + "'" + safeVal + "'"; 
	 
			return retVal; 
		}

		public override bool ValidateCriteria(FilterMatchingCriteria criteria)
			{
				return true; 
			} 
	 
		public override bool ValidateText(string enteredText, FilterMatchingCriteria criteria) 
			{ 
				return true; 
			}
		#endregion
	}
}
