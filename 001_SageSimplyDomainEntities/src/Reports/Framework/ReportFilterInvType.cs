/*
 * Handles filters on the inventory type field. Building the SQL text is left to
 * FilterTypeDataService, while validation limits the matching rule to Starts, Equal or NotEqual
 * and the entered text to one of four localized type labels. Each failed check shows a warning by
 * key and returns false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports.Framework
{
	/// <summary>
	/// Filter for Inventory type
	/// </summary>
	public class ReportFilterInvType : ReportFilterType
	{
		#region Constructors

		public ReportFilterInvType()
		{
			m_typeEnum = FilterValueType.Invent;
		}
		#endregion

		#region Abstract Methods

		public override String BuildFilterString( IFilterCriteria criteria, string fieldSQL, string Operator, string val )
		{
			return FilterTypeDataService.GetInvFilterString( criteria, fieldSQL, Operator, val );
		}

		public override bool ValidateCriteria( FilterMatchingCriteria criteria )
		{
			// Any other criterion, e.g. Contains, is rejected with the ERR_EQUIVTYPE warning.
			if ( criteria != FilterMatchingCriteria.Starts && criteria != FilterMatchingCriteria.Equal && criteria != FilterMatchingCriteria.NotEqual )
			{
				ShowWarning("ERR_EQUIVTYPE");
				return false;
			}

			return true;
		}
			
		public override bool ValidateText( string enteredText, FilterMatchingCriteria criteria )
		{
			if ( !IsValidInventoryType( enteredText ) )
			{
				ShowWarning("ERR_NOTINVENT");
				return false;
			}

			return true;
		}
		#endregion

		#region Public Methods

		private bool IsValidInventoryType( string enteredText )
		{
			System.Collections.Generic.List<string> lookup = CreateLookup();
			// The list is rebuilt on every call, so it follows the current SimplyLanguage strings.
			// List.Contains compares strings exactly, so a difference in case or spacing makes the
			// text fail.
			return lookup.Contains(enteredText);
		}

		private static System.Collections.Generic.List<string> CreateLookup()
		{
			System.Collections.Generic.List<string> lookup = new System.Collections.Generic.List<string>();

			//Inventory, Services, Activity, Internal
			lookup.Add(global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_INVENTORY"));
			lookup.Add(global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_SERVICE"));
			lookup.Add(global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_ACTIVITY"));
			lookup.Add(global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_INTERNAL"));

			return lookup;
		}
		#endregion
	}
}
