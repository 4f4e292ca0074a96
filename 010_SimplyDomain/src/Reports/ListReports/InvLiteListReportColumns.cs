/*
 * Defines the four inventory price list columns: item code, description, price and unit, with IDs
 * 0 to 3 that the builder and sort filter match on. Titles come from the rpt_options resources.
 * Price is right-aligned and the text columns are left-aligned. Clone copies state into a new
 * instance, and equality defers to the base class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ListReports
{
	public class InvLiteListReportColumns : ReportColumns
	{
		public const int Item = 0;
		public const int Desc = 1;
		public const int Price= 2;
		public const int Unit = 3;

		public override void InitDefault()
		{
			string itemTitle = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_INVLIST_PCODE_LITE");
			string descTitle = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_INVLIST_NAME_LITE");
			string priceTitle = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_INVLIST_PRICE_LITE");
			string unitTitle = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_INVLIST_UOM_LITE");

			AllColumns.Add(new SimplyReportColumn(Item, 0, 20,
				itemTitle, itemTitle,
				HAlign.Left, HAlign.Left));
			AllColumns.Add(new SimplyReportColumn(Desc, 1, 72,
				descTitle, descTitle,
				HAlign.Left, HAlign.Left));
			// Price has ID 2 and Unit has ID 3, and they are added in that order after
			// Description.
			AllColumns.Add(new SimplyReportColumn(Price, 2, 15,
				priceTitle, priceTitle,
				HAlign.Right, HAlign.Right));
			AllColumns.Add(new SimplyReportColumn(Unit, 3, 21,
				unitTitle, unitTitle,
				HAlign.Left, HAlign.Left));
		}

		public override object Clone()
		{
			InvLiteListReportColumns column = new InvLiteListReportColumns();
			this.CopyTo(column);
			return column;
		}

		/// <summary>
		/// Null or a different runtime type is unequal; otherwise base.Equals decides. GetHashCode
		/// also defers to the base so the two stay consistent.
		/// </summary>
		public override bool Equals(object o)
		{
			if (o == null)
				return false;

			if (this.GetType() != o.GetType())
				return false;

			InvLiteListReportColumns col = (InvLiteListReportColumns)o;
			if (!base.Equals(o))
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
