/*
 * Builds the detailed overdue report for vendors or customers: it loads each vendor or customer
 * record, fetches its transactions through the diff's detail factory, and folds them into one row
 * per document whose outstanding amount is not zero, placing that amount in the current column or
 * one of three age columns. CreateRawData drives the pass, BuildRowsForRawData does the folding,
 * and BuildVCDetRptData with GetDueDateIndex picks the column. CreateGroups and CreateSummaryCols
 * group rows by name under a total and reuse the column objects stored by CreateColumnForID, so
 * columns are expected to be created before summaries. The three small ReportInfo classes at the
 * end supply export file names, titles and report IDs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.CustomSummaries;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    /// <summary>
    /// Detailed Overdue version of Vendor/Customer Overdue report builder
    /// </summary>
	public class VCOverdueDetReportBuilder : VCOverdueReportBuilder
    {
		#region Members
		private bool m_isFirstDataLine;
		#endregion

		#region Construction/Destruction
		public VCOverdueDetReportBuilder(VCAgedOverdueReportDiff vcDiff)
			: base(vcDiff)
        {
        }
		#endregion

        #region VCOverdueReportBuilder implementation

        /// <summary>
        /// Detail rows sit one step deeper than the name grouping in CreateGroups (20 against 10,
        /// or 30 against 20 with department grouping), so each transaction row is indented under
        /// its vendor or customer heading.
        /// </summary>
        protected override int DetailIndent
		{
			get
			{
				if (opts.GroupByDepartments)
					return 30;
				else
					return 20;
			}
		}

		protected override string TotalRowLabel
		{
			get
			{
				// Used as the text of the per-name total in CreateGroups; the foreign-currency
				// label below returns the same resource string.
				return SimplyLanguage.Instance.GetString("Vencenag", "VENCENGRANDTOTAL");
			}
		}
		protected override string TotalForeignRowLabel
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Vencenag", "VENCENGRANDTOTAL");
			}
		}
		#endregion

        #region VCOverdueReportBuilder Overrides
        /// <summary>
        /// RecCount is set before the loop so CalculateAndUpdateProgress can report against it.
        /// Records rejected by IncludeVendCustData are skipped without a transaction query, and the
        /// rows of every kept record are appended to one flat list.
        /// </summary>
        protected override RawData CreateRawData()
        {
            VCOverdueReportOptions opts = (OptionsModel as VCOverdueReportOptions);
			VCOverdueRptDetFactory factory = (opts.VCDiff.VendCustRptDetFactory as VCOverdueRptDetFactory);
			
            List<object> list = new List<object>();

            //get each vend/cust
            IBasicList vendCusts = GetVendCustRptDatas();
            RecCount = vendCusts.Count;
            foreach (VendCustRptData data in vendCusts)
            {
                CalculateAndUpdateProgress();

                if (IncludeVendCustData(data))
                {
                    //get transactions
                    IBasicList trans = factory.SelectVCOverdueTrans(data.ID);

                    //set data rows							
                    list.AddRange(BuildRowsForRawData(data, trans));
                }
            }

            ListData rawData = new ListData(list);
            // The arguments are ignored by this class's override, so the raw data always gets the
            // TrlId-then-TransDate sort.
            rawData.Sort = CreateNonColumnSort(-1, false);
            return rawData;
        }

		/// <summary>
		/// Ignores both arguments and returns the same two-key sort, so rows keep TrlId order, with
		/// ties broken by date, inside each group whatever sort the user chose.
		/// </summary>
		protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
		{
			List<DataSort> dataSort = new List<DataSort>(2);//first sort is always txlid
			dataSort.Add(new DataSort(new PropertySort("TrlId")));			
			dataSort.Add(new DataSort(new PropertySort("TransDate")));			
			return dataSort;
		}



		/// <summary>
		/// Maps report column IDs 0 to 10 to record properties. The six currency columns 5 to 10
		/// are also stored in fields so that CreateSummaryCols can attach sums to the same objects.
		/// Every column is made non-sortable, which leaves row order to CreateNonColumnSort and the
		/// groupings.
		/// </summary>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn column = null;
            switch (col.ID)
            {
                case 0:
                    column = ConvertToTextColumn(col, "Source");
                    break;
				case 1:
					column = ConvertToTextColumn(col, "TransTypeStr");
                    break;
				case 2:
                    column = ConvertToDateColumn(col, "TransDate");
                    break;
				case 3:
                    column = ConvertToDateColumn(col, "DueDate");
                    break;
				case 4:
                    column = ConvertToTextColumn(col, "CurrencyCode");
                    break;
				case 5:
                    column = m_totalCol = ConvertToCurrencyColumn(col, "TotalAmt", "-", opts.ShowForeign);
                    break;
				case 6:
					column = m_currentCol = ConvertToCurrencyColumn(col, "CurrentAmt", "-", opts.ShowForeign);
                    break;
                case 7:
                    column = m_TotalOverdueCol = ConvertToCurrencyColumn(col, "TotalOverdueAmt", "-", opts.ShowForeign);
                    break;
                case 8:
                    column = m_age1Col = ConvertToCurrencyColumn(col, "Age1Amt", "-", opts.ShowForeign);
                    break;
                case 9:
                    column = m_age2Col = ConvertToCurrencyColumn(col, "Age2Amt", "-", opts.ShowForeign);
                    break;
                case 10:
                    column = m_age3Col = ConvertToCurrencyColumn(col, "Age3Amt", "-", opts.ShowForeign);
                    break;
            }
			column.Sortable = false;
			return column;
        }

        /// <summary>
        /// Adds the vendor/customer grouping after the base groups, in a position that follows the
        /// user's sort criteria. Criterion 1 appends the name group at that point with the chosen
        /// direction. Criterion 2 appends a TotalDue grouping wherever it appears. For example,
        /// sorts ordered 2 then 1 give the base groups, then TotalDue, then name, and
        /// GetDrillDownInfoForArgs relies on this same order.
        /// </summary>
        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = base.CreateGroups();
            bool grouped = false;

            //group by vendor/customer
            TabularReportGrouping grpVC = new TabularReportGrouping("VCName", "VCName", 0);//refs to RawData
            grpVC.Direction = DataSort.SORT_DIRECTION.ASCENDING;
            grpVC.Style = opts.CreateTextualStyle(RowType.TotalRow);
			
			if (opts.GroupByDepartments)
			{
				grpVC.Indent = 20;
			}
			else
			{
				grpVC.Indent = 10;
			}


            // Passing -1 asks for plain sums over all rows rather than sums limited to one
            // currency.
            ReportSummary summary = new ReportSummary(CreateSummaryCols(-1));
			
			// A group holding a single item gets no total line.
			summary.SuppressForSingleItem = true;

			summary.SummaryText = TotalRowLabel;
            summary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow);
            summary.SingleLineBefore = true;
            summary.BlankRowBefore = true;
            summary.DoubleLineAfter = false;

            grpVC.AddSummary(summary);


            //grop and then sort
            IBasicList sorts = opts.ReportSortFilter.GetSortCriteria();            
            foreach (SortCriteria row in sorts)
            {
                if (row.ID == 1)
                {
                    grpVC.Direction = row.Descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
                    grouped = true;
                    groups.Add(grpVC);
                }

				if (row.ID == 2)
				{
					// Groups on TotalDue, which BuildVCDetRptData copies from the vendor or
					// customer record into each row, so all rows of one name share the same key
					// and the groups order names by balance.
					TabularReportGrouping grpCurr = new TabularReportGrouping("TotalDue", "",0);
					grpCurr.Direction = row.Descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
					groups.Add(grpCurr);
				}
            }
            
            // When there is no explicit name sort, the name group is still added, going last in
            // ascending order.
            if (!grouped)
                groups.Add(grpVC);
            
            return groups;
        }

        /// <summary>
        /// Builds the six amount sums for columns 5 to 10 from the column fields saved by
        /// CreateColumnForID, which hold whatever was assigned last. A currencyID of -1 sums every
        /// row; any other value uses SumByCurrency for that currency ID.
        /// </summary>
        protected override List<ColSummary> CreateSummaryCols(int currencyID)
        {

            List<ColSummary> summaries = new List<ColSummary>();
            if (currencyID == -1)
            {
                summaries.Add(new SumSummary(5, m_totalCol));
                summaries.Add(new SumSummary(6, m_currentCol));
                summaries.Add(new SumSummary(7, m_TotalOverdueCol));
                summaries.Add(new SumSummary(8, m_age1Col));
                summaries.Add(new SumSummary(9, m_age2Col));
                summaries.Add(new SumSummary(10, m_age3Col));
            }
            else
            {
                summaries.Add(new SumByCurrency(5, m_totalCol, currencyID));
                summaries.Add(new SumByCurrency(6, m_currentCol, currencyID));
                summaries.Add(new SumByCurrency(7, m_TotalOverdueCol, currencyID));
                summaries.Add(new SumByCurrency(8, m_age1Col, currencyID));
                summaries.Add(new SumByCurrency(9, m_age2Col, currencyID));
                summaries.Add(new SumByCurrency(10, m_age3Col, currencyID));
            }


            return summaries;
        }
        #endregion

        #region Drilldown implementation

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Works out which group index holds the per-name total row: two levels for departments
            // plus one if the balance-due grouping comes before it. With departments and a
            // balance-due sort ahead of the name sort the total is group 3.
            int noNull = 0;
            if (opts.GroupByDepartments)
                noNull += 2;

            IBasicList sorts = opts.ReportSortFilter.GetSortCriteria();
            foreach (SortCriteria row in sorts)
			{
				// Only criteria before the name sort add a level; a TotalDue sort after it is
				// nested below the name group and does not move the total.
				if (row.ID == 1)
					break;
				if (row.ID == 2)
					noNull++;
			}
			// A click on a row at the per-name total level drills to the aged detail report for
			// that vendor or customer. A click on a detail row, group -1, drills to the journal
			// entry found by the record's ID, date and source. Any other click returns null.
			bool havetotalRow = (e.Group == noNull);

			VCAgedOverdueDetRptRecord rec = e.Data as VCAgedOverdueDetRptRecord;
			if ((havetotalRow) && (e.Row != -1) && (e.Data != null))
			{					
				//drill to aged total detail report passing ID
				DrillDownInfo ddd = opts.VCDiff.CreateDrillDownToAgedDetailInfo();
				ddd.DrillToID = rec.VCId;
				return ddd;
			}

			if ((e.Group == -1) && (e.Row != -1) && (e.Data != null))
			{
				//drill to journal
				return new DrillDownToJournal(opts.VCDiff.GetModuleID, JOURNALTYPES.VCXJRNLAP, rec.VCId, rec.TransDate, 0, rec.Source, 0, -1);
			}
			return null;
		}

		#endregion

		#region Methods

		#region BuildRowsForRawData methods

		/// <summary>
		/// Folds one vendor's or customer's transactions, in the order the factory returns them,
		/// into detail rows. A row of type 0, 3, 4 or 6 starts a new document: any amount still
		/// open on the previous document is emitted first, and then the new document's amount
		/// becomes the running total. Rows of type 5 are skipped. Every other type is added to the
		/// latest document's total. For example, a document of 100 followed by rows of -30 and -20
		/// yields one row of 50, while a total that reaches 0 yields no row.
		/// </summary>
		protected List<object> BuildRowsForRawData(VendCustRptData data, IBasicList transColl)
		{
			List<object> list = new List<object>();

			//option info
			VCOverdueReportOptions opts = (OptionsModel as VCOverdueReportOptions);
			
            //currency info
			int homeID = Currencies.Instance.GetHomeCurrency().ID;
			// Amounts are kept in the record's currency when foreign amounts are shown and in the
			// home currency otherwise; every Money built below uses this ID so the additions stay
			// in one currency.
			int moneyID = (opts.ShowForeign ? data.CurrencyId : homeID);

			//running totals
			bool rowBuilt = false;
			bool hasData = false;
			bool ignoreCreditMemo = false;

			// AmtHm replaces Amount only when multi-currency is on, the record's currency differs
			// from home, and foreign amounts are hidden.
			bool multiCurr = CompOther.Instance.UseMultiCurr && (data.CurrencyId != homeID);

			//setup memory for before the loop, since we're going thru in date order
			VCTranRptData trans = null;
			VCTranRptData previousTrans = null;
			// dueDate and outAmt carry over between iterations so that later rows add onto the
			// latest saved document.
			DateTime? dueDate = SimplyBaseDate.BDATE;
			Money outAmt = new Money(0, moneyID);

			foreach (VCTranRptData previous in transColl)
			{
				// clone the record so if there is any changes will not affect the original record.
				previousTrans = previous.Clone() as VCTranRptData;				

				// An aborted build stops reading transactions, but the amount gathered so far is
				// still emitted after the loop.
				if (IsAborted)
					break;

				switch (previous.CusTrDt_nTranType)
				{
					case 5:
						break;

					case 0:
					case 3:
					case 4:
					case 6:
						{
							//If there was already an amount accumulated before this row, build
							//a row with the saved information.
							if (outAmt.Amount != 0 && hasData)
							{
								list.Add(BuildVCDetRptData(opts, data, trans, dueDate, outAmt, false));
							}

							// A document dated after the as-at date is left out. Its total is
							// zeroed, and ignoreCreditMemo makes the following non-document rows
							// be skipped until the next document.
							if (SimplyBaseDate.IsGreaterThan(previous.CusTr_dtDate, opts.ReportDate.AsAtDate))
							{
								ignoreCreditMemo = true;
								outAmt = outAmt.SetAmount(0);
							}
							else
							{
								ignoreCreditMemo = false;

								// For type 4 the due date is the as-at date itself, a difference
								// of 0 that GetDueDateIndex places in the current column; other
								// types are due NetDay days after their own date.
								if (previous.CusTrDt_nTranType == 4)
								{
									dueDate = dateInvoiceDueDate(0, opts.ReportDate.AsAtDate);
								}
								else
								{
									dueDate = dateInvoiceDueDate(previousTrans.NetDay, previousTrans.CusTrDt_dtDate);
								}

								//Save the current information.  This only holds the invoice (and other aggregated
								//information) -- the payments will be used directly to calculate the outstanding amount.
								trans = previous.Clone() as VCTranRptData;
								hasData = true;
								if (multiCurr && !opts.ShowForeign)
								{
									outAmt = new Money(previous.AmtHm, moneyID);
								}
								else
								{
									outAmt = new Money(previous.Amount, moneyID);
								}
								// continue keeps the saved document open for the rows that follow;
								// only the future-dated branch above reaches the break below.
								continue;
							}
						}
						break;

					default:
						{
							// Rows that come before the first document also accumulate here, but
							// with hasData false they never produce a row.
							if (!ignoreCreditMemo)
							{
								if (multiCurr && !opts.ShowForeign)
								{
									outAmt += new Money(previous.AmtHm, moneyID);
								}
								else
								{
									outAmt += new Money(previous.Amount, moneyID);
								}
							}                            
						}
						break;
				}
			}

			// The loop only emits a document when the next one begins, so the last open document
			// is emitted here.
			if (outAmt.Amount != 0)
			{
				if (hasData)
				{
					if (!rowBuilt)
					{
						if (m_isFirstDataLine)
						{
							m_isFirstDataLine = false;
						}
						rowBuilt = true;
					}
					list.Add(BuildVCDetRptData(opts, data, trans, dueDate, outAmt, false));
				}
			}

			
			//return the data
			return list;
		}
		#endregion

		#region Helper methods

        /// <summary>
        /// Selects vendors or customers for the as-at date with the user's sort and filter
        /// criteria, through the same detail factory that CreateRawData uses for transactions.
        /// </summary>
        protected override IBasicList GetVendCustRptDatas()
		{
			VCOverdueReportOptions option = (OptionsModel as VCOverdueReportOptions);
			VCOverdueRptDetFactory factory = (option.VCDiff.VendCustRptDetFactory as VCOverdueRptDetFactory);
			return factory.SelectVendCust(option.ReportDate.AsAtDate, option.ReportSortFilter.GetSortCriteria(), option.ReportSortFilter.GetFilterCriteria());
		}


		/// <summary>
		/// Turns one open document into a report record. Identity and TotalDue come from the
		/// vendor/customer record, type and date come from the saved document, and the outstanding
		/// amount goes into TotalAmt plus exactly one aging column.
		/// </summary>
		private VCAgedOverdueDetRptRecord BuildVCDetRptData(VCOverdueReportOptions opts,
															VendCustRptData data,
															VCTranRptData trans,
															DateTime? dueDate,
															Money outAmt,
															bool isPaymentForDeposit)
		{
			VCAgedOverdueDetRptRecord retVal = new VCAgedOverdueDetRptRecord(opts.ShowForeign);
			retVal.VCId = data.ID;
			retVal.VCName = data.Name;
			retVal.DepartmentId = data.DepartmentID;
			retVal.OrdId = trans.OrdId;

			//total balance due
			retVal.TotalDue = data.TotalDue;

			//source
			String source = trans.CusTr_sSource;
			retVal.Source = source;

			//trans type
			String transType = this.GetTransTypeString(opts, trans, trans.CusTr_nTranType);
			retVal.TransTypeStr = transType;
			retVal.TransType = (VYDTYPE)trans.CusTr_nTranType;

			//trans date
			retVal.TransDate = trans.CusTr_dtDate;

			//due date
			if (trans.CusTr_nTranType != 4)
			{
				retVal.DueDate = dueDate;
			}

			//currency info
			CurrencyInfo homeCurrency = Currencies.Instance.GetHomeCurrency();
			int homeID = homeCurrency.ID;
			retVal.CurrencyID = (opts.ShowForeign ? data.CurrencyId : homeID);
			bool isOverdue = false;

			//calc the index and write out the aging
			int colID = GetDueDateIndex(dueDate, opts.ReportDate.AsAtDate, opts.VCDiff.AgePeriods);
			if (colID > 1)
			{
				colID += 1;
				isOverdue = true;
			}


			double amount = 0;
			amount = outAmt.Amount;

			switch (colID)
			{
				case 1:
					retVal.CurrentAmt = amount;
					break;
				case 3:
					retVal.Age1Amt = amount;
					break;
				case 4:
					retVal.Age2Amt = amount;
					break;
				case 5:
					retVal.Age3Amt = amount;
					break;
			}

			retVal.TotalAmt = amount;

			if (isOverdue)
			{
				retVal.TotalOverdueAmt = amount;
			}
			return retVal;

		}

		/// <summary>
		/// Gets the transaction type from the VC trans type
		/// </summary>
		private string GetTransTypeString(VCOverdueReportOptions opts, VCTranRptData trans, int transType)
		{
            // Types other than 0 and 4 return an empty string. For type 4, a positive OrdId
            // selects the prepaid resource text, and any other value selects the diff's
            // prepayment/deposit text.
            string transTypeStr = "";
            switch (transType)
            {
                case 0:
                    transTypeStr = opts.VCDiff.InvoiceType;
                    break;

                case 4:
                    {
                        if (trans.OrdId > 0)
                        {
                            transTypeStr = SimplyLanguage.Instance.GetString("Vencenag", opts.VCDiff.VCAgedOverduePrepaidResId);
                        }
                        else
                        {
                            transTypeStr = opts.VCDiff.PrepaymentDeposit;
                        }
                    }
                    break;
            }
            return transTypeStr;
		}

		/// <summary>
		/// For a given due date this determines which (future) aging period the date falls in.
		/// 
		/// Note, this calculates "1" days over due if the due date is the date of the start of the period.  This
		/// historically came from the VFP code where we used the julian day, and took a integer division.  If we find
		/// this is now a problem we will need to more closely duplicate the julian code.
		/// 
		/// Result will either be 1 (current) or 2 - 4 for the aging buckets.
		/// </summary>
		private int GetDueDateIndex(DateTime? dueDate, DateTime? startDate, int[] AgePeriods)
		{
			int diffValue;
			int returnValue = 1;
            TimeSpan diff;
			
            
            
			// diffValue counts days past due and is negative when the due date is after the start
			// date, so both a future due date and the same day fall below 1 and count as current;
			// diff.Days drops any partial day.
			if (SimplyBaseDate.IsGreaterThan(dueDate, startDate))
			{
                diff = dueDate.Value - startDate.Value;
				diffValue = -diff.Days;
			}
			else
			{
                diff = startDate.Value - dueDate.Value;
				diffValue = diff.Days;
			}

			if (diffValue < 1)
			{
				returnValue = 1;
			}
			else if (diffValue <= AgePeriods[0])
			{
				returnValue = 2;
			}
			else if (diffValue <= AgePeriods[1])
			{
				returnValue = 3;
			}
			else
			{
				returnValue = 4;
			}

			return returnValue;
		}

		/// <summary>
		/// Determines the date the invoice becomes overdue.  If the due date is 0 (or less), returns invoice date.
		/// </summary>
		private DateTime? dateInvoiceDueDate(short nNetDay, DateTime? dateInv)
		{
			// dateInv must have a value when nNetDay is positive, because .Value is read; for
			// example, 30 net days puts the due date 30 days after the document date.
			if (nNetDay > 0)
			{
				return dateInv.Value.AddDays(nNetDay);
			}
			else
			{
				return dateInv;
			}
		}
		#endregion
		#endregion
	}

    /// <summary>
    /// Supplies the customer detailed overdue report's export file name, title and report ID; the
    /// two vendor classes below do the same with their own resource keys, title properties and IDs.
    /// </summary>
    public class CustomerOverDueDetReportInfo : VCOverDueReportInfoDetail
    {
        public CustomerOverDueDetReportInfo(VCOverdueReportOptions option)
            : base(option)
        {
        }

        public override string ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Expfiles", "CUSTDETOV_FILE");
            }
        }
        public override string ReportTitle
        {
            get
            {
                return TerminologyBridge.Create().CustAgedDetOverReportTitle;
            }
        }

        public override int CreateReportID()
        {
            return 325;
        }
    }
    public class VendorOverDueSumReportInfo : VCOverDueReportInfoSummary
    {
        public VendorOverDueSumReportInfo(VCOverdueReportOptions option)
            : base(option)
        {
        }

        public override string ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Expfiles", "VENDSUMOV_FILE");
            }
        }
        public override string ReportTitle
        {
            get
            {
                return TerminologyBridge.Create().VendAgedSumOverReportTitle;
            }
        }
        public override int CreateReportID()
        {
            return 249;
        }
    }
    public class VendorOverDueDetReportInfo : VCOverDueReportInfoDetail
    {
        public VendorOverDueDetReportInfo(VCOverdueReportOptions option)
            : base(option)
        {
        }

        public override string ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Expfiles", "VENDDETOV_FILE");
            }
        }
        public override string ReportTitle
        {
            get
            {
                return TerminologyBridge.Create().VendAgedDetOverReportTitle;
            }
        }
        public override int CreateReportID()
        {
            return 324;
        }
    }
}
