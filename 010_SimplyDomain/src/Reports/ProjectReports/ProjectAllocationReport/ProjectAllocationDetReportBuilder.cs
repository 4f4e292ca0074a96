using System;
using System.Collections;
using System.Collections.Generic;

using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectAllocationReport
{
	/// <summary>
	/// Handles Creation of the Project Allocation Detail Report 
	/// </summary>
	public class ProjectAllocationDetReportBuilder : ProjectIncomeDetReportBuilderBase
	{
        /// <summary>
        /// Retrieves the group index for the account header/footer
        /// </summary>
        protected override int AccountHeaderGroupIndex
        {
            // Account rows form group 1, right after the project group 0.
            get { return 1; }
        }

		/// <summary>
		/// Create the descriptor for the report
		/// </summary>
		/// <returns>the descriptor with the report groupings</returns>
        protected override DataViewerDescriptor CreateDescriptor()
		{
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            
            //create the groupings for the report
            descriptor.Groupings = CreateGroups();

			return descriptor;
		}

        /// <summary>
        /// Create the appropriate viewer
        /// </summary>
        /// <param name="data">the raw data</param>
        /// <param name="descriptor">the descriptor</param>
        /// <returns>the viewer to handle displaying the report</returns>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            ReportDataViewer viewer = new ProjectAllocationDetReportViewer(data, descriptor);
            return viewer;
        }

		/// <summary>
		/// Build the Account Lines
		/// </summary>
		/// <param name="projectData">the project this report is for</param>
		/// <returns>the account lines</returns>
        protected override IList BuildAccountLines(ProjectStartBalanceData projectData)
		{
			//get the balance forward lines
			string balForwardText = SimplyLanguage.Instance.GetString("Projrep", "PRJRBALFORWARD");
			// Holds Report Line
            List<ProjectIncomeRptLineBase> allRptLines = new List<ProjectIncomeRptLineBase>();

            ProjectDetAmountList transDetails = BuildAccountLinesHelper(projectData.ProjectId);

			int currAcctNum = 0;
            foreach (ProjectDetAmount det in transDetails)
			{
				//updating the Progressing before generating each lines
				UpdateProgress(ProjectIndex * Constants.ONE_THOUSAND / this.RecCount + 
					currAcctNum * Constants.ONE_THOUSAND / this.RecCount / transDetails.Count);

				//check if departments not supprted, reassign them
				if (Options.ShowDepartments)
				{
					// With departments shown, any department outside the selection is folded into
					// int.MaxValue, shown as "other departments"; zero stays "not assigned".
					if (det.DeptID != 0 && !Options.SelectDepts.SelectedItemIdList.Contains(det.DeptID))
    					det.DeptID = int.MaxValue;
				}
				else
					det.DeptID = 0; //no department

                // det.Comment becomes the line description.
                ProjectAllocationDetRptLine rptLine = ConstructProjectAllocationDetRptLine(projectData, det.ID, det.AcctNum,
					det.DeptID, det.JournalDate, det.Comment, det.Source, det.JournalID, det.Module, det.Type, 
                    det.PaymentClass, det.RecID,
					det.Total, det.CurrId);

				allRptLines.Add(rptLine);

				//make sure we want balance forward lines for this report
				if (Options.BalanceForward)
				{
					//we need to add a balance forward line at the end of every acct
                    ProjectAllocationDetRptLine balLine = ConstructProjectAllocationDetRptLine(projectData, det.ID, det.AcctNum,
						-1, null, balForwardText, string.Empty, 0, 0, 0, 0, 0, 0, 0);

					balLine.BalanceForwardIndex = -1;
					allRptLines.Add(balLine);
				}

				currAcctNum++;
			}

			return allRptLines;
		}
        /// <summary>
        /// Build the balance forward lines
        /// </summary>
        /// <param name="projectData">the project</param>
        /// <returns>the array of detail lines</returns>
        protected override IList BuildBalanceForwardLines(ProjectStartBalanceData projectData)
        {
            //initialize the year util
            ReportYearUtil yearUtil = new ReportYearUtil(Options.DateRange.StartDate, Options.DateRange.EndDate);
            //set project id
            int projectID = projectData.ProjectId;

            ProjectSumAmountList tempSumAmounts = new ProjectSumAmountList();
            // Pass 0 loads the stored balance forward; pass 1 adds activity from the base date to
            // the day before the range starts. Both are merged per account ID, so an account in
            // both passes gets one summed line.
            for (int j = 0; j < 2; ++j)
            {
                ProjectSumAmountList sumAmounts = new ProjectSumAmountList();
                if (j == 0)
                {
                    sumAmounts.LoadAcctBalanceForward(StartYearIndex, projectID, SelectedAcctNumList);
                }
                else
                {
                    // StartDate.Value throws if the range has no start date.
                    sumAmounts.LoadAcct(StartYearIndex, projectID, SimplyBaseDate.NEWBDATE,
                        yearUtil.StartDate.Value.AddDays(-1), SelectedAcctNumList);
                }

                foreach (ProjectSumAmount amount in sumAmounts)
                {
                    bool found = false;
                    for (int i = 0; i < tempSumAmounts.Count; ++i)
                    {
                        if (amount.ID == tempSumAmounts[i].ID)
                        {
                            found = true;
                            tempSumAmounts[i].Total = tempSumAmounts[i].Total + amount.Total;
                        }
                    }

                    if (!found)
                        tempSumAmounts.Add(amount);
                }
            }

            //Holds Report Line List 
            List<ProjectIncomeRptLineBase> reportLines = new List<ProjectIncomeRptLineBase>();
            string balForwardText = SimplyLanguage.Instance.GetString("Projrep", "PRJRBALFORWARD");
            
            //loop through all the balance forward segments
            foreach (ProjectSumAmount sumAmount in tempSumAmounts)
            {
                //Constructs Project Allocation Detail Report Line
                ProjectAllocationDetRptLine balanceLine = 
                    ConstructProjectAllocationDetRptLine(projectData, sumAmount.ID, sumAmount.AcctNum, -1, null, balForwardText, 
                        string.Empty, 0, 0, 0, 0, 0, sumAmount.Total, 0);

                //set the balance forward index
                balanceLine.BalanceForwardIndex = -2;
                reportLines.Add(balanceLine);
            }

            return reportLines;
        }

        /// <summary>
        /// Build the change to balance forward lines
        /// </summary>
        /// <param name="projectData">the project</param>
        /// <returns>the change to balance forward lines</returns>
        protected override IList BuildChangeToBalanceForwardLines(ProjectStartBalanceData projectData)
        {
            // This report has no change-to-balance-forward lines; null means none.
            return null;
        }

		/// <summary>
		/// Create the groupings for the report
		/// </summary>
		/// <returns>the newly created groupings</returns>
        private List<DataGrouping> CreateGroups()
        {
            //new groups list
            List<DataGrouping> groupList = new List<DataGrouping>();

            //PROJECT HEADER

            //project group
            TabularReportGrouping group = new TabularReportGrouping("ProjectName", "ProjectName", 0);

            //set the style (header uses same style as column headings)
            group.Style = Options.CreateTextualStyle(RowType.DetailRow);
            //repeat on every page
            group.RepeatHorizontal = true;

            //summary totals
            List<ColSummary> cols = new List<ColSummary>();

            //add sum column
            cols.Add(new SumSummary(AmountColumn.ID, AmountColumn));

            //set summary parameters
            string summaryTotal = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_TOTALLABEL");
            // The project total sums the Amount column and has a double rule below it.
            ReportSummary summary = new ReportSummaryProperty(summaryTotal, cols, "ProjectName");
            //add double line after totals
            summary.DoubleLineAfter = true;
            //inline
            summary.SummaryTextStyle = Options.CreateTextualStyle(RowType.DetailRow);

            //add total
            group.AddSummary(summary);

            //add group to list
            groupList.Add(group);

            //PROJECT ACCOUNT HEADER

            //group with acct num/acct name columns
            group = new TabularReportGrouping("AccountNum",
                CompOther.Instance.AcctInRpt ? "AccountNumStr" : "AccountName", 10);

            group.ReportSpacing = ReportSpacing.AfterSummary;

            //set the style (header uses same style as column headings)
            group.Style = Options.CreateTextualStyle(RowType.DetailRow);

            //group columns with the account number and name
            group.GroupColumns = new List<TableColumn>();
            if (CompOther.Instance.AcctInRpt)
            {
                int numWidth = ConvertAvgCharsToPoints(ReportColumns.AcctNumWidth, group.Style);
                group.GroupColumns.Add(new TextColumn(-1, string.Empty, "AccountNumStr", numWidth));
            }
            int nameWidth = ConvertAvgCharsToPoints(ReportColumns.AcctNameWidth, group.Style);
            group.GroupColumns.Add(new TextColumn(-1, string.Empty, "AccountName", nameWidth));

            //repeat on every page
            group.RepeatHorizontal = true;

            //summary totals
            summary = new ReportSummary(string.Empty, cols);
            //suppress for single
            summary.SuppressForSingleItem = true;
            
            //add total
            group.AddSummary(summary);

            //add group to list
            groupList.Add(group);

            //DEPARTMENT subgroup
            if (Options.ShowDepartments)
            {
                //group with DeptID/DeptName columns
                group = new TabularReportGrouping("DeptID", "DeptName", 15);

                group.ReportSpacing = ReportSpacing.AfterSummary;

                //set the style (header uses same style as column headings)
                group.Style = Options.CreateTextualStyle(RowType.DetailRow);
                //repeat on every page
                group.RepeatHorizontal = true;

                //summary totals
                summary = new ReportSummary(string.Empty, cols);
                //suppress for single
                summary.SuppressForSingleItem = true;
                
                //add total
                group.AddSummary(summary);

                //add group to list
                groupList.Add(group);
            }

            return groupList;
        }

        /// <summary>
        /// Constructs Project Allocation Detail Report Line
        /// </summary>
        /// <param name="projectData">Project data to print in report</param>
        /// <param name="acctID">Account ID for the line</param>
        /// <param name="acctNum">Account number for the line</param>
        /// <param name="deptID">Department</param>
        /// <param name="date">Journal Date</param>
        /// <param name="description">Description</param>
        /// <param name="source">Reference Number</param>
        /// <param name="journalID">JournalID</param>
        /// <param name="module">Module for drilldown</param>
        /// <param name="type">type for drilldown</param>
        /// <param name="paymentClass">Payment Class for drilldown</param>
        /// <param name="recordID">Record ID for drilldown</param>
        /// <param name="amount">Amount</param>
        /// <param name="currId">Currency ID</param>
        /// <returns>the report line</returns>
        private ProjectAllocationDetRptLine ConstructProjectAllocationDetRptLine(ProjectStartBalanceData projectData, int acctID, int acctNum,
            int deptID, DateTime? date, string description, string source, int journalID, short module,
                short type,short paymentClass, int recordID, double amount, int currId)
        {
            ProjectAllocationDetRptLine retLine = new ProjectAllocationDetRptLine();
            retLine.ProjectID = projectData.ProjectId;

            // The project name follows the user interface language: Name for English, NameF
            // otherwise.
            if (SimplyLanguage.Instance.UseEnglish())
            {
                retLine.ProjectName = projectData.Name;
            }
            else
            {
                retLine.ProjectName = projectData.NameF;
            }

            //set account lines infornmation

            retLine.AccountID = acctID;
            retLine.AccountNum = acctNum;
            string acctName;
            int acctNdx = 0;
            acctName = string.Empty;
            // Account ID 0 leaves the name blank and skips the lookup.
            if (acctID != 0)
            {
                AccountListRecMgr.Instance.FindNdxById(acctID, ref acctNdx);
                AccountListRecMgr.Instance.GetNameByNdx(acctNdx, ref acctName);
            }
            retLine.AccountName = acctName;

            //add department info if departments are shown
            if (Options.ShowDepartments)
            {
                retLine.DeptID = deptID;
                // Department -1 marks balance forward lines and shows no name; 0 and int.MaxValue
                // map to the "not assigned" and "other" labels.
                if (deptID == -1)
                {
                    retLine.DeptName = string.Empty;
                }
                else if (deptID == 0)
                {
                    retLine.DeptName = SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");
                }
                else if (deptID == int.MaxValue)
                {
                    retLine.DeptName = SimplyLanguage.Instance.GetString("Balance", "BALOTHERDEPT");
                }
                else
                {
                    retLine.DeptName = GetDepartmentNameByID(deptID, CompOther.Instance.AcctInRpt);
                }
            }

            retLine.Date = date;
            retLine.Description = description;
            retLine.Source = source;
            retLine.JournalID = journalID;
            retLine.Module = module;
            retLine.Type = type;
            retLine.PaymentClass = paymentClass;
            retLine.RecordID = recordID;
            retLine.Amount = amount;
            retLine.CurrId = currId;
            return retLine;
        }
	}

    /// <summary>
    /// Handles display of the Project Allocation Detail Report
    /// </summary>
    public class ProjectAllocationDetReportViewer : ProjectIncomeReportViewerBase
    {
        #region members
        /// <summary>
        /// cumulative amount so far
        /// </summary>
        private double m_cumulative;

        /// <summary>
        /// Project ID
        /// </summary>
        private int m_projID;

        #endregion

        #region public methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rawData">the raw data</param>
        /// <param name="descriptor">the data descriptor</param>
        public ProjectAllocationDetReportViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }

        /// <summary>
        /// Adds detail row information for the specified data index
        /// </summary>
        /// <param name="rawDataIdx">the raw data index</param>
        protected override void AddDetailRowInfo(int rawDataIdx)
        {
            //check if project has changed
            ProjectAllocationDetRptLine data = RawData.GetData(rawDataIdx) as ProjectAllocationDetRptLine;
            if (data != null)
            {
                // The running total restarts whenever the project ID changes, so rows must arrive
                // grouped by project. Balance forward rows count too, so the opening balance
                // starts the cumulative total.
                if (rawDataIdx == 0 || m_projID != data.ProjectID)
                {
                    //set running total and project id
                    m_cumulative = data.Amount;
                    m_projID = data.ProjectID;
                }
                else
                {
                    m_cumulative += data.Amount;
                }
                data.Cumulative = m_cumulative;
            }

            //only display detail data for non-balance forward transactions
            if (data.BalanceForwardIndex != -2 &&
                data.BalanceForwardIndex != -1)
            {
                base.AddDetailRowInfo(rawDataIdx);
            }
        }

        /// <summary>
        /// Add the group header row for the index
        /// </summary>
        /// <param name="idx">the item index</param>
        /// <param name="groupIdx">group that is being refreshed</param>
        protected override void AddGroupHeaderRowInfo(int idx, int groupIdx)
        {
            //check if this is a balance forward line
            ProjectAllocationDetRptLine line = RawData.GetData(idx) as ProjectAllocationDetRptLine;
            bool balFwd = (line.BalanceForwardIndex == -2 ||
                line.BalanceForwardIndex == -1);

            //if no group suppression, or if we're at the right level, add group header
            if (balFwd && groupIdx == 2)
            {
                //no account footers, don't display anything, exit now
                return;
            }

            base.AddGroupHeaderRowInfo(idx, groupIdx);

            //manually add detail transactions after balance forward "totals" header
            if (balFwd && groupIdx == 1)
            {
                // The opening balance is printed right after its account header, so it reads as
                // the first figure of that account.
                base.AddDetailRowInfo(idx);
            }
        }

        /// <summary>
        /// Add summary row information
        /// </summary>
        /// <param name="groupIdx">group index that we're working on</param>
        /// <param name="startDataId">starting data id of the group</param>
        /// <param name="count">number of items in the group</param>
        /// <param name="groupStartRowID">starting row id of the group</param>
        /// <param name="subItems">number of sub items</param>
        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {            
            //make sure we're not on a balance forward total
            ProjectAllocationDetRptLine line = RawData.GetData(startDataId) as ProjectAllocationDetRptLine;
            bool balFwd = (line.BalanceForwardIndex == -2 ||
                line.BalanceForwardIndex == -1);

            if (balFwd)
            {
                //don't display summary for balance forward income account footers (last level)
                if (groupIdx == 2)
                {
                    return;
                }
                else if (groupIdx == 1)
                {
                    //adjust the start row as we skip the details of the balance forward totals
                    groupStartRowID -= 2;
                }
            }

            //add blank rows at the bottom
            if(groupIdx == 0)
                AddBlankRows(1);

            //display summary info
            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
        }

        #endregion
    }

    /// <summary>
    /// Line for project income detail report
    /// </summary>
    [Serializable]
    public class ProjectAllocationDetRptLine : ProjectIncomeDetRptLineBase
    {
    }
}
