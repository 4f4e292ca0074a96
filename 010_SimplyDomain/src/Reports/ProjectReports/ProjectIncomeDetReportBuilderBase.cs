using System;
using System.Collections;
using System.Collections.Generic;

using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Reports.JourEntriesReports;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.ProjectReports
{
	/// <summary>
	/// Base class for both ProjectAllocation and ProjectUnallocation Detail reports
	/// </summary>
	public abstract class ProjectIncomeDetReportBuilderBase : ProjectIncomeReportBuilder
	{
		#region protected members

        private DoubleColumn m_amountCol;

		/// <summary>
		/// Retrieves the group index for the account header/footer
		/// </summary>
		protected abstract int AccountHeaderGroupIndex { get; }

		/// <summary>
		/// Column that will display the paid/unapplied amount in the detail
		/// </summary>
		protected DoubleColumn AmountColumn
		{
			get { return m_amountCol; }
			set { m_amountCol = value; }
		}

		/// <summary>
		/// Indents the transaction detail lines 20 points from their respective account group
		/// </summary>
		protected override int DetailIndent
		{
			get { return 20; }
		}

		/// <summary>
		/// Create the Raw Data object
		/// </summary>
		/// <returns>The newly created data object</returns>
		protected override RawData CreateRawData()
		{
			IBasicList lines = GetReportData();

			// The lines are handed to the viewer as a plain IList, so GetReportData must return an
			// object that also implements IList.
			ListData data = new ListData(lines);

			// Rows sort first by BalanceForwardIndex, so lines marked -2 (opening balance) come
			// before -1 (per-transaction balance forward) and before ordinary lines, which keep
			// the default index; date and then journal ID order the rest.
			data.Sort.Add(new DataSort(new PropertySort("BalanceForwardIndex")));
			data.Sort.Add(new DataSort(new PropertySort("Date")));
			data.Sort.Add(new DataSort(new PropertySort("JournalID")));

			return data;
		}

		/// <summary>
		/// Create the specific column depending on the column ID
		/// </summary>
		/// <param name="col">the current column</param>
		/// <returns>the newly created column</returns>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			TableColumn tableCol = null;

			switch (col.ID)
			{
				case ProjectIncomeDetReportColumns.Date:
					tableCol = ConvertToDateColumn(col, "Date");
					break;
				case ProjectIncomeDetReportColumns.Description:
					tableCol = ConvertToTextColumn(col, "Description");
					break;
				case ProjectIncomeDetReportColumns.ReferenceNumber:
					tableCol = ConvertToTextColumn(col, "Source");
					break;
				case ProjectIncomeDetReportColumns.JournalNumber:
					tableCol = ConvertToTextColumn(col, "JournalNum");
					(tableCol as TextColumn).DataValue = new ColumnPropertyValue("JournalNum", "JournalID");
					break;
				case ProjectIncomeDetReportColumns.Amount:
					// The Amount column is also stored so that CreateGroups can build its sum
					// summaries from it; if the column layout has no Amount column, AmountColumn
					// stays null.
					tableCol = m_amountCol = ConvertToDoubleColumn(col, "Amount");
					break;
				case ProjectIncomeDetReportColumns.Cumulative:
					tableCol = ConvertToDoubleColumn(col, "Cumulative");
					break;
			}
			return tableCol;
		}

		/// <summary>
		/// Return the drill down for the row and column
		/// </summary>
		/// <param name="e">event args containing row, column, and group info</param>
		/// <returns>the drilldown info</returns>
		protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
		{
			if (e.Row != -1 && e.Data != null)
			{
                // The as-cast gives null for rows of another line type, and every branch below
                // dereferences it without checking.
                ProjectIncomeDetRptLineBase line = e.Data as ProjectIncomeDetRptLineBase;

				//Project Header
				if (e.Group == 0)
				{
					return new DrillDownToProject(line.ProjectID);
				}
				//Account Header
				else if (e.Group == AccountHeaderGroupIndex)
				{
					// Drill-Down to GL Report Filter by Account ID
                    return new DrillDownToGLReport(line.AccountID, Options.DateRange.StartDate, Options.DateRange.EndDate);
				}
				//Transaction
				else if (e.Group == -1)
				{
                    //if not balance forward
                    if (!((line.Description == SimplyLanguage.Instance.GetString("Projrep", "PRJRBALFORWARD")) ||
                        (line.Description == SimplyLanguage.Instance.GetString("Misc", "MISCFBALADJ"))))
                    {
                        JOURNALTYPES jeType = (JOURNALTYPES)ReportJourEntryUtil.StripJETypeFlags(line.Type);
                        // The fiscal year number comes from the company; the employee drill-down
                        // treats 1000 as the current year.
                        int FY = Company.Instance.GetFiscalYearFromDate(line.Date);
                        //For VC and EM, select the record ID
                        if (e.Column == ProjectIncomeDetReportColumns.Date || e.Column == ProjectIncomeDetReportColumns.Description)
                        {
                            //get aged detail drill-down
                            DrillDownInfo ddi = ModuleDrillDown.Create((MODULES)line.Module).GetAgedDetailReportDrillDown();
                            if (ddi != null)
                            {
                                ddi.DrillToID = line.RecordID;
                                ddi.ColumnIDs.Add(ProjectIncomeDetReportColumns.Date);
                                ddi.ColumnIDs.Add(ProjectIncomeDetReportColumns.Description);
                                DrillDownVCDetail vcDetail = ddi as DrillDownVCDetail;
                                if (vcDetail != null)
                                {
                                    vcDetail.AsAtDate = line.Date;
                                }
                                DrillDownEmployeeAgedDetail empDetail = ddi as DrillDownEmployeeAgedDetail;
                                if (empDetail != null)
                                {
                                    empDetail.IsCurrentYear = FY == 1000;
                                }
                                return ddi;
                            }
                        }
                        else if (e.Column == ProjectIncomeDetReportColumns.ReferenceNumber)
                        {
                            int payType;
                            //detect Paid Bill:
                            if (jeType == JOURNALTYPES.Invalid && line.PaymentClass == (int)PAYMENT_CLASSES.VendorCheck)
                            {
                                // Need to patch the AP Payment Type here, since we have no straightforward
                                // way to request Client to do the mapping between Payment Class and
                                // Payment Type, so we'll do it here by passing the ept to the client
                                jeType = JOURNALTYPES.APCharge;
                                payType = (int)APReportType.PaidBill;
                            }
                            //detect AR Payment:
                            else if (jeType == JOURNALTYPES.Invalid && line.PaymentClass == (int)PAYMENT_CLASSES.CustomerCheck)
                            {
                                // Leverage breakdown of AR Payment by payment class
                                jeType = JOURNALTYPES.ARCharge;
                                payType = (int)ARReportType.ARPayment;
                            }
                            //don't yet support drilldown to sale reports
                            else if (line.Module == (int)MODULES.CEN || line.Module == (int)MODULES.INVENT)
                            {
                                return null;
                            }
                            else
                            {
                                payType = -1;
                            }

                            DrillDownInfo InfoDrill = new DrillDownToJournal((MODULES)line.Module, jeType, line.RecordID, line.Date, line.JournalID, line.Source, 0, payType);
                            if (InfoDrill != null)
                            {
                                InfoDrill.ColumnIDs.Add(ProjectIncomeDetReportColumns.ReferenceNumber);
                            }
                            return InfoDrill;
                        }
                        else
                        {
                            // Any other column opens the journal entries report limited to this
                            // one journal, in foreign currency when the line's currency is not the
                            // home currency.
                            return new DrillDownToJourEntriesReports((MODULES)line.Module, jeType, line.JournalID, line.JournalID, FY)
                            {
                                ShowForeign = line.CurrId != CompOther.Instance.HomeCurrencyID
                            };
                        }
                    }
				}
			}
			// Header and footer rows, clicks outside a row and balance forward lines all fall back
			// to the base drill-down.
			return base.GetDrillDownInfoForArgs(e);
		}

		/// <summary>
		/// Build the Unallocated Account Lines
		/// </summary>
		/// <param name="projectID">the project ID</param>
		/// <returns>the account lines</returns>
		protected ProjectDetAmountList BuildAccountLinesHelper(int projectID)
		{
			//build the project start and end dates
			DateTime? start = Options.DateRange.StartDate;
			DateTime? end = Options.DateRange.EndDate;
			//initialize the year util
			ReportYearUtil yearUtil = new ReportYearUtil(start, end);

			//check if we need to check multiple years (should only have 1 or 2)
			bool bContinue = (yearUtil.NumYears > 0);
			ProjectDetAmountList transDetails = new ProjectDetAmountList();

			//loop through the years (max 2 years)
			while (bContinue)
			{
				//retrieve all transactions for the year and start/end dates
                ProjectDetAmountList lYearDetails = new ProjectDetAmountList();

				// The literals 32, 64 and 1 are passed through unchanged to LoadDept.
				lYearDetails.LoadDept(yearUtil.CurrentYear, projectID, yearUtil.StartDate, yearUtil.EndDate, SelectedAcctNumList,
					Options.ShowCorrections, 32, 64,
                    1, (Options).ReportSortFilter.GetFilterCriteria());

				//loop through each allocation
                foreach (ProjectDetAmount det in lYearDetails)
				{
					//add it to our list
					transDetails.Add(det);
				}

				bContinue = yearUtil.ProceedToNextYear();
			}
			return transDetails;
		}

		#endregion
	}

    /// <summary>
    /// Line for project income detail report
    /// </summary>
    [Serializable]
    public abstract class ProjectIncomeDetRptLineBase : ProjectIncomeRptLineBase
    {
        #region Fields

        private DateTime? m_date;
        private string m_description;
        private string m_source;
        private int m_journalID;
        private short m_module;
        private short m_type;
        private short m_paymentClass;
        private int m_recordID;
        private double m_amount;
        private double m_cumulative;
        private int m_currId;

        #endregion

        #region Properties

        /// <summary>
        /// Date
        /// </summary>
        public DateTime? Date
        {
            get { return m_date; }
            set { m_date = value; }
        }
        /// <summary>
        /// Decription
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }
        /// <summary>
        /// Reference Number
        /// </summary>
        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
        }
        /// <summary>
        /// Journal ID
        /// </summary>
        public int JournalID
        {
            get { return m_journalID; }
            set { m_journalID = value; }
        }
        /// <summary>
        /// Journal Number
        /// </summary>
        public string JournalNum
        {
            get
            {
                // A journal ID of zero or less, as on balance forward lines, shows a blank journal
                // number instead of a formatted one.
                if (JournalID <= 0)
                {
                    return string.Empty;
                }
                return ReportJourEntryUtil.GetJourNumDisplayString(JournalID, Module, Type);
            }
        }

        /// <summary>
        /// Module
        /// </summary>            
        public short Module
        {
            get { return m_module; }
            set { m_module = value; }
        }

        /// <summary>
        /// type
        /// </summary>  
        public short Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// PaymentClass
        /// </summary>  
        public short PaymentClass
        {
            get { return m_paymentClass; }
            set { m_paymentClass = value; }
        }

        /// <summary>
        /// RecordID
        /// </summary>  
        public int RecordID
        {
            get { return m_recordID; }
            set { m_recordID = value; }
        }

        /// <summary>
        /// Amount
        /// </summary>
        public double Amount
        {
            get { return m_amount; }
            set { m_amount = value; }
        }

        /// <summary>
        /// Cumulative
        /// </summary>
        public double Cumulative
        {
            get { return m_cumulative; }
            set { m_cumulative = value; }
        }

        /// <summary>
        /// Gets a value indicating the currncy id of the project.
        /// </summary>
        public int CurrId
        {
            get { return m_currId; }
            set { m_currId = value; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// returns the specified value
        /// </summary>
        /// <param name="property">the name of the property</param>
        /// <returns></returns>
        public override object GetPropertyValue(string property)
        {
            // These names must match the strings used by the sort and column definitions, or those
            // lookups fall to the base class.
            switch (property)
            {
                case "Date":
                    return Date;
                case "Description":
                    return Description;
                case "Source":
                    return Source;
                case "JournalID":
                    return JournalID;
                case "JournalNum":
                    return JournalNum;
                case "Module":
                    return Module;
                case "Type":
                    return Type;
                case "PaymentClass":
                    return PaymentClass;
                case "RecordID":
                    return RecordID;
                case "Amount":
                    return Amount;
                case "Cumulative":
                    return Cumulative;
                default:
                    return base.GetPropertyValue(property);
            }
        }

        #endregion
    }

    /// <summary>One transaction line of the project income detail report.</summary>
    [Serializable]
    public class ProjectIncomeDetRptLine : ProjectIncomeDetRptLineBase
    {
        private int m_revExpGroup;

        /// <summary>Which of the revenue or expense groups the line's account falls in; the running total restarts with each.</summary>
        public int RevExpGroup
        {
            get { return m_revExpGroup; }
            set { m_revExpGroup = value; }
        }

        public override object GetPropertyValue(string property)
        {
            if (property == "RevExpGroup")
                return RevExpGroup;
            return base.GetPropertyValue(property);
        }
    }
}
