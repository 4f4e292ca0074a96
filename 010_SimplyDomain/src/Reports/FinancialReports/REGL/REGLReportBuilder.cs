/*
 * Builds a report of exchange gains and losses that arise when a foreign-currency invoice is paid
 * at a different exchange rate. GetReportData loads customer records and then vendor records for
 * the chosen date range, and ConstructREGLRptLine turns each record into a REGLRptLine. The data
 * viewer then sorts these lines, groups them by customer or vendor side and optionally by
 * department, and totals the gain/loss column at every level. CreateSummary reads
 * m_gainLossColumn, so column ID 8 must already have gone through CreateColumnForID before any
 * summary is built. Otherwise the field is still null when it is dereferenced.
 */
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.REGL
{
    public class REGLReportBuilder : ReportBuilderDrillToReport
    {
        /// <summary>
        /// Seven decimals are used in two places: as the display format of both rate columns and as
        /// the truncation applied to the stored rates. Because of this, a shown rate and a stored
        /// rate always agree.
        /// </summary>
        private const short ExchRateDecimals = 7;

        /// <summary>
        /// Set only by the case for column ID 8 in CreateColumnForID. Every subtotal and the grand
        /// total sum this column.
        /// </summary>
        private DoubleColumn m_gainLossColumn;

        /// <summary>
        /// An invalid account yields "--". Otherwise the label is the description, with the
        /// department description appended when deptID is nonzero. When
        /// CompOther.Instance.AcctInRpt is set, the number (and department code) is put in front.
        /// For example, number 1200, description Receivable, department code D1 and department
        /// description East give "1200 - D1  Receivable - East", or "1200  Receivable" with deptID
        /// 0.
        /// </summary>
        public static string GetAccountName(IAcctNum acctNum, int deptID)
        {
            string name = string.Empty;
            if (!acctNum.IsValid())
            {
                return "--";
            }

            // Zero means no department. The department is looked up twice, once for the code and
            // once for the description in the current language.
            if (deptID != 0)
            {
                string deptCode = Departments.Instance.GetDeptInfoByDeptId(deptID).DeptCode;
                string deptDesc = Departments.Instance.GetDeptInfoByDeptId(deptID).DeptDescInCurrentLang;
                name = acctNum.GetDescriptionString() + " - " + deptDesc;
                if (CompOther.Instance.AcctInRpt)
                {
                    name = acctNum.GetNumberString() + " - " + deptCode + "  " + name;
                }
            }
            else
            {
                name = acctNum.GetDescriptionString();
                if (CompOther.Instance.AcctInRpt)
                {
                    name = acctNum.GetNumberString() + "  " + name;
                }
            }
            return name;
        }

        protected REGLReportOptionsModel REGLOptions
        {
            get { return OptionsModel as REGLReportOptionsModel; }
        }

        /// <summary>
        /// The same value as the indent of the department grouping in CreateGroups.
        /// </summary>
        protected override int DetailIndent
        {
            get { return 10; }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            REGLReportViewer viewer = new REGLReportViewer(data, descriptor, REGLOptions);
            return viewer;
        }

        /// <summary>
        /// Maps report column IDs 0 through 8 to properties of REGLRptLine. Any other ID returns
        /// null.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn column = null;
            switch (col.ID)
            {
                case 0:
                    column = ConvertToDateColumn(col, "PaymentDate");
                    break;
                case 1:
                    column = ConvertToTextColumn(col, "Name");
                    break;
                case 2:
                    column = ConvertToTextColumn(col, "InvoiceSource");
                    break;
                case 3:
                    column = ConvertToTextColumn(col, "PaymentNumber");
                    break;
                case 4:
                    column = ConvertToTextColumn(col, "TransNumberStr");
                    break;
                case 5:
                    column = ConvertToMoneyColumn(col, "Amount", null);
                    break;
                case 6:
                    // The cast is valid because ConvertToDoubleColumn produced the column. Rates
                    // are shown with ExchRateDecimals places.
                    column = ConvertToDoubleColumn(col, "InvoiceExchRate");
                    ((DoubleColumn)column).DecFormat.NumDecs = ExchRateDecimals;
                    break;
                case 7:
                    column = ConvertToDoubleColumn(col, "PaymentExchRate");
                    ((DoubleColumn)column).DecFormat.NumDecs = ExchRateDecimals;
                    break;
                case 8:
                    // Keeps a reference to the column so that CreateSummary can attach a sum to
                    // it.
                    column = m_gainLossColumn = ConvertToDoubleColumn(col, "GainLoss");
                    break;
            }
            return column;
        }

        /// <summary>
        /// Lines are ordered by payment date, then transaction number, then cheque ID. Lines from
        /// the same transaction and the same cheque therefore sit next to each other within a date.
        /// </summary>
        protected override RawData CreateRawData()
        {
            IBasicList reportData = GetReportData();
            ListData data = new ListData(reportData);
            data.Sort.Add(new DataSort(new PropertySort("PaymentDate")));
            data.Sort.Add(new DataSort(new PropertySort("TransNumber")));
            data.Sort.Add(new DataSort(new PropertySort("ChequeID")));
            return data;
        }

        /// <summary>
        /// Adds the customer/vendor and department groupings, then a grand total that sums
        /// gain/loss. The grand total is preceded by a blank row.
        /// </summary>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            descriptor.Groupings = CreateGroups();
            ReportSummary summary = CreateSummary(true);
            summary.BlankRowBefore = true;
            descriptor.AddReportSummary(summary);
            return descriptor;
        }

        /// <summary>
        /// A row of -1 or a missing line falls through to the base class. Group 0 rows drill to the
        /// linked account. Detail rows (group -1) drill by column: columns 0 and 1 open the
        /// customer or vendor, and column 2 opens the invoice journal. Any other column opens
        /// journal entries for this transaction with foreign amounts shown. GroupID 0 means
        /// customer and any other value means vendor, as set in ConstructREGLRptLine.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null)
            {
                REGLRptLine line = e.Data as REGLRptLine;
                if (e.Group == 0)
                {
                    return new DrillDownToAccount(line.AcctNum);
                }
                if (e.Group == -1)
                {
                    if (e.Column == 0 || e.Column == 1)
                    {
                        if (line.GroupID == 0)
                        {
                            return new DrillDownToCustomer(line.CustomerID);
                        }
                        return new DrillDownToVendor(line.CustomerID);
                    }
                    if (e.Column == 2)
                    {
                        if (line.GroupID == 0)
                        {
                            return new DrillDownToJournal(MODULES.CEN, JOURNALTYPES.INVOICE, line.CustomerID, line.InvoiceDate, 0, line.InvoiceSource, 0, 0);
                        }
                        return new DrillDownToJournal(MODULES.VEN, JOURNALTYPES.INVOICE, line.CustomerID, line.InvoiceDate, 0, line.InvoiceSource, 0, 0);
                    }

                    DrillDownToJourEntriesReports jourDrillDown;
                    if (line.GroupID == 0)
                    {
                        jourDrillDown = new DrillDownToJourEntriesReports(SIMPLY_BOOK_ID.RECEIPTS, line.TransNumber, line.TransNumber);
                    }
                    else
                    {
                        jourDrillDown = new DrillDownToJourEntriesReports(SIMPLY_BOOK_ID.PAYMENTS, line.TransNumber, line.TransNumber);
                    }
                    jourDrillDown.ShowForeign = true;
                    return jourDrillDown;
                }
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// The first grouping splits lines by GroupID (0 customer, 1 vendor) and labels them with
        /// GroupName. The department grouping, indented 10, is added only when the company uses
        /// departments. Each grouping gets its own subtotal.
        /// </summary>
        private List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = new List<DataGrouping>();

            TabularReportGrouping grouping = new TabularReportGrouping("GroupID", "GroupName", 0);
            grouping.Style = OptionsModel.CreateTextualStyle(RowType.LabelRow);
            grouping.RepeatHorizontal = true;
            grouping.Direction = DataSort.SORT_DIRECTION.ASCENDING;
            ReportSummary summary = CreateSummary(false);
            grouping.AddSummary(summary);
            groups.Add(grouping);

            if (CompOther.Instance.UseDepartments)
            {
                grouping = new TabularReportGrouping("DeptID", "AcctDeptName", 0);
                grouping.Style = OptionsModel.CreateTextualStyle(RowType.LabelRow);
                grouping.RepeatHorizontal = true;
                grouping.Direction = DataSort.SORT_DIRECTION.ASCENDING;
                grouping.Indent = 10;
                summary = CreateSummary(false);
                grouping.AddSummary(summary);
                groups.Add(grouping);
            }
            return groups;
        }

        /// <summary>
        /// Builds one sum over m_gainLossColumn. SuppressForSingleItem is set only on group
        /// subtotals, never on the grand total. Only the grand total gets the localized total text
        /// and the label style.
        /// </summary>
        private ReportSummary CreateSummary(bool grandTotal)
        {
            List<ColSummary> colSummaries = new List<ColSummary>();
            ColSummary gainLossSummary = new SumSummary(m_gainLossColumn.ID, m_gainLossColumn);
            colSummaries.Add(gainLossSummary);

            ReportSummary summary = new ReportSummary(string.Empty, colSummaries);
            summary.SuppressForSingleItem = !grandTotal;
            summary.BlankRowAfter = true;
            if (grandTotal)
            {
                summary.SummaryText = SimplyLanguage.Instance.GetString("regl", "REGLTOTSTR");
                summary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.LabelRow);
            }
            return summary;
        }

        /// <summary>
        /// Customer records come first, then vendor records, both loaded for the same date range.
        /// RecCount is set to the combined count before either loop starts, so progress advances
        /// against the full total. On abort, the lines built so far are returned and the rest are
        /// skipped.
        /// </summary>
        private IBasicList GetReportData()
        {
            BasicList<REGLRptLine> lines = new BasicList<REGLRptLine>();

            REGLReportDataList customerData = new REGLReportDataList();
            customerData.Load(MODULES.CEN, REGLOptions.DateRange.IsCurrentYear, REGLOptions.DateRange.StartDate, REGLOptions.DateRange.EndDate);
            REGLReportDataList vendorData = new REGLReportDataList();
            vendorData.Load(MODULES.VEN, REGLOptions.DateRange.IsCurrentYear, REGLOptions.DateRange.StartDate, REGLOptions.DateRange.EndDate);

            RecCount = customerData.Count + vendorData.Count;

            foreach (REGLReportData data in customerData)
            {
                if (IsAborted)
                {
                    return lines;
                }
                CalculateAndUpdateProgress();
                lines.Add(ConstructREGLRptLine(data, true));
            }

            foreach (REGLReportData data in vendorData)
            {
                if (IsAborted)
                {
                    return lines;
                }
                CalculateAndUpdateProgress();
                lines.Add(ConstructREGLRptLine(data, false));
            }
            return lines;
        }

        /// <summary>
        /// The isCustomer flag decides four things: the group ID, the linked account (receivable or
        /// payable), where a reversed transaction number comes from, and the sign of GainLoss.
        /// </summary>
        private REGLRptLine ConstructREGLRptLine(REGLReportData data, bool isCustomer)
        {
            bool hasDepartment = data.DeptID != 0;
            REGLRptLine line = new REGLRptLine();
            line.GroupID = isCustomer ? 0 : 1;

            IAcctNum acct = isCustomer ? LinkedAccounts.Instance.AccountReceivable : LinkedAccounts.Instance.AccountPayable;
            // GroupName never includes the department, so every line on one side groups together.
            // AcctDeptName carries the department name, or a "not assigned" label when DeptID is
            // 0.
            line.GroupName = GetAccountName(acct, 0);
            if (hasDepartment)
            {
                line.AcctDeptName = GetAccountName(acct, data.DeptID);
            }
            else
            {
                line.AcctDeptName = SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");
            }

            line.AcctNum = acct.AcctNumAsID;
            line.DeptID = data.DeptID;
            line.InvoiceDate = data.InvoiceDate;
            line.PaymentDate = data.PaymentDate;
            line.CustomerID = data.CustomerID;
            line.Name = data.Name;
            line.InvoiceSource = data.InvoiceSource;
            line.PaymentNumber = data.PaymentNumber;

            // For a reversed record, the transaction number is read from the receipt or payment
            // header loaded by ChequeID. If that load fails, TransNumber keeps its default value.
            if (data.IsReversed)
            {
                if (isCustomer)
                {
                    ReceiptHeader receipt = new ReceiptHeader(data.ChequeID);
                    if (receipt.Load())
                    {
                        line.TransNumber = receipt.JourEntID;
                    }
                }
                else
                {
                    PaymentHeader payment = new PaymentHeader(data.ChequeID);
                    if (payment.Load())
                    {
                        line.TransNumber = payment.JourEntID;
                    }
                }
            }
            else
            {
                line.TransNumber = data.TransNumber;
            }

            // The foreign amount is shown with its sign flipped, in the record's own currency.
            line.Amount = new Money(-data.Amount, data.CurrencyID);
            line.InvoiceExchRate = MiscDll.DiscardDecs(data.InvoiceExchRate, ExchRateDecimals);
            line.PaymentExchRate = MiscDll.DiscardDecs(data.PaymentExchRate, ExchRateDecimals);
            // The gain uses the raw record rates, not the truncated ones stored above. It is then
            // truncated to the home currency's decimals and negated for customers. For example, an
            // invoice rate of 1.30, a payment rate of 1.35, an amount of 100 and 2 decimals give
            // 0.05 × 100 = 5.00. A vendor line shows 5.00 and a customer line shows -5.00.
            line.GainLoss = MiscDll.DiscardDecs((data.PaymentExchRate - data.InvoiceExchRate) * data.Amount, Currencies.Instance.GetHomeCurrencyDec());
            if (isCustomer)
            {
                line.GainLoss *= -1d;
            }
            line.ChequeID = data.ChequeID;
            return line;
        }
    }
}
