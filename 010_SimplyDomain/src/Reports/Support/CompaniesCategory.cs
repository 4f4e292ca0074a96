/*
 * Offers the subsidiary companies as a selectable category for consolidated report options. The
 * list holds only companies whose category is Partner, with each company's Id as the item value.
 * CreateList reloads the companies on every call. Three include flags (consolidated parent,
 * parent, other companies) are stored as check box options in the owning model's ReportOptions. A
 * selection change clears "other companies" once every listed company is selected.
 */
using System;
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
	public class CompaniesCategory : SelectCategory
	{
		public CompaniesCategory(ReportOptionsModel option) : base(option)
		{
			IncludeInactiveChkID = 0;
		}

		/// <summary>
		/// The owning model's title followed by a localized suffix.
		/// </summary>
		public virtual String ReportOptionsTitle { get { return OptionsModel.ReportOptionsTitle + " " + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_OPTIONS"); } }
		override public String SelectString { get { return SimplyLanguage.Instance.GetString("NET_rpt_options", "SELECT_SUBSIDIARIES"); } }
		override public String InactiveString { get { return ""; } }

		public override ReportOptionsIDType ReportOptionsIDType { get { return ReportOptionsIDType.Companies; } }

		/// <summary>
		/// Inactive filtering is not offered: the getter always returns true and the setter ignores
		/// the value.
		/// </summary>
		override public bool IncludeInactive { get { return true; } set { } }

		virtual public bool EnableIncludeConsolidatedParent { get { return true; } }
		/// <summary>
		/// Each setter acts only on a change and is bracketed by PrePropertySet and
		/// PostPropertySet; PostPropertySet runs even if the store throws.
		/// </summary>
		virtual public bool IncludeConsolidatedParent { get { return OptionsModel.ReportOptions.GetCheckBoxOption(IncludeConsolidatedParentIndex); } set { if (IncludeConsolidatedParent != value) { try { PrePropertySet("IncludeConsolidatedParent", IncludeConsolidatedParent, value); OptionsModel.ReportOptions.SetCheckBoxOption(IncludeConsolidatedParentIndex, value); } finally { PostPropertySet("IncludeConsolidatedParent", value); } } } }
		virtual public bool IncludeParent { get { return OptionsModel.ReportOptions.GetCheckBoxOption(IncludeParentIndex); } set { if (IncludeParent != value) { try { PrePropertySet("IncludeParent", IncludeParent, value); OptionsModel.ReportOptions.SetCheckBoxOption(IncludeParentIndex, value); } finally { PostPropertySet("IncludeParent", value); } } } }
		virtual public bool IncludeOtherCompanies { get { return OptionsModel.ReportOptions.GetCheckBoxOption(IncludeOtherCompaniesIndex); } set { if (IncludeOtherCompanies != value) { try { PrePropertySet("IncludeOtherCompanies", IncludeOtherCompanies, value); OptionsModel.ReportOptions.SetCheckBoxOption(IncludeOtherCompaniesIndex, value); } finally { PostPropertySet("IncludeOtherCompanies", value); } } } }

		/// <summary>
		/// False when every listed company is selected, since no other company would remain; for
		/// example, 3 of 3 selected gives false. Each call reloads the company list through
		/// CreateList.
		/// </summary>
		virtual public bool CanIncludeOtherCompanies { get { return !(this.SelectedItemIdList.Count == this.CreateList().Count); } }

		/// <summary>
		/// Check box slots in ReportOptions that hold the three flags; subclasses can move them by
		/// overriding.
		/// </summary>
		virtual protected int IncludeConsolidatedParentIndex { get { return 110; } }
		virtual protected int IncludeParentIndex { get { return 101; } }
		virtual protected int IncludeOtherCompaniesIndex { get { return 102; } }

		override public void Initialize()
		{
			base.Initialize();
			// Defaults after the base setup: both parent columns on and other companies off.
			this.IncludeConsolidatedParent = true;
			this.IncludeParent = true;
			this.IncludeOtherCompanies = false;
		}

		override public ListItemCollection CreateList()
		{
			ListItemCollection newCollection = new ListItemCollection();

			CompanyList chartCompanys = new CompanyList();
			chartCompanys.LoadAll();

			foreach (Company cmp in chartCompanys)
			{
				// Only Partner companies are listed; other companies stay out of the selection.
				if (cmp.CmpCat == (int)CmpCatTypes.Partner)
					newCollection.AddOneDataLine(cmp.CompName, cmp.Id);
			}
			return newCollection;
		}

		virtual public void OnSelectionChanged(object sender, System.EventArgs e)
		{
			if (!this.CanIncludeOtherCompanies)
			{
				this.IncludeOtherCompanies = false;
			}
			// Sends the change notification with a null name and value after every selection
			// change, whether or not the flag was cleared.
			this.PostPropertySet(null, null);
		}
	}
}
