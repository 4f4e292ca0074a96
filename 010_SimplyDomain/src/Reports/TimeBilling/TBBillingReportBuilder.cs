/*
 * Builds the table columns and loads the rows for time and billing billing reports. CreateColumns
 * reads the user's sorted column list from the first entry of the options' column collection,
 * turns the time and amount columns into typed table columns, and derives two percentage columns
 * from them. The effective column is linked afterwards to the billable percent, invoiced and
 * billable amount columns, and computes its value both in the viewer and as a spreadsheet formula.
 * GetAllReportRows loads the data for the date range with the options' sort, filter, grouping and
 * invoiced flags.
 */
using System;
using System.Collections.Generic;
using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports;
using Sage.Simply.Common;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Domain.Reports.TimeBilling
{
	public class TBBillingReportBuilder : TBReportBuilder
	{
		#region Overrides
		protected override List<TableColumn> CreateColumns()
		{
			//get settings
            TBOptions opts = this.OptionsModel as TBOptions;
            // Columns made by the base come first; the billing columns are appended after them in
            // the user's sorted order.
            List<TableColumn> customCols = base.CreateColumns();
			
			/// Time 
			IBasicList simplyCols = (opts.ReportColumnsColl[0] as Simply.Framework.Domain.Reports.ReportColumns).CreateAllColumnsSorted();
			
			//These are always created so no need to check whether or not they are there
			TimeColumn actual = ConvertToTimeColumn(FindSimplyColumn((int)TBBillingColumns.ColumnID.Actual, simplyCols), "ActualTime");
			// Every source column is built before the loop, even if it is absent from the sorted
			// list, because the percent columns below need the actual, billable time and amount
			// columns as inputs.
			TimeColumn nonBillable = ConvertToTimeColumn(FindSimplyColumn((int)TBBillingColumns.ColumnID.NonBillable, simplyCols), "NonBillTime");
            TimeColumn noCharge = ConvertToTimeColumn(FindSimplyColumn((int)TBBillingColumns.ColumnID.NoCharge, simplyCols), "NoChargeTime");
			TimeColumn inProgress = ConvertToTimeColumn(FindSimplyColumn((int)TBBillingColumns.ColumnID.InProgress, simplyCols), "InProgTime");
			TimeColumn billableHours = ConvertToTimeColumn(FindSimplyColumn((int)TBBillingColumns.ColumnID.BillableTime, simplyCols), "BillTime");			
			// Amounts use currency columns with the options' IncludeForeign setting.
			DoubleColumn billableAmt = ConvertToCurrencyColumn(FindSimplyColumn((int)TBBillingColumns.ColumnID.BillableAmt, simplyCols), "BillAmt", null, opts.IncludeForeign);			
			DoubleColumn writeUpDownAmt = ConvertToCurrencyColumn(FindSimplyColumn((int)TBBillingColumns.ColumnID.WriteUpDownAmt, simplyCols), "WUDAmt", null, opts.IncludeForeign);
			DoubleColumn invoiceAmt = ConvertToCurrencyColumn(FindSimplyColumn((int)TBBillingColumns.ColumnID.InvoiceAmt, simplyCols), "Invoiced", null, opts.IncludeForeign);
			
			PercentColumn billablePercent = null;
			EffectiveBillableColumn effective = null;
			// Only columns present in simplyCols are added, in its order; an ID matching no case
			// leaves newTableColumn null and is skipped.
			foreach(SimplyReportColumn col in simplyCols)
			{
				TableColumn newTableColumn = null;
				switch(col.ID){
					case (int)TBBillingColumns.ColumnID.Actual:
						newTableColumn = actual;
						break;
					case (int)TBBillingColumns.ColumnID.NonBillable:
						newTableColumn = nonBillable;
						break;
					case (int)TBBillingColumns.ColumnID.NoCharge:
						newTableColumn = noCharge;
						break;
					case (int)TBBillingColumns.ColumnID.InProgress:
						newTableColumn = inProgress;
						break;
					case (int)TBBillingColumns.ColumnID.BillableTime:
						newTableColumn = billableHours;
						break;
					case (int)TBBillingColumns.ColumnID.BillablePct:
						// Kept in billablePercent as well, since the effective column needs it
						// after the loop; it is built from the billable time and actual time
						// columns.
						newTableColumn = billablePercent = ConvertToPercentColumn(col, billableHours, actual);
						break;
					case (int)TBBillingColumns.ColumnID.BillableAmt:
						newTableColumn = billableAmt;
						break;
					case (int)TBBillingColumns.ColumnID.WriteUpDownAmt:
						newTableColumn = writeUpDownAmt;
						break;
					case (int)TBBillingColumns.ColumnID.WriteUpDownPct:
						// Built from the write up or down amount and the billable amount.
						newTableColumn = ConvertToPercentColumn(col, writeUpDownAmt, billableAmt);
						break;
					case (int)TBBillingColumns.ColumnID.InvoiceAmt:
						newTableColumn = invoiceAmt;
						break;
					case (int)TBBillingColumns.ColumnID.Effective:
						//Now create the effective column
						effective = new EffectiveBillableColumn(col.ID, col.Header, CalcColWidthInPts(col));
						// The effective value is shown with the home currency decimal format,
						// keeping the zero string of its current format.
						effective.DecFormat = CreateHomeCurrencyDecFormat(effective.DecFormat,effective.DecFormat.ZeroString);
						AddAdditionalHeaderInfo(col, effective);
						newTableColumn = effective;
						break;
				}
				if (newTableColumn != null)
				{					
					customCols.Add(newTableColumn);
				}
			}
			// The effective column gets its inputs only when it and the billable percent column
			// are both in the report; otherwise Cols stays unset and CreateFormula returns null.
			if (effective != null && billablePercent != null && invoiceAmt != null && billableAmt != null)
			{
				List<ISummaryValue> linkedCols = new List<ISummaryValue>();
				// The order here is the order Calc reads: vals[0] is billable percent, vals[1]
				// invoiced amount, vals[2] billable amount.
				linkedCols.Add(billablePercent);
				linkedCols.Add(invoiceAmt);
				linkedCols.Add(billableAmt);
				effective.Cols = linkedCols;
			}
		
			return customCols;
		}
		protected override IBasicList GetAllReportRows()
		{
			TBBillingOptions opts = this.OptionsModel as TBBillingOptions;
            IBasicList sortCriteria = opts.ReportSortFilter.GetSortCriteria();
            IBasicList filterCriteria = opts.ReportSortFilter.GetFilterCriteria();
            IBasicList grouping = opts.GetOrderArray();
            
            TimeBillingRptDataList data = new TimeBillingRptDataList();			
			// The report dates, sort, filter and grouping come from the options, along with the
			// inventory part code sort setting and the two invoiced account flags.
			data.Load(opts.DateRange.StartDate, opts.DateRange.EndDate, sortCriteria, filterCriteria, grouping, CompOther.Instance.InventorySortByPartCode(), opts.IncludeInvoicedAccounts, opts.IncludeUnInvoicedAccounts, true, true, true);
						
			return data;		
		}
		#endregion

        #region Inner Classes
        /// <summary>
        /// Derives the effective billing rate from three other columns of the same row.
        /// </summary>
        class EffectiveBillableColumn : CalculatedByMultiValuesColumn
        {
            #region Construction and Disposal
            public EffectiveBillableColumn(int id, string header, int width)
                : base(id, header, width, null)
            { }
			#endregion

			#region Overrides
			public override Sage.Simply.DataViewerFramework.Domain.DisplayInfos.Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
            {
                // Without exactly three linked columns no formula is made.
                if (Cols == null || Cols.Count != 3)
                    return null;

                List<int> linkedColIDs = new List<int>();
                linkedColIDs.Add(Cols[0].ID);
                linkedColIDs.Add(Cols[1].ID);
                linkedColIDs.Add(Cols[2].ID);

                return new EffectiveBillableFormula(viewer.FormulaCellMap, rowIndex, linkedColIDs);
            }
            /// <summary>
            /// Returns the billable percent times the share of the billable amount that was
            /// invoiced; for example 80, 900 and 1000 give (0.8 × 900 / 1000) × 100 = 72. A missing
            /// list, a wrong count or a zero billable amount gives 0.
            /// </summary>
            protected override double Calc(List<double> vals)
            {
                if (vals == null) return 0.0;
                if (vals.Count != 3) return 0.0;
                if (vals[2] == 0) return 0.0;

                //billablePercent is in percent
				return ((vals[0] / 100) * vals[1] / vals[2]) * 100;
            }

			#endregion
            #region Nested
            /// <summary>
            /// Writes the same calculation as Calc into a spreadsheet formula that refers to the
            /// row's three linked cells.
            /// </summary>
            protected class EffectiveBillableFormula : MultiValuesFormula
            {
                public EffectiveBillableFormula(FormulaCellMap cellMap, int rowIndex, List<int> colIds)
                    : base(cellMap, rowIndex, colIds)
                { }
                public override string CreateFormula()
                {
                    if (FormulaCells != null && FormulaCells.Count == 3)
                    {
                        ExcelFormat ef = ExcelFormat.CreateInstance();
                        // The IF returns 0 when the billable amount cell is 0, matching Calc's
                        // guard against dividing by zero.
                        string IF = string.Format(ef.IF + "({2} = 0, 0, ((({0}/100)*{1})/{2}*100))", FormulaCells[0].CellString, FormulaCells[1].CellString, FormulaCells[2].CellString);
                        // The formula is built with commas and then switched to the separator
                        // ExcelFormat gives.
                        IF = IF.Replace(",", ef.FormulaCellSep);
                        return IF;
                    }

                    return "";
                }
            }
            #endregion
        }
        #endregion
	}
}
