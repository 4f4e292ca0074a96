/*
 * Builds the vendor grouped list report. It loads vendor rows with the chosen sort and filter
 * criteria, fills in each vendor's year-to-date payments and maps vendor column IDs to row fields.
 * A click on a detail row becomes a drill-down to that vendor's aged detail. Columns the base
 * builder knows are left to it, and only IDs for which it returns null are handled here.
 */
#region Using directives

using System.Text;

using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.ListReports;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
#endregion // Using directives

namespace Simply.Domain.Reports.GroupedListReports
{
	public class VendorGroupedListReportBuilder : VCGroupListReportBuilder
	{
		protected override string RecordCountItemString
		{
			get { return SimplyLanguage.Instance.GetString("Ledlists", "VENDSUM"); }
		}

		
		protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
		{
			// Only detail rows qualify, meaning group -1 with a real row index and attached data;
			// any other click returns null.
			if (e.Group == -1 && e.Row != -1 && e.Data != null)
			{
				VendorGrpListRptData grpData = e.Data as VendorGrpListRptData;
				DrillDownInfo drillDownInfo = new DrillDownVendorAgedDetail();
				drillDownInfo.DrillToID = grpData.ID;
				return drillDownInfo;
			}
			return null;
		}


		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			TableColumn column = base.CreateColumnForID(col);

			// A column that the base builder has already created takes precedence over the
			// vendor-specific IDs below.
			if (column != null)
				return column;

			if (col.ID == VendorGroupedListColumns.YTDPayments)
				return ConvertToDoubleColumn(col, "YTDPayments", "-");

			if (col.ID == VendorGroupedListColumns.Terms)
				return ConvertToTextColumn(col, "EarlyPaymentTerms");

            if (col.ID == VendorGroupedListColumns.TaxId)
                return ConvertToTextColumn(col, "TaxId");

			// User-defined IDs run from UserDefinedStart to UserDefinedStart plus the number of
			// vendor titles, minus one. ID 18 maps to field UsrDfnd1 and ID 20 to UsrDfnd3, and
			// any other unmatched ID returns null.
			if(col.ID >= VendorGroupedListColumns.UserDefinedStart && col.ID <= VendorGroupedListColumns.UserDefinedStart+Sage.Simply.Domain.Entities.CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).VendorTitles.NumTitles-1)
			{
				int udfIdx = col.ID-VendorGroupedListColumns.UserDefinedStart+1;
				column = ConvertToTextColumn(col, "UsrDfnd"+udfIdx);
			}

			return column;
		}

		protected override Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList GetAllReportRows()
		{
			ListReportOptions options = this.OptionsModel as ListReportOptions;
			IBasicList sortCriteria = options.GetSortCriteria();
			IBasicList filterCriteria = options.GetFilterCriteria();
			Sage.Simply.Domain.Entities.Reports.VendorGrpListRptDataList vendList = new Sage.Simply.Domain.Entities.Reports.VendorGrpListRptDataList();
			vendList.Load(sortCriteria, filterCriteria);

			// Add special columns to the list. I know we could just create them as needed in
			//	the builder instead when sending the report to output, but that would be slow
			//	in cases with a long vendor list.
			VendorDataService vendData = new VendorDataService();

			foreach (VendorGrpListRptData vend in vendList)
			{
				double dummy1 = vend.CCYrClrPy;
				double dummy2 = vend.CCYrAdjPy;
				string adjType = SimplyLanguage.Instance.GetString("Adjust", "ADJ_OVERPMT");
				short homeDec = Currencies.Instance.GetHomeCurrencyDec();
				// Adds 1900 to the stored calendar year before passing it as the year argument.
				short currYear = (short)(CompOther.Instance.CurrCalYear + 1900);

				vend.YTDPayments = vendData.TotalTransPayTY(vend.ID, false, (short)Sage.Simply.Domain.Entities.Entry.DEF_TYPE.Payments, homeDec,
														currYear, 0, 0, dummy1, dummy2, adjType);
				// The total is negated, so it is reported with the opposite sign to the value
				// TotalTransPayTY returns.
				vend.YTDPayments *= -1.0;
			}
			return vendList;
		}
	}
}
