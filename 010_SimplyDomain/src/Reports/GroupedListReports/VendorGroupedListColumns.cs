/*
 * Defines the vendor grouped-list columns by adding three columns to the shared vendor/customer
 * set: year-to-date payments, early-payment terms and tax ID. One column per user-defined vendor
 * title follows them. The report builder and the sort filter match on the same ID constants
 * declared here, so changing an ID means changing both of those classes as well. User-defined
 * columns take IDs counting up from UserDefinedStart.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Simply.Domain.Data;
using Sage.Simply.DataTypes;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
	public class VendorGroupedListColumns : VCGroupedListColumns
	{
		/// <summary>
		/// This is the first user-defined column ID. With five vendor titles the user-defined
		/// columns would use IDs 18 to 22, which stays below YTDPayments.
		/// </summary>
		public const int UserDefinedStart = 18;
		public const int YTDPayments = 23;
		public const int Terms = 24;
        public const int TaxId = 25;

		protected override string SinceDateKey
		{
			get { return "RPTCOL_VENGRP_SINCEDATE"; }
		}

		protected override string LastDateKey
		{
			get { return "RPTCOL_VENGRP_LASTPURDATE"; }
		}

		protected override string YTDResourceKey
		{
			get { return "RPTOPTN_VENLIST_YTDPURCHASES"; }
		}
		
		public override void InitDefault()
		{
			string ytdPaymentsTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VENLIST_YTDPAYMENTS");
			string earlyPaymentsTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VENLIST_EARLYPAYMENTS");
            string taxIDTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VENCENLIST_TAXID");
			
			// The base columns are added first, so these three columns and the user-defined ones
			// come after them in AllColumns.
			base.InitDefault();

			AllColumns.Add(new SimplyReportColumn(YTDPayments, UserDefinedStart, MoneyWidth,
			  ytdPaymentsTitle, ytdPaymentsTitle,
			  HAlign.Right, HAlign.Right, false));

			AllColumns.Add(new SimplyReportColumn(Terms, 19, TermWidth,
			  earlyPaymentsTitle, earlyPaymentsTitle,
			  HAlign.Left, HAlign.Left, false));

            AllColumns.Add(new SimplyReportColumn(TaxId, 19, 20,
              taxIDTitle, taxIDTitle,
              HAlign.Left, HAlign.Left, false));

			AddUserDefinedColumns(Sage.Simply.Domain.Entities.CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).VendorTitles,
				UserDefinedStart, 20);
		}

		public override object Clone()
		{
			VendorGroupedListColumns column = new VendorGroupedListColumns();
			this.CopyTo(column);
			return column;
		}

		/// <summary>
		/// Returns false for null or for another runtime type; otherwise base.Equals alone decides
		/// equality.
		/// </summary>
		public override bool Equals(object o)
		{
			if (o == null)
				return false;

			if (this.GetType() != o.GetType())
				return false;

			VendorGroupedListColumns col = (VendorGroupedListColumns)o;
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
