/*
 * Builds the detailed cash flow projection report. Each projected transaction from GetReportData
 * becomes one row, and the closing balance rows from CreateLast3BalanceRows are appended. All rows
 * are then sorted so that rows of one report journal type stay together, ordered within it by
 * customer or vendor, transaction, detail line and recurring header. Column ids from
 * CashFlowProjDetailReportColumns are bound to data properties, and money columns take the account
 * currency's decimal places when that currency is not the home one. Clicking a row sends balance
 * rows to the base class, opens recurring rows as recurring entries, and opens other rows in a
 * journal found by invoice source.
 */
using System;
using System.Collections.Generic;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.WebService;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;


namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
	public class CashFlowProjDetailReportBuilder: CashFlowProjReportBuilder
	{
        /// <summary>
        /// The base builder reads this indent for detail rows; this report sets it to 10.
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                return 10;
            }
        }

        #region members

        /// <summary>
        /// Holds the Amount column that CreateColumnForID built, after its decimal count has been
        /// adjusted for the account currency.
        /// </summary>
        private Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn m_amountCol;
        /// <summary>
        /// A second column, bound to BalanceSpecial, that CreateColumnForID builds from the same
        /// definition as the Balance column and gives the same foreign-currency decimals.
        /// </summary>
        private Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn m_balanceSpecialCol;

        #endregion

        /// <summary>
        /// Abort is checked twice. An abort right after fetching returns the empty ListData. An
        /// abort after the balance rows are appended still returns that empty list, never the
        /// partly built data.
        /// </summary>
        protected override RawData CreateRawData()
        {
            List<CashFlowProjRptData> rptDataList = GetReportData();

            ListData listData = new ListData();
            if (!IsAborted)
            {
                // The closing rows are built from the fetched rows and appended before the
                // ListData is made, so the sort below places them together with everything else.
                List<CashFlowProjRptData> last3BalanceList = CreateLast3BalanceRows(rptDataList);
                rptDataList.AddRange(last3BalanceList);

                if (IsAborted)
                    return listData;

                UpdateProgress(950);

                listData = new ListData(rptDataList);

                // Sort keys apply in the order added: RptJourType first, then VenCusId, TrId,
                // TrDtId and RCHdrId break ties. Example: two rows with the same journal type and
                // VenCusId are ordered by TrId, and by TrDtId if that also matches.
                listData.Sort.Add(new DataSort(new PropertySort("RptJourType")));
                listData.Sort.Add(new DataSort(new PropertySort("VenCusId")));
                listData.Sort.Add(new DataSort(new PropertySort("TrId")));
                listData.Sort.Add(new DataSort(new PropertySort("TrDtId")));
                listData.Sort.Add(new DataSort(new PropertySort("RCHdrId")));
                UpdateProgress(1000);
            }
            return listData;
        }


        #region convert DatacolumnID to datacoulmn
        /// <summary>
        /// Amount and Balance look up the account currency each time they are built. A foreign
        /// currency sets the column to its DecPlace decimals; the home currency keeps the column's
        /// default.
        /// </summary>
        protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn CreateColumnForID(Simply.Domain.Data.SimplyReportColumn col)
        {
            Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn tableColumn = null;
            switch (col.ID)
            {
                case CashFlowProjDetailReportColumns.Description: //col 1
                    tableColumn = ConvertToTextColumn(col, "Description");
                    break;
                case CashFlowProjDetailReportColumns.Type://2
                    tableColumn = ConvertToTextColumn(col, "JournalDescription");
                    break;
                case CashFlowProjDetailReportColumns.Amount://3
                    tableColumn = ConvertToDoubleColumn(col, "Amount");
                    m_amountCol = (Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn)tableColumn;
                    CurrencyInfo cInfo = GetAccountCurrency();
                    if (!cInfo.IsHome)
                        m_amountCol.DecFormat.NumDecs = cInfo.DecPlace;
                    break;
                case CashFlowProjDetailReportColumns.Balance://4
                    {
                        CurrencyInfo cInfo2 = GetAccountCurrency();
                        tableColumn = ConvertToDoubleColumn(col, "Balance");
                        // The Balance definition yields two columns. Only the Balance one is
                        // returned, and the BalanceSpecial one is kept in m_balanceSpecialCol.
                        m_balanceSpecialCol = ConvertToDoubleColumn(col, "BalanceSpecial");
                        if (!cInfo2.IsHome)
                        {
                            ((Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn)tableColumn).DecFormat.NumDecs = cInfo2.DecPlace;
                            m_balanceSpecialCol.DecFormat.NumDecs = cInfo2.DecPlace;
                        }
                    }
                    break;
            }

            // Every column built here is made unsortable, so row order comes only from the sort
            // keys set in CreateRawData.
            tableColumn.Sortable = false;
            return tableColumn;

        }
        #endregion

        protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
        {
            // A group index of -1 with data attached marks a detail row; group rows and rows
            // without data fall through to the base.
            if (e.Group == -1 && e.Data != null)
            {
                CashFlowProjRptData data = e.Data as CashFlowProjRptData;
                // Opening balance, ending balance and appended closing rows have no entry of their
                // own to open, so the base builder decides their drill-down.
                if ((data.IsOpenBalanceRow == true) ||
                    (data.IsEndBalanceRow == true) ||
                    (data.IsLast3Rows == true))
                {
                    return base.GetDrillDownInfoForArgs(e);
                }
                else if (data.RCHdrId > 0) //recur entry
                {
                    // Maps the book to its recurring-entry journal type. A payments-journal
                    // recurring row opens as the payments type, and an unlisted book stays -1 (none).
                    RcJournalType rcJourType = (RcJournalType)(-1);
                    // Example: a recurring row whose Journal is PURCHJ drills with
                    // CASH_DISBURSEMENTS, and one whose Journal is FAJ drills with CSTMR_RECEIPTS.
                    // The book id itself is passed on unchanged.
                    switch (data.Journal)
                    {
                        case (int)SIMPLY_BOOK_ID.GENERALJ:
                            rcJourType = RcJournalType.GENERAL;
                            break;
                        case (int)SIMPLY_BOOK_ID.PURCHJ:
                            rcJourType = RcJournalType.CASH_DISBURSEMENTS;
                            break;
                        case (int)SIMPLY_BOOK_ID.INVOSJ:
                            rcJourType = RcJournalType.CASH_RECEIPTS;
                            break;
                        case (int)SIMPLY_BOOK_ID.PRLJ:
                            rcJourType = RcJournalType.TIMEBILLING;
                            break;
                        case (int)SIMPLY_BOOK_ID.PURJ:
                            rcJourType = RcJournalType.EMPLOYEE_EXPENSE;
                            break;
                        case (int)SIMPLY_BOOK_ID.FAJ:
                            rcJourType = RcJournalType.CSTMR_RECEIPTS;
                            break;
                    }
                    // RCHdrId is the id to open, and the audit stamp is a newly constructed
                    // AuditStamp.
                    return new Simply.Domain.Reports.Support.DrillDownToRcTrans((SIMPLY_BOOK_ID)data.Journal, rcJourType, data.RCHdrId, new AuditStamp());
                }
                else if (data.Journal == (int)SIMPLY_BOOK_ID.SALESJ)
                {
                    // A non-recurring sales journal row opens the entry found by its Invoice
                    // source for its VenCusId.
                    return new Simply.Domain.Reports.Support.DrillDownToJournalBySrc(data.Invoice, SIMPLY_BOOK_ID.SALESJ, data.VenCusId);
                }
                else
                {
                    // Every other non-recurring row opens PURJ by invoice source, whatever its
                    // Journal value.
                    return new Simply.Domain.Reports.Support.DrillDownToJournalBySrc(data.Invoice, SIMPLY_BOOK_ID.PURJ, data.VenCusId);
                }
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        #region grouping

        //date grouaping added
        private List<DataGrouping> CreateGroups()
        {
            // A single grouping on Date, labelled through DateFormatString and given a Date header
            // column. It uses the company-name row style, repeats horizontally and runs in
            // ascending order.
            List<DataGrouping> rptGroups = new List<DataGrouping>();
            TabularReportGrouping rptGroup = new TabularReportGrouping("Date", "DateFormatString", 0);
            rptGroup.GroupColumns = new List<Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn>();
            rptGroup.GroupColumns.Add(new Simply.Framework.Domain.Reports.CustomReportViewerColumns.DateColumn(-1, "", "Date", 200));
            rptGroup.Style = Options.CreateTextualStyle(RowType.CompanyNameRow);
            rptGroup.RepeatHorizontal = true;
            rptGroup.Direction = Sage.Simply.DataViewerFramework.Data.DataSort.SORT_DIRECTION.ASCENDING;
            rptGroups.Add(rptGroup);
            return rptGroups;
        }


        #endregion
	}
}
