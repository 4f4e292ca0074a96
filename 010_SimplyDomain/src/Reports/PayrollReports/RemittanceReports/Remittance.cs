/*
 * Builds the remittance summary report for payroll authorities. RemittanceReportDataBuilder goes
 * through each selected authority's remittance lines and builds an opening balance up to the day
 * before the report start. It then loads deduction/expense rows and payment-liability rows for the
 * reporting window and merges them by date behind that opening row. RemittanceSummaryReportBuilder
 * collapses those detail rows into one RemitSumRptData per authority and pay-liability tag, groups
 * them by authority name, and attaches sum and count summaries to the columns it created.
 * RemittanceSummaryReportViewer adds a gross-income note under authority groups that hold a tax
 * item, using one total taken from a separately built employee detail report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
    /// <summary>
    /// Shared base for remittance report builders: exposes the options as
    /// RemittanceReportOptionsModel and supplies the detail rows and warning notes that subclasses
    /// use when creating their viewer.
    /// </summary>
    public abstract class RemittanceReportBuilder : ReportBuilderDrillToReport  
    {
        protected RemittanceReportOptionsModel Options
        {
            // The as-cast yields null when the options model is of another type, so every member
            // using Options needs a RemittanceReportOptionsModel to have been set.
            get { return OptionsModel as RemittanceReportOptionsModel; }
        }

        /// <summary>
        /// Notes are added only when the viewer holds at least one data row; an empty report gets
        /// no blank row and no warnings.
        /// </summary>
        protected void AddReportNotes(ReportDataViewer viewer)
        {
            // Add Report Notes before summary if necessary.
            if (viewer.RawData.Count() > 0)
            {
                // A blank row is placed before the notes.
                viewer.AddReportRow("");
                String reportNote = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_WARNPAYMENTS");
                viewer.AddReportRow(reportNote,
                                    Options.CreateTextualStyle(RowType.DetailRow));

                // The second warning is added only when IsAnyPayrollDetailsBeforeVersion90 reports
                // such details between the report's start and end dates.
                if (RemittanceRptDataService.IsAnyPayrollDetailsBeforeVersion90(Options.DateRange.StartDate,
                        Options.DateRange.EndDate))
                {
                    reportNote = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_WARNPRE90");
                    viewer.AddReportRow(reportNote,
                                        Options.CreateTextualStyle(RowType.DetailRow));
                }
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply its rows another way; by default a new
        /// RemittanceReportDataBuilder is created on each call, so the data is reloaded every time.
        /// </summary>
        protected virtual IBasicList GetReportData()
        {
            RemittanceReportDataBuilder reportDataBuilder = new RemittanceReportDataBuilder(Options);
            return reportDataBuilder.GetReportData();
        }
    }

    /// <summary>
    /// Produces the flat list of RemittanceRptData detail rows: for each remittance item, one
    /// opening-balance row followed by that item's payroll and payment rows in date order.
    /// </summary>
    public class RemittanceReportDataBuilder
    {
        private RemittanceReportOptionsModel m_reportModel;

        public RemittanceReportDataBuilder(ReportOptionsModel rptModel)
        {
            // Same as-cast: a model of another type leaves m_reportModel null, and GetReportData
            // then throws a NullReferenceException.
            this.m_reportModel = rptModel as RemittanceReportOptionsModel;
        }

        public IBasicList GetReportData()
        {
            RemittanceRptDataList rptData = new RemittanceRptDataList();
            // A fresh PayrollRemittance supplies the remittance lines, each with its authority,
            // forward balance and forward-balance date.
            PayrollRemittance remitData = new PayrollRemittance(DeductPrlSettings.Instance, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance), CompPayroll.Instance);

            //traverse all payroll authoiroty and get the opening balance, payroll data, payment data and make report list
            foreach (int payrollAuthorityId in m_reportModel.PayrollAuthorityCategory.SelectedItemIdList )
            {
                // Rows come out in the order the authorities were selected and, within each, in
                // RemittanceCollection order; a duplicated selected id would repeat its rows.
                foreach (RemittanceLine line in remitData.RemittanceCollection)
                {
                    if (line.PayrollAuthority == payrollAuthorityId)
                    {
                        // The opening row is built before the date check, so it is computed even
                        // for items that are then dropped.
                        RemittanceRptData openBalData = GetOpenBalanceRptData(payrollAuthorityId, line.InternalId, line.BalFwdDt, line.BalFwd);
                        // BalFwdDt must have a value here; Value throws InvalidOperationException
                        // when it is null.
                        DateTime rptStartDate = line.BalFwdDt.Value;

                        //check start data,  ignore the remit item if start date > end date
                        if (GetProperRptStartDate(ref rptStartDate))
                        {
                            // Both loads use the clamped start and the report end, so movements
                            // before the report start only count through the opening balance.
                            RemittanceRptDataList payrollDataList = GetPayrollRptDataList(payrollAuthorityId, line.InternalId, rptStartDate);
                            RemittanceRptDataList paymentDataList = GetPaymentRptDataList(payrollAuthorityId, line.InternalId, rptStartDate);
                            // SortRptDataList puts the opening row first, so each item's rows stay
                            // together in the result.
                            rptData.AddRange(SortRptDataList(openBalData, payrollDataList, paymentDataList));
                        }
                    }

                }
            }

            return rptData;
        }

        /// <summary>
        /// Opening balance = forward balance + deduction/expense amounts + (adjustments −
        /// payments), dated from the forward-balance date through the day before the report start.
        /// Example: forward 100, amounts 50 and 30, one liability with adjustment 5 and payment 60
        /// gives 100 + 80 + (5 − 60) = 125.
        /// </summary>
        private RemittanceRptData GetOpenBalanceRptData(int payrollAuthorityId, int remitItemId, DateTime? remitItemBalFwdDate, double remitItemBalFwd)
        {
            DateTime? rptStartDate = m_reportModel.DateRange.StartDate;
            DateTime? openBalanceStartDate = GetOpenBalanceStartDate(remitItemBalFwdDate);
            DateTime? openBalanceEndDate = GetOpenBalanceEndDate();
            RemittanceRptData openBalData = new RemittanceRptData();

            openBalData.Balance = remitItemBalFwd;
            
            openBalData.PayAuthId = payrollAuthorityId;
            openBalData.RemitId = remitItemId;
            // The row is dated at the report start even though it sums earlier movements.
            openBalData.Date = rptStartDate;
            openBalData.OpenBalanceRow = true;

            // When the forward date falls after the day before the report start, nothing lies in
            // the opening window, so only the forward balance is used. A null forward date
            // compares false here and goes on to the loads.
            if (remitItemBalFwdDate > openBalanceEndDate)
            {
                return openBalData;
            }
             
            DedExpRptDataList dtxaData;
            RemittanceRptPaymentDataList payliabData;

            dtxaData = new DedExpRptDataList();
            dtxaData.Load(new List<int>(1) { remitItemId }, openBalanceStartDate, openBalanceEndDate);
            payliabData = new RemittanceRptPaymentDataList();

            // Payments are loaded by the item's pay-liability tag, not its id, so items sharing a
            // tag see the same payment rows.
            int payliabTag = PayrollRemittanceUtil.GetPayLiabTypeTag(remitItemId);
            payliabData.Load(payliabTag, openBalanceStartDate, openBalanceEndDate);

            double amount = 0.00;
            foreach (DedExpRptData dedExpData in dtxaData)
            {
                amount += dedExpData.dAmt;
            }
            foreach (RemittanceRptPaymentData remittanceRemitPaymentData in payliabData)
            {
                // Calculates amount need to add / substract to the opening balance.
                amount += (remittanceRemitPaymentData.dAdjAmt - remittanceRemitPaymentData.dPayAmt);
            }
            openBalData.Balance += amount;

            return openBalData;
        }

        private DateTime? GetOpenBalanceStartDate(DateTime? remitItemBalFwdDate)
        {
            // new DateTime() is 1 January of year 1, so any non-null forward date is later and is
            // returned as is; only a null date falls back to 1 January of the year before
            // CompOther's current calendar year.
            DateTime? currentYearStartDate = new DateTime();
            DateTime? oldestYearStartDate = new DateTime(CompOther.Instance.CurrentCalendarYear - 1, 1, 1);
            return (remitItemBalFwdDate > currentYearStartDate) ? remitItemBalFwdDate : oldestYearStartDate;
        }

        private DateTime? GetOpenBalanceEndDate()
        {
            // Requires a report start date, because Value throws when it is null. The window ends
            // one day before that start: a report starting on the 10th ends the opening window on
            // the 9th.
            DateTime endDate = m_reportModel.DateRange.StartDate.Value;
            endDate = endDate.AddDays(-1);
            return endDate;
        }

        /// <summary>
        /// Returns false when the item's forward date is after the report end, so the item is
        /// skipped; a date before the report start is raised to it. Example: for a report from the
        /// 10th to the 20th, a forward date on the 3rd becomes the 10th, and one on the 25th
        /// returns false.
        /// </summary>
        private bool GetProperRptStartDate(ref DateTime startDate)
        {
            if (startDate > m_reportModel.DateRange.EndDate) return false;
            if (startDate < m_reportModel.DateRange.StartDate)
            {
                startDate = m_reportModel.DateRange.StartDate.Value;
                return true;
            }
            return true;
        }

        private RemittanceRptDataList GetPayrollRptDataList(int payrollAuthorityId, int remitItemId, DateTime rptStartDate)
        {
            DedExpRptDataList dtxaData = new DedExpRptDataList();
            // Loads deduction/expense rows for this single item between the clamped start and the
            // report end.
            dtxaData.Load(new List<int>(1) { remitItemId }, rptStartDate, m_reportModel.DateRange.EndDate);
            RemittanceRptDataList rptDataList = FillPayrollListFromRptDataList(dtxaData, payrollAuthorityId);

            return rptDataList;
        }

        private RemittanceRptDataList FillPayrollListFromRptDataList(DedExpRptDataList sourceList, int payrollAuthorityId)
        {
            // Null input gives null; null entries are skipped, so the result can be shorter than
            // the source.
            if (sourceList == null) return null;
            RemittanceRptDataList oriList = new RemittanceRptDataList();

            foreach (DedExpRptData sourceData in sourceList)
            {
                RemittanceRptData data = FillPayrollDataFromRptData(sourceData, payrollAuthorityId);
                if (data != null) oriList.Add(data);
            }

            return oriList;
        }

        private RemittanceRptData FillPayrollDataFromRptData(DedExpRptData sourceData, int payrollAuthorityId)
        {
            if (sourceData == null) return null;

            RemittanceRptData data = new RemittanceRptData();

            data.PayAuthId = payrollAuthorityId;
            // RemitId comes from the source row's own item id rather than from the requested item.
            data.RemitId = sourceData.lItemId;
            data.Amount = sourceData.dAmt;
            data.EmployeeId = sourceData.lEmpRecId;
            data.JobCatId = sourceData.lJobCatId;
            data.Date = sourceData.dtDate;
            data.ChequeId = sourceData.lChqId;
            data.ChequeNum = sourceData.sSource;

            // Payroll rows only carry Amount; adjustment, payment and balance start at zero.
            data.AdjustAmount = 0.00;
            data.PaymentAmount = 0.00;
            data.Balance = 0.00;

            return data;

        }

        private RemittanceRptDataList GetPaymentRptDataList(int payrollAuthorityId, int remitItemId, DateTime rptStartDate)
        {
            RemittanceRptPaymentDataList payliabData = new RemittanceRptPaymentDataList();

            int payliabTag = PayrollRemittanceUtil.GetPayLiabTypeTag(remitItemId);
            // Same tag-based load as the opening balance, limited to the clamped start through the
            // report end.
            payliabData.Load(payliabTag, rptStartDate, m_reportModel.DateRange.EndDate);
            RemittanceRptDataList rptDataList = FillPaymentListFromRptDataList(payliabData, payrollAuthorityId, remitItemId);

            return rptDataList;
        }

        private RemittanceRptDataList FillPaymentListFromRptDataList(RemittanceRptPaymentDataList sourceList, int payrollAuthorityId, int remitItemId)
        {
            if (sourceList == null) return null;
            RemittanceRptDataList oriList = new RemittanceRptDataList();

            foreach (RemittanceRptPaymentData sourceData in sourceList)
            {
                RemittanceRptData data = FillPaymentDataFromRptData(sourceData, payrollAuthorityId, remitItemId);
                if (data != null) oriList.Add(data);
            }

            return oriList;
        }

        private RemittanceRptData FillPaymentDataFromRptData(RemittanceRptPaymentData sourceData, int payrollAuthorityId, int remitItemId)
        {
            if (sourceData == null) return null;

            RemittanceRptData data = new RemittanceRptData();

            data.PayAuthId = payrollAuthorityId;
            data.RemitId = remitItemId;
            data.ITRecId = sourceData.lITRecId;
            data.AdjustAmount = sourceData.dAdjAmt;
            // The payment is negated, which matches the − dPayAmt used for the opening balance.
            data.PaymentAmount = -sourceData.dPayAmt;
            data.ChequeNum = sourceData.sRemitItem;
            data.Date = sourceData.dtJournal;
            data.UsingDate = sourceData.dtUsing;
            // Payment rows have no employee, job category or Amount, so those stay zero.
            data.EmployeeId = 0;
            data.JobCatId = 0;
            data.Amount = 0.00;
            data.Balance = 0.00;

            return data;

        }


        /// <summary>
        /// Merges two lists by Date after the opening row. The output is in date order only if each
        /// input list is already in date order. On equal dates the payroll row goes first. Example:
        /// payroll rows on days 3 and 5 and payments on days 4 and 5 give payroll 3, payment 4,
        /// payroll 5, payment 5.
        /// </summary>
        private RemittanceRptDataList SortRptDataList(RemittanceRptData openBalData, RemittanceRptDataList payrollDataList, RemittanceRptDataList paymentDataList)
        {
            RemittanceRptDataList sortedDataList = new RemittanceRptDataList();

            sortedDataList.Add(openBalData);

            //sort the empty date at the lase of the sorted list

            int iPayroll = 0;
            int iPayment = 0;
            int iCntPayroll = payrollDataList.Count;
            int iCntPayment = paymentDataList.Count;

            // Despite their names, the flags are true while their list still has rows; the loop
            // runs until both lists are drained.
            bool bExitLoop1 = (iPayroll < iCntPayroll);
            bool bExitLoop2 = (iPayment < iCntPayment);

            RemittanceRptData rptPayrollData = new RemittanceRptData();
            RemittanceRptData rptPaymentData = new RemittanceRptData();

            while (bExitLoop1 | bExitLoop2)
            {
                if (bExitLoop1)
                    rptPayrollData = payrollDataList[iPayroll];
                if (bExitLoop2)
                    rptPaymentData = paymentDataList[iPayment];

                // Take the payroll row when payments are exhausted or the payroll date is not
                // later than the payment date.
                if ((bExitLoop1) && ((!bExitLoop2) || (rptPayrollData.Date <= rptPaymentData.Date)))
                {
                    sortedDataList.Add(rptPayrollData);
                    iPayroll++;
                }

                // Otherwise take the payment row. After the first branch has run, this date
                // comparison is false, so while both lists have rows with set dates each pass adds
                // exactly one row.
                if ((bExitLoop2) && ((!bExitLoop1) || (rptPayrollData.Date > rptPaymentData.Date)))
                {
                    sortedDataList.Add(rptPaymentData);
                    iPayment++;
                }

                bExitLoop1 = (iPayroll < iCntPayroll);
                bExitLoop2 = (iPayment < iCntPayment);
            }

            return sortedDataList;
        }
    }

    /// <summary>
    /// Represents a remittance summary report grouped by payroll authority
    /// </summary>
    public class RemittanceSummaryReportBuilder : RemittanceReportBuilder
    {
        /// <summary>
        /// The columns are kept from CreateColumnForID so CreateSummaryCols can attach summaries to
        /// them; CreateColumnForID must run first or the summaries receive null columns.
        /// </summary>
        private DoubleColumn m_amountCol;
        private DoubleColumn m_adjAmtCol;
        private DoubleColumn m_payAmtCol;
        private DoubleColumn m_balanceCol;
        private ListCountDoubleColumn m_numEmployeeCol;

        public List<ColSummary> CreateSummaryCols()
        {
            // The first number of each summary matches an ID in CreateColumnForID's switch,
            // pairing it with the column stored there.
            return new List<ColSummary>()  
            {
                new SumSummary(1, m_amountCol),
                new SumSummary(2, m_adjAmtCol),
                new SumSummary(3, m_payAmtCol),
                new SumSummary(4, m_balanceCol),
                new ListCountSummary(5, -1, m_numEmployeeCol)
            };
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            RemittanceSummaryReportViewer viewer = new RemittanceSummaryReportViewer(data, descriptor, Options);
            // Notes are added right after the viewer is constructed and depend on its raw data
            // count.
            AddReportNotes(viewer);
            return viewer;
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            // The base descriptor must be a TabularDescriptor; the direct cast throws
            // InvalidCastException otherwise.
            TabularDescriptor descriptor = (TabularDescriptor)base.CreateDescriptor();
            descriptor.Groupings = CreateGroups();
            return descriptor;
        }

        /// <summary>
        /// Collapses the detail rows into one RemitSumRptData per authority and pay-liability tag:
        /// each detail row of that authority whose RemitId maps to the same tag is added into the
        /// same summary object. Example: two items sharing one tag under one authority yield a
        /// single summary row holding both items' rows.
        /// </summary>
        protected override RawData CreateRawData()
        {
            IBasicList rptDataList = GetReportData();
            List<object> objList = new List<object>();
            PayrollRemittance remitData = new PayrollRemittance(DeductPrlSettings.Instance, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance), CompPayroll.Instance);
            IBasicList payrollAuthorityIdList = Options.PayrollAuthorityCategory.SelectedItemIdList;
            // RecCount is the number of selected authorities, and progress advances once per
            // authority.
            RecCount = payrollAuthorityIdList.Count;

            
            foreach (int payrollAuthorityId in payrollAuthorityIdList)
            {
                CalculateAndUpdateProgress();
                Dictionary<int, RemitSumRptData> dictItem = new Dictionary<int, RemitSumRptData>();
                // Each authority scans the whole detail list, so the work grows with authorities ×
                // rows.
                foreach (RemittanceRptData rptData in rptDataList)
                {
                    if (rptData.PayAuthId == payrollAuthorityId)
                    {
                        RemitSumRptData sumData = new RemitSumRptData();
                        // Dictionary.Add throws on an existing key, so a found entry is removed
                        // and then re-added after the row is merged into it. The freshly created
                        // RemitSumRptData is replaced by that existing entry.
                        if (dictItem.ContainsKey(PayrollRemittanceUtil.GetPayLiabTypeTag(rptData.RemitId)))
                        {
                            if (dictItem.TryGetValue(PayrollRemittanceUtil.GetPayLiabTypeTag(rptData.RemitId), out sumData))
                            {
                                dictItem.Remove(sumData.RemitId);
                            }
                        }
                        else
                        {
                            // A new entry takes the tag as its RemitId, which is also its
                            // dictionary key.
                            sumData.PayAuthId = payrollAuthorityId;
                            sumData.RemitId = PayrollRemittanceUtil.GetPayLiabTypeTag(rptData.RemitId);
                        }
                        sumData.Add(rptData);
                        dictItem.Add(sumData.RemitId, sumData);
                    }
                }
                Dictionary<int, RemitSumRptData>.ValueCollection rptValues = dictItem.Values;
                RemitSumRptData[] remitSumRptData = new RemitSumRptData[rptValues.Count];

                // Dictionary value order is not defined, so the final row order comes from the
                // RemittanceComparable sort set below.
                rptValues.CopyTo(remitSumRptData, 0);

                foreach (RemitSumRptData data in remitSumRptData)
                {
                    objList.Add(data);
                }
            }
            ListData rawData = new ListData(objList);
            // The grouping below sorts the authorities; within each, rows keep the order of
            // RemittanceComparable.
            rawData.Sort.Add(new DataSort(new PropertySort("RemittanceComparable"), DataSort.SORT_DIRECTION.ASCENDING));

            return rawData;
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tableCol = null;
            int id = col.ID;

            // Maps each column ID to the row property it shows. IDs other than 0–5 leave tableCol
            // null, and the Sortable assignment then throws NullReferenceException.
            switch (id)
            {
                case 0: //Remittance/Contribution
                    tableCol = ConvertToTextColumn(col, "RemitName");
                    break;
                case 1: //amount
                    tableCol = m_amountCol = ConvertToDoubleColumn(col, "Amt");
                    break;
                case 2: //Adjustment Amount
                    tableCol = m_adjAmtCol = ConvertToDoubleColumn(col, "AdjAmt");
                    break;
                case 3: //Payment Amount
                    tableCol = m_payAmtCol = ConvertToDoubleColumn(col, "PayAmt");
                    break;
                case 4: //Balance Amount
                    tableCol = m_balanceCol = ConvertToDoubleColumn(col, "Balance");
                    break;
                case 5: //Number of Employees
                    tableCol = m_numEmployeeCol = ConvertToCountListDoubleColumn(col, "UniqueEmpList", null);
                    break;
            }

            tableCol.Sortable = false;
            return tableCol;
        }

        protected ListCountDoubleColumn ConvertToCountListDoubleColumn(SimplyReportColumn col, string propertyName, string zeroString)
        {
            ListCountDoubleColumn column = new ListCountDoubleColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));
            column.DecFormat = CreateHomeCurrencyDecFormat(column.DecFormat, zeroString);
            AddAdditionalHeaderInfo(col, column);
            // NumDecs is set to 0 after the home-currency format is applied, so the column shows
            // whole numbers while keeping the rest of that format.
            column.DecFormat.NumDecs = 0;
            return column;
        }
        
        /// <summary>
        /// Overrides the base method to return the drilldown for
        /// the specified data and change the default behavior.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            //no drilldown for group rows, and we need record data to generate the drilldown
            if ((-1 != e.Group) && (null != e.Data))
            {
                // The drill-down carries only the authority id, not the remittance item of the
                // clicked row.
                RemitSumRptData remitData = e.Data as RemitSumRptData;
                return new DrillDownToRemittanceDetail(remitData.PayAuthId);
            }
            else
            {
                return base.GetDrillDownInfoForArgs(e);
            }
        }

        private List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groupList = new List<DataGrouping>(1);

            //sort text is handled manually -- not by sorting the layers by column
            TabularReportGrouping group = new TabularReportGrouping("PayAuthName", 0);
            // This single grouping sits at index 0, which is the grouping AddSummaryRowInfo checks
            // before adding the gross-income note.
            group.Style = Options.CreateTextualStyle(RowType.LabelRow);
            group.RepeatHorizontal = true;
            group.Direction = DataSort.SORT_DIRECTION.ASCENDING;
            groupList.Add(group);

            return groupList;
        }
    }

    /// <summary>
    /// Tabular viewer that, after each authority group's summary, adds a gross-income line when the
    /// group contains a tax item.
    /// </summary>
    public class RemittanceSummaryReportViewer : SimplyTabularReportViewer
    {
        private RemittanceReportOptionsModel m_opts;
        private Money m_grossIncomeAmt;

        public RemittanceSummaryReportViewer(RawData rawData, DataViewerDescriptor descriptor, ReportOptionsModel opts)
            : base(rawData, descriptor)
        {
            this.m_opts = opts as RemittanceReportOptionsModel;
            // Gross income is computed once in the constructor by building a full employee detail
            // report, so creating the viewer carries that cost and every tax group shows the same
            // total.
            this.m_grossIncomeAmt = new Money(this.GetGrossIncomeAmount());                     
        }

        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            // Add Gross Income Amount text at top of tax group.
            TabularReportGrouping group = null;
            // A negative groupIdx skips the lookup, and only the first grouping, the authority
            // name from CreateGroups, gets the note.
            if (groupIdx >= 0)
                group = TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping;
            if (group != null && groupIdx == 0)
            {
                bool isTaxGroup = false;
                // Scans the group's rows from startDataId up to startDataId + count and stops at
                // the first tax item; each row is expected to be a RemitSumRptData.
                for (int ii = startDataId; ii < (startDataId + count); ii++)
                {
                    object dataItem = RawData.GetData(ii);
                    RemitSumRptData remiteRawData = dataItem as RemitSumRptData;
                    if (remiteRawData.IsTaxItem)
                    {
                        isTaxGroup = true;
                        break;
                    }
                }
                if (isTaxGroup)
                {
                    string customMessage = SimplyLanguage.Instance.GetString("NET_Cdmenrep", "REMIT_GROSSINCOMENOTE");
                    // The formatted Money value is appended directly to the localized text.
                    customMessage += this.m_grossIncomeAmt.ToString();
                    ReportSummary rs = new ReportSummaryLabel(customMessage, null);
                    rs.SummaryTextStyle = m_opts.CreateTextualStyle(RowType.DetailRow);

                    // The note is generated after the base summary rows for the group.
                    this.AddGeneratedRowInfo(rs.CreateRowInfo(this, new Dictionary<int, object>()));
                }
            }
        }

        /// <summary>
        /// Sums Gross over every row of an employee detail report for the same date range as this
        /// report.
        /// </summary>
        private double GetGrossIncomeAmount()
        {
            
            double totalGross = 0.0;
            // created second report options model to create withheld tax data according to date range
            EmployeeReportOptions eoptsYTD = new EmployeeReportOptions();
            eoptsYTD.InitAsDefaultTemplate();
            eoptsYTD.IsSummary = false;
            eoptsYTD.DateRange.StartDate = this.m_opts.DateRange.StartDate;
            eoptsYTD.DateRange.EndDate = this.m_opts.DateRange.EndDate;
            // All employees, inactive ones included, are selected, so the total is not limited by
            // employee status or selection.
            eoptsYTD.EmployeeSelect.IncludeInactive = true;
            eoptsYTD.EmployeeSelect.SelectAll();
            
            eoptsYTD.ShowOnlyInUse = true;

            Report rpt = new Report(eoptsYTD);

            // Build the summary report data
            EmployeeDetReportBuilder empFullBuilder = eoptsYTD.CreateReportBuilder() as EmployeeDetReportBuilder;
            // BuildReport fills Viewer; the loop below reads its raw rows, each expected to be
            // EmployeeDetailRawData.
            empFullBuilder.BuildReport(rpt, null);

            // Get the summary amount
            for (int ii = 0; ii < empFullBuilder.Viewer.RawData.Count(); ii++)
            {
                Simply.Domain.Reports.PayrollReports.EmployeeReports.EmployeeDetailRawData empData =
                    empFullBuilder.Viewer.RawData.GetData(ii) as 
                    Simply.Domain.Reports.PayrollReports.EmployeeReports.EmployeeDetailRawData;

                // Adds each employee row's Gross into the running total.
                totalGross += empData.Gross;
            }
            

            return totalGross;
        }            
    }
}
