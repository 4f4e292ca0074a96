/*
 * Builds the rows of a financial statement report: one line per general-ledger account in the
 * selected account classes, each holding NumOfBalances balance slots, and, when departments are
 * requested, department sub-lines under each account. Initialize loads the accounts and creates
 * the lines with zeroed balances, then attaches department lines. BuildOneSetOfBalancesHelper
 * fills the slot at the options' CurrentBalanceIndex, either from stored current balances or from
 * start balances plus journal entry totals. BuildCommonBalances then derives current earnings,
 * subtotals and totals, computes the not-assigned department amounts, collapses or removes lines
 * and rounds. Every step reads and rewrites the shared ReportDataLines list in order, so the
 * sequence of calls matters.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using System;
	using System.Collections.Generic;
	using Sage.Simply.Common;
    using Simply.Domain.Utility;
    using Sage.Simply.Common.Interfaces;
	using Sage.Simply.Domain.DataTypes;    
	using Sage.Simply.Domain.Entities;
	using Sage.Simply.Domain.Entities.Reports;
	using Sage.Simply.Domain.Entities.Support;

 
	/// <summary>
	/// Subclasses can narrow the account classes through AccountGroups, swap the line types through
	/// the Create factory methods, and change where balances come from by overriding the Use/Build
	/// methods.
	/// </summary>
	public class FinancialStateDataBuilder
	{
        /// <summary>
        /// Bit values tested against AccountGroups; they decide which account class ranges are
        /// loaded and whether current earnings is calculated. Selecting all five gives
        /// 8+16+32+64+128 = 248.
        /// </summary>
        private const int AssetClassFlag = 8;
        private const int LiabilityClassFlag = 16;
        private const int EquityClassFlag = 32;
        private const int RevenueClassFlag = 64;
        private const int ExpenseClassFlag = 128;

		/// <summary>
		/// Stays null until BuildAccountData runs; BuildSingleSetOfBalances uses that null to
		/// detect a second call.
		/// </summary>
		private List<FinancialStateRptLine> m_reportDataLines;
        /// <summary>
        /// Source of all loaded data (accounts, departments, balances, journal totals); it is
        /// re-initialized with each new options object before anything is loaded.
        /// </summary>
        private FinancialStateDataBuilderUtil m_reportTypeUtil;
        private FinancialStateDataBuilderOptions m_dataBuilderOptions;
        /// <summary>
        /// Size of every Balances list and of each per-balance total array; lines keep the size
        /// they had when InitializeBalances created them.
        /// </summary>
        private int m_numOfBalances;
		/// <summary>
		/// Created only when ShowNotes is set; a line's AccountNotesIndex is the 1-based position
		/// of its note in this list.
		/// </summary>
		private List<FinancialStateAccountNote> m_accountNotes;
		/// <summary>
		/// Note indexes held back while subgroup accounts are suppressed; they are added to the
		/// name of the next "S" line and then cleared.
		/// </summary>
		private List<int> m_subgroupAcctNoteIndexes;
		/// <summary>
		/// Parallel to m_endAcctNums: entry k of both arrays bounds one account-number range,
		/// filled by GetStartEndAcctNums.
		/// </summary>
		private int[] m_startAcctNums;
        private int[] m_endAcctNums;
        /// <summary>
        /// May be null; every progress and abort check tolerates that.
        /// </summary>
        private IProgress m_progress;
        /// <summary>
        /// Bounds, on a 0–1000 scale, of the progress span given to the load step that is running;
        /// CalculateAndUpdateProgress maps item counts into it.
        /// </summary>
        private int m_startProgress;
        private int m_endProgress;

        // account group totals per balance.
        Dictionary<int, double[]> m_acctGroupTotals;

        #region constructor

        /// <summary>
        /// Only stores its arguments; no data exists until Initialize or BuildSingleSetOfBalances
        /// runs.
        /// </summary>
        public FinancialStateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
        {
            m_numOfBalances = numOfBalances;
            this.m_reportTypeUtil = reportTypeUtil;
            this.m_reportDataLines = null;
            this.m_dataBuilderOptions = null;
            this.m_accountNotes = null;
            this.m_subgroupAcctNoteIndexes = null;
        }

        #endregion       

        #region properties

        public List<FinancialStateRptLine> ReportDataLines
        {
            get { return this.m_reportDataLines; }
            
        }
        public List<FinancialStateAccountNote> AccountNotes
        {
            get { return this.m_accountNotes; }
        }
        #endregion

        #region public methods

        /// <summary>
        /// One-shot path for a report with a single balance set: load lines, fill the slot chosen
        /// by CurrentBalanceIndex, then run the shared post-processing. The second assertion fails
        /// on reuse because ReportDataLines is no longer null.
        /// </summary>
        public virtual void BuildSingleSetOfBalances(FinancialStateDataBuilderOptions dataBuilderOptions,
             IProgress progressManager)
        {
            SimplyAssert.IsTrue(dataBuilderOptions != null, "dataBuilderOptions cannot be null");
            SimplyAssert.IsTrue(this.ReportDataLines == null,
                "You should NOT call BuildSingleSetOfBalances method more than once!");

            this.Initialize(dataBuilderOptions, progressManager);
          
            this.BuildOneSetOfBalancesHelper();
            this.BuildCommonBalances();
        }

        /// <summary>
        /// The util must receive the options before BuildAccountData loads through it, and the
        /// account lines must exist before BuildDepartmentData, which finds each account's line by
        /// ID.
        /// </summary>
        public virtual void Initialize(FinancialStateDataBuilderOptions dataBuilderOptions,
            IProgress progressManager)
        {
            m_progress = progressManager;

            this.m_dataBuilderOptions = dataBuilderOptions;
            this.ReportTypeUtil.Initialize(dataBuilderOptions);

            this.BuildAccountData();

            if (dataBuilderOptions.BuildDepartment)
            {
                this.BuildDepartmentData();
            }
        }

        /// <summary>
        /// Fills another balance slot on the lines already built by Initialize; nothing is reloaded
        /// or reset, so the options' CurrentBalanceIndex must point at a slot not yet filled.
        /// </summary>
        public virtual void BuildOneSetOfBalances(FinancialStateDataBuilderOptions dataBuilderOptions)
        {
            this.InitializeForOneSetOfBalances(dataBuilderOptions);
         
            this.BuildOneSetOfBalancesHelper();
        }

        /// <summary>
        /// Order matters: current earnings is set before CalcAccountTotals so it is counted into
        /// its total; totals are taken before SuppressSubGroup removes the sub-account lines they
        /// summed; SetSuppressForRpt then drops empty lines, and rounding runs last on the final
        /// values.
        /// </summary>
        public virtual void BuildCommonBalances()
        {
            if ((this.AccountGroups & EquityClassFlag) != 0)
            {
                this.CalcCurrentEarningAccount(this.DataBuilderOptions.BuildDepartment);
            }

            if (this.DataBuilderOptions.CalcAccountTotals || this.DataBuilderOptions.SuppressSubGroupAccts)
            {
                this.CalcAccountTotals();
            }

            if (this.DataBuilderOptions.BuildDepartment)
            {
                this.CalcNotAssignedToDeptBalances();
            }

            if (this.DataBuilderOptions.SuppressSubGroupAccts)
            {
                this.SuppressSubGroup();
            }

            this.SetSuppressForRpt();
            this.RoundBalances();
        }

        #endregion

        #region protected

        /// <summary>
        /// When false, SetSuppressForRpt keeps zero-balance lines even if their Suppress flag is
        /// set.
        /// </summary>
        protected virtual bool CanSuppressZeroBalanceAccts
        {
            get
            {
                return true;
            }
        }
       
        /// <summary>
        /// Settable by subclasses; a change does not resize Balances lists that already exist.
        /// </summary>
        protected int NumOfBalances
        {
            get { return m_numOfBalances; }
            set { m_numOfBalances = value; }
        }
        
        /// <summary>
        /// Bit mask checked against the class flag constants; by default all classes.
        /// </summary>
        protected virtual int AccountGroups
        {
           get { return AccountGroup.AllClassFlag(); }
        }
      
      
        protected FinancialStateDataBuilderOptions DataBuilderOptions
        {
            get { return this.m_dataBuilderOptions; }
        }

        protected FinancialStateDataBuilderUtil ReportTypeUtil
        {
            get { return this.m_reportTypeUtil; }
        }

        protected int[] StartAcctNums
        {
            get { return m_startAcctNums; }
        }

        protected int[] EndAcctNums
        {
            get { return m_endAcctNums; }
        }

        protected int StartProgress
        {
            get { return m_startProgress; }
            set { m_startProgress = value; }
        }

        protected int EndProgress
        {
            get { return m_endProgress; }
            set { m_endProgress = value; }
        }
 
        protected Dictionary<int, double[]> AcctGroupTotals
        {
            get
            {
                return m_acctGroupTotals;
            }
        }

        /// <summary>
        /// Values are on the 0–1000 scale built by CalculateAndUpdateProgress; nothing happens
        /// without a reporter.
        /// </summary>
        protected void UpdateProgress(int progress)
        {
            if (m_progress != null)
            {
                m_progress.SetProgress(0, progress);
            }
        }
  
        protected bool IsAborted
        {
            get
            {
                return (m_progress != null && m_progress.IsAborted);
            }
        }
      
        /// <summary>
        /// Unlike Initialize, this neither reloads accounts nor rebuilds lines.
        /// </summary>
        protected virtual void InitializeForOneSetOfBalances(FinancialStateDataBuilderOptions dataBuilderOptions)
        {
            this.m_dataBuilderOptions = dataBuilderOptions;
            this.ReportTypeUtil.Initialize(dataBuilderOptions);
        }

        /// <summary>
        /// Account loading gets progress 0–1000, or 0–500 when departments are built so the
        /// department pass can use 500–1000. If stored current balances apply they are copied in;
        /// otherwise the start balance (100–300) is written first and journal entry totals (300 to
        /// the limit) are added on top. An abort skips the remaining loads but leaves what was
        /// already written.
        /// </summary>
        protected virtual void BuildOneSetOfBalancesHelper()
        {
            int departProgress = 1000;
            if (this.DataBuilderOptions.BuildDepartment)
            {
                departProgress = 500;
            }

            // Reports the start of this balance set, i.e. the share already used by earlier sets.
            this.CalculateAndUpdateProgress(0, 1);
            if (!this.IsAborted && this.UseCurrentBalance())
            {
                this.StartProgress = 0;
                this.EndProgress = departProgress;
                this.BuildAcctCurrentBalance();
            }
            else
            {
                if (!this.IsAborted && this.UseStartBalance())
                {
                    this.StartProgress = 100;
                    this.EndProgress = 300;
                    this.BuildAcctStartBalance();
                }

                this.StartProgress = 300;
                this.EndProgress = departProgress;
                if (!this.IsAborted)
                {
                    this.BuildAcctJournalEntryTotals();
                }
            }

            if (this.DataBuilderOptions.BuildDepartment)
            {
                this.BuildOneSetOfDeptBalances();
            }
        }
        /// <summary>
        /// Takes the same current-or-start-plus-journal decision as the account pass, on the second
        /// half of the progress range.
        /// </summary>
        protected virtual void BuildOneSetOfDeptBalances()
        {
            if (!this.IsAborted && this.UseCurrentBalance())
            {
                this.StartProgress = 500;
                this.EndProgress = 1000;
                this.BuildDeptCurrentBalance();
                return;
            }
            else
            {
                if (!this.IsAborted && this.UseStartBalance())
                {
                    this.StartProgress = 500;
                    this.EndProgress = 700;
                    this.BuildDeptStartBalance();
                }

                this.StartProgress = 700;
                this.EndProgress = 1000;
                if (!this.IsAborted)
                {
                    this.BuildDeptJournalEntryTotals();
                }
            }
        }
        #endregion

        #region private
        private void CalcNotAssignedToDeptBalances()
        {
            double[] sumDeptBals;
            int i = 0;
            int deptLineCount;
            int j = 0;
             
            foreach (FinancialStateRptLine rptLine in this.ReportDataLines)
            {
                if (rptLine.Departments != null)
                {
                    sumDeptBals = new double[this.NumOfBalances];
                    deptLineCount = 0;
                    foreach (FinancialStateRptDeptLine deptLine in rptLine.Departments)
                    {
                        if (deptLineCount != 0) // accumulate all depts balances except the "Not assigned" 
                        {                         // (default zero) department.
                            for (i = 0; i < this.NumOfBalances; i++)
                            {
                                sumDeptBals[i] += deptLine.Balances[i];
                            }
                        }

                        ++deptLineCount;
                    }
                    for (j = 0; j < this.NumOfBalances; j++)
                    {
                        rptLine.Departments[0].Balances[j] = (rptLine.Balances[j]-sumDeptBals[j]);
                    }
                }
            }            
        }
      
        #endregion private

        #region build data
        /// <summary>
        /// The note lists are created only under ShowNotes, matching AddNotesToAcctLine, which only
        /// touches them in that case.
        /// </summary>
        protected void BuildAccountData()
        {
            this.m_reportDataLines = new List<FinancialStateRptLine>();
            if (this.DataBuilderOptions.ShowNotes)
            {
                this.m_accountNotes = new List<FinancialStateAccountNote>();
                this.m_subgroupAcctNoteIndexes = new List<int>();
            }

            this.GetStartEndAcctNums();
            GLAccountRptDataList accounts = this.ReportTypeUtil.LoadAccountData(this.StartAcctNums, this.EndAcctNums);
            this.BuildAccountDataHelper(accounts);
        }

        /// <summary>
        /// Lines keep the load order; the totals, suppression and notes passes all depend on that
        /// sequence, walking lines one after another.
        /// </summary>
        protected virtual void BuildAccountDataHelper(GLAccountRptDataList list)
        {
            foreach (GLAccountRptData acct in list)
            {
                this.ReportDataLines.Add(this.ConstructReportAcctLine(acct));
            }
        }

        /// <summary>
        /// Relations are grouped by runs of equal AcctID, so one account's relations are handled
        /// together only when they are adjacent in deptRelList. Each relation's account must have a
        /// report line, because ConstructReportDeptLines asserts a non-null line.
        /// </summary>
        protected virtual void BuildDepartmentData()
        {
            DepartmentDataList departmentList = this.ReportTypeUtil.LoadDepartmentData();
            DepartmentRelationDataList deptRelList = this.ReportTypeUtil.LoadDeptRelData();
            if (deptRelList.Count == 0)
            {
                return;
            }

            List<DepartmentRelationData> deptsForThisAcct = new List<DepartmentRelationData>();
            // Seeded from the first relation so that the first run is not flushed empty.
            int prevAcctID = deptRelList[0].AcctID;
            FinancialStateRptLine currentReportLine;
            foreach (DepartmentRelationData deptRel in deptRelList)
            {
                if (prevAcctID == deptRel.AcctID)
                {
                    deptsForThisAcct.Add(deptRel);
                }
                else
                {
                    // An account change closes the previous run, which is turned into department
                    // lines before the current relation starts a new run.
                    currentReportLine = this.FindReportLine(prevAcctID);
                    if (deptsForThisAcct.Count > 0)
                    {
                        this.ConstructReportDeptLines(currentReportLine, deptsForThisAcct, departmentList);
                    }
                    deptsForThisAcct.Clear();

                    deptsForThisAcct.Add(deptRel);
                }

                prevAcctID = deptRel.AcctID;
            }

            // The loop only flushes on a change of account, so the last run is flushed here.
            currentReportLine = this.FindReportLine(prevAcctID);
            if (deptsForThisAcct.Count > 0)
            {
                this.ConstructReportDeptLines(currentReportLine, deptsForThisAcct, departmentList);
            }
        }

        
        /// <summary>
        /// The name follows the application language (alternate name when not English); the group
        /// flag and upper-cased group name come from the account-number ranges. Notes are attached
        /// before balances are zeroed.
        /// </summary>
        protected virtual FinancialStateRptLine ConstructReportAcctLine(GLAccountRptData data)
        {
            FinancialStateRptLine line = this.CreateFinancialStateRptLine();
        
            line.AccountID = data.IntrnalId;
            line.AccountNum = data.AcctNum.AcctNumAsID;
          
            // The language check picks between the account's primary and alternate name.
            if (SimplyLanguage.Instance.LanguageCode() == Simply.Domain.Utility.SimplyLanguage.LANGUAGE.English)
            {
                line.AccountName = data.Name;
            }
            else
            {
                line.AccountName = data.NameAlt;
            }
            line.AccountType = data.AccountType.CovertBackToString();
            AccountGroup aGroup = AccountRanges.Instance.GetAccountGroup(data.AcctNum);
            line.AccountGroup = aGroup.GetAcctClassFlag();
            line.AccountGroupName = aGroup.ToString().ToUpper();

            line.CurrencyID = data.CurrencyID;
            line.AcctClass = data.AcctClass;

            line.Suppress = data.Suppress;
            this.AddNotesToAcctLine(line, data);
            this.InitializeBalances(line);

            return line;
        }
       
        /// <summary>
        /// Adds, in this order: the "not assigned" line with ID 0 (CalcNotAssignedToDeptBalances
        /// relies on it being at index 0), one line per selected related department, and an
        /// "Others" line with ID -1 when more departments exist than are selected. Example: 5
        /// departments, 2 selected, giving 4 lines.
        /// </summary>
        protected virtual void ConstructReportDeptLines(FinancialStateRptLine line,
            List<DepartmentRelationData> deptsForThisAcct, DepartmentDataList deptList)
        {
            SimplyAssert.IsTrue(line != null, "line is null");
        
            if (line.Departments == null)
            {
                line.Departments = new List<FinancialStateRptDeptLine>();
            }
           
            int deptID = 0;
            string deptName = SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");
            FinancialStateRptDeptLine defaultDepLine = this.ConstructReportDeptLine(line, deptID, deptName);
            line.Departments.Add(defaultDepLine);           

            FinancialStateRptDeptLine subDeptLine;
            foreach (DepartmentRelationData dept in deptsForThisAcct)
            {
                // Related departments that are not selected get no line of their own; their
                // amounts go to "Others" in AssignDeptAmountsToDataLine.
                if (this.DataBuilderOptions.SelectedDeptIDs.Contains(dept.DeptID))
                {
                    deptID = dept.DeptID;
                    deptName = "";
                    
                    // The name stays empty when the department ID is not in deptList.
                    foreach (DepartmentData deptData in deptList)
                    {
                        if (deptData.DeptId == dept.DeptID)
                        {
                            deptName = (SimplyLanguage.Instance.LanguageCode() == SimplyLanguage.LANGUAGE.English) ?
                                deptData.Name : deptData.ForeignName;
                            break;
                        }
                    }
                    subDeptLine = ConstructReportDeptLine(line, deptID, deptName);
                    line.Departments.Add(subDeptLine);
                }
            }
            // Without this line, amounts for unselected departments find no target and are
            // dropped.
            if (deptList.Count > this.DataBuilderOptions.SelectedDeptIDs.Count)
            {
                // Add a subDepartment line for others
                deptID = -1;
                deptName = SimplyLanguage.Instance.GetString("Balance", "BALOTHERDEPT");
                FinancialStateRptDeptLine otherDepLine = this.ConstructReportDeptLine(line, deptID, deptName);
                line.Departments.Add(otherDepLine);            
            }

        }

        /// <summary>
        /// The department line gets its ID, its name and NumOfBalances zero balances.
        /// </summary>
        protected virtual FinancialStateRptDeptLine ConstructReportDeptLine(FinancialStateRptLine parentLine,
            int deptID, string deptName)
        {
            FinancialStateRptDeptLine deptLine = this.CreateFinancialStateRptDeptLine();
       
            deptLine.DeptID = deptID;
            deptLine.DeptName = deptName;
            this.InitializeBalances(deptLine);
            
            return deptLine;
        }

        /// <summary>
        /// The note index is the list count after adding, so it is 1-based; the name gets a suffix
        /// built from the ACCTNOTE resource text and the index (the format uses only its second and
        /// third arguments). While subgroups are suppressed, indexes of "L" and "S" lines are held
        /// back, and the next "S" line takes all held indexes joined by ", ". Example: an "L" line
        /// with note 2 followed by an "S" line with note 3, so the "S" name ends with "2, 3".
        /// </summary>
        protected virtual void AddNotesToAcctLine(FinancialStateRptLine line, GLAccountRptData data)
        {
            if (this.DataBuilderOptions.ShowNotes)
            {
                string acctNoteString = SimplyLanguage.Instance.GetString("Ledger", "ACCTNOTE");
                if (data.DispNotes)
                {
                    this.m_accountNotes.Add(new FinancialStateAccountNote(data.IntrnalId, line.AccountName,
                        data.AcctNotes));
                    int noteIndex = this.m_accountNotes.Count;
                    line.AccountNotesIndex = noteIndex;               
                    if (this.DataBuilderOptions.SuppressSubGroupAccts && 
                        (line.AccountType == "L" || line.AccountType == "S"))
                    {
                        m_subgroupAcctNoteIndexes.Add(noteIndex);                                          
                    }
                    else
                    {
                        line.AccountName += string.Format(" ({1} {2})", line.AccountName, acctNoteString, noteIndex);
                    }
                }

                // add notes from subaccount to group accounts.
                if (line.AccountType == "S" && m_subgroupAcctNoteIndexes.Count > 0)
                {
                    string subAcctNoteNum = string.Empty;
                    for (int i = 0; i < m_subgroupAcctNoteIndexes.Count; i++)
                    {
                        subAcctNoteNum += m_subgroupAcctNoteIndexes[i].ToString();
                        if (i != m_subgroupAcctNoteIndexes.Count - 1)
                        {
                            subAcctNoteNum += ", ";
                        }
                    }
                    line.AccountName += string.Format(" ({1} {2})", line.AccountName, acctNoteString, subAcctNoteNum);
                    m_subgroupAcctNoteIndexes.Clear(); 
                }
            }
        }

		/// <summary>
		/// Current earnings = revenue - expense per balance slot, summing only sub and group
		/// accounts in the revenue and expense ranges so headers, subtotals and totals are not
		/// counted twice. Example: revenue 5000, expense 3200, giving 1800. Only the last
		/// current-earnings line in the list receives the result, since its position is overwritten
		/// on each match. Department totals are kept per department ID of the current-earnings
		/// line.
		/// </summary>
		protected virtual void CalcCurrentEarningAccount(bool calcDepartment)
		{
			double[] revenueTotals = new double[this.NumOfBalances];
			double[] expenseTotals = new double[this.NumOfBalances];
			Dictionary<int, double[]> deptRevenueTotals = new Dictionary<int, double[]>();
			Dictionary<int, double[]> deptExpenseTotals = new Dictionary<int, double[]>();

			int deptCount = 0;
			if (calcDepartment)
			{
				foreach (FinancialStateRptLine line in this.ReportDataLines)
				{
					AccountType accountType = AccountType.CreateAccounType(line.AccountType);
					
					if (accountType.IsCurrentEarningAccount() && line.Departments != null)
					{
						deptCount = line.Departments.Count;
						for (int i = 0; i < deptCount; i++)
						{
							// Department buckets are keyed by the department IDs found on the
							// current-earnings line. Add throws if a second current-earnings line
							// has department lines with the same IDs. Amounts for any department ID
							// missing from these keys are left out of the department totals.
							deptRevenueTotals.Add(line.Departments[i].DeptID, new double[this.NumOfBalances]);
							deptExpenseTotals.Add(line.Departments[i].DeptID, new double[this.NumOfBalances]);
						}
					}
				} 
			}

			int currEarningAcctLoc = -1;
			int loc = 0;
			AcctNum aNum;
			foreach (FinancialStateRptLine line in this.ReportDataLines)
			{
				aNum = new AcctNum(line.AccountNum);
				bool isRevenueAcct = AccountRanges.Instance.IsRevenueAcct(aNum);
				bool isExpenseAcct = AccountRanges.Instance.IsExpenseAcct(aNum);
				AccountType accountType = AccountType.CreateAccounType(line.AccountType);
				if (accountType.IsCurrentEarningAccount())
				{
					currEarningAcctLoc = loc;
				}
				else if (isRevenueAcct || isExpenseAcct)
				{
					// Only sub and group accounts are counted, so that amounts already summed into
					// subtotal and total lines are not counted again.
					if (accountType.IsSubAccount() || accountType.IsGroupAccount())
					{
						for (int i = 0; i < this.NumOfBalances; i++)
						{
							if (isRevenueAcct)
							{
								revenueTotals[i] += line.Balances[i];
							}
							if (isExpenseAcct)
							{
								expenseTotals[i] += line.Balances[i];
							}
							if (calcDepartment && line.Departments != null)
							{
								foreach (FinancialStateRptDeptLine deptLine in line.Departments)
								{
									if (isRevenueAcct && deptRevenueTotals.ContainsKey(deptLine.DeptID))
									{
										deptRevenueTotals[deptLine.DeptID][i] += deptLine.Balances[i];
									}
									if (isExpenseAcct && deptExpenseTotals.ContainsKey(deptLine.DeptID))
									{
										deptExpenseTotals[deptLine.DeptID][i] += deptLine.Balances[i];
									}
								}
							}
						}
					}
				}
				loc++;
			}

			// Without a current-earnings line the totals are discarded.
			if (currEarningAcctLoc != -1)
			{
				for (int i = 0; i < this.NumOfBalances; i++)
				{
					double difference = revenueTotals[i] - expenseTotals[i];
					FinancialStateRptLine currEarningLine = this.ReportDataLines[currEarningAcctLoc];
					currEarningLine.Balances[i] = difference;
					if (calcDepartment && currEarningLine.Departments != null)
					{
						double deptDifference;
						foreach (FinancialStateRptDeptLine deptLine in currEarningLine.Departments)
						{
							deptDifference = deptRevenueTotals[deptLine.DeptID][i] - deptExpenseTotals[deptLine.DeptID][i];
						    deptLine.Balances[i] = deptDifference;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Lines are walked in order. Sub accounts add into a group total that the next subtotal
		/// line takes and passes into a running subtotal; group and current-earnings accounts add
		/// into the running subtotal directly; a total line takes the running subtotal and both
		/// sums reset. Example: sub 100, sub 50, subtotal 150, group 200, total 350. Each total is
		/// also added into a five-element array per balance index at AccountGroupNum() - 1.
		/// </summary>
		protected virtual void CalcAccountTotals()
        {
            this.m_acctGroupTotals = new Dictionary<int, double[]>();
            double[] subTotalContainer = new double[NumOfBalances];
            double[] groupTotalContainer = new double[NumOfBalances];
           
            int index = 0;
            AccountType acctType;
            foreach (FinancialStateRptLine line in ReportDataLines)
            {
                acctType = AccountType.CreateAccounType(line.AccountType);
                
                // Group headers carry no amount and are skipped.
                if (!acctType.IsGroupHeader())
                {
                    if (acctType.IsSubAccount())
                    {
                        for (int i = 0; i < NumOfBalances; i++)
                        {
                            groupTotalContainer[i] += line.Balances[i];
                        }
                    }
                    else if (acctType.IsGroupAccount() || acctType.IsCurrentEarningAccount())
                    {
                        for (int i = 0; i < NumOfBalances; i++)
                        {
                            subTotalContainer[i] += line.Balances[i];
                        }
                    }
                    else if (acctType.IsSubTotal())
                    {
                        for (int i = 0; i < NumOfBalances; i++)
                        {
                            line.Balances[i] = groupTotalContainer[i];
                            subTotalContainer[i] += groupTotalContainer[i];
                            groupTotalContainer[i] = 0;
                        }
                    }
                    else if (acctType.IsTotal())
                    {
                        for (int i = 0; i < NumOfBalances; i++)
                        {
                            if (!m_acctGroupTotals.ContainsKey(i))
                            {
                                m_acctGroupTotals.Add(i, new double[5]);
                            }
                            AcctNum aNum = new AcctNum(line.AccountNum);
                            AccountGroup group = AccountRanges.Instance.GetAccountGroup(aNum);
                            int x = group.AccountGroupNum();
                            m_acctGroupTotals[i][x - 1] += subTotalContainer[i];
                            line.Balances[i] = subTotalContainer[i];
                            subTotalContainer[i] = 0;
                            groupTotalContainer[i] = 0;
                        }
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Valid only after CalcAccountTotals ran and a total line was seen for that balance index;
        /// before that the dictionary is null or lacks the key.
        /// </summary>
        protected double GetAccountGroupTotal(int balanceIndex, AccountGroup.SimplyAcctGroup acctGroup)
        {
            return m_acctGroupTotals[balanceIndex][(int)acctGroup - 1];
        }

        /// <summary>
        /// Returning false skips the start balance, leaving the slot to journal entry totals alone.
        /// </summary>
        protected virtual bool UseStartBalance()
        {
            return true;
        }
       
        /// <summary>
        /// Overwrites the slot so that the journal entry totals added next build on this base.
        /// </summary>
        protected virtual void BuildAcctStartBalance()
        {
            FinancialStateAcctAmtList list = this.ReportTypeUtil.LoadAcctStartBalances();
            this.AssignAcctAmountsToDataLine(list, false);
        }

        protected virtual void BuildDeptStartBalance()
        {
            FinancialStateDeptAmtList list = this.ReportTypeUtil.LoadDeptStartBalances();
            this.AssignDeptAmountsToDataLine(list, false);
        }

        /// <summary>
        /// Stored current balances apply only when the period ends on the latest transaction date
        /// (this year) or the last fiscal year end (last year), and starts between
        /// SimplyBaseDate.NEWBDATE and the matching conversion date; any other period is rebuilt
        /// from start balances and journal totals.
        /// </summary>
        protected virtual bool UseCurrentBalance()
        {
            if (this.DataBuilderOptions.IsThisYear)
            {
                if (SimplyBaseDate.IsEqualTo(this.DataBuilderOptions.EndDate, CompShared.Instance.DateLatestTrans) &&
                    SimplyBaseDate.IsGreaterEqualTo(this.DataBuilderOptions.StartDate, SimplyBaseDate.NEWBDATE) &&
                    SimplyBaseDate.IsLesserEqualTo(this.DataBuilderOptions.StartDate, 
                    Company.Instance.ConversionDate))
                {
                    return true;
                }
            }
            else if (this.DataBuilderOptions.IsLastYear)
            {
                if (SimplyBaseDate.IsEqualTo(this.DataBuilderOptions.EndDate,
                    Company.Instance.FiscalEndLY) &&
                    SimplyBaseDate.IsGreaterEqualTo(this.DataBuilderOptions.StartDate, SimplyBaseDate.NEWBDATE) &&
                    SimplyBaseDate.IsLesserEqualTo(this.DataBuilderOptions.StartDate,
                    Company.Instance.CDateLY))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Overwrites rather than adds, because a current balance is already the complete figure
        /// for the account.
        /// </summary>
        protected virtual void BuildAcctCurrentBalance()
        {
            FinancialStateAcctAmtList list = this.ReportTypeUtil.LoadAcctCurrentBalances();
            this.AssignAcctAmountsToDataLine(list, false);
        }
        
        protected virtual void BuildDeptCurrentBalance()
        {
            FinancialStateDeptAmtList list = this.ReportTypeUtil.LoadDeptCurrentBalances();
            this.AssignDeptAmountsToDataLine(list, false);
        }
       
        /// <summary>
        /// Accumulates onto the start balance written before it.
        /// </summary>
        protected virtual void BuildAcctJournalEntryTotals()
        {
            FinancialStateAcctAmtList list = this.ReportTypeUtil.LoadAcctJournalEntryTotals();
            this.AssignAcctAmountsToDataLine(list, true);
        }

        protected virtual void BuildDeptJournalEntryTotals()
        {
            FinancialStateDeptAmtList list = this.ReportTypeUtil.LoadDeptJournalEntryTotals();
            this.AssignDeptAmountsToDataLine(list, true);
        }

        #endregion

        #region common methods and helpers
       
        /// <summary>
        /// Overridable so subclasses can use derived line types that carry extra fields.
        /// </summary>
        protected virtual FinancialStateRptLine CreateFinancialStateRptLine()
        {
            return new FinancialStateRptLine();
        }

        protected virtual FinancialStateRptDeptLine CreateFinancialStateRptDeptLine()
        {
            return new FinancialStateRptDeptLine();
        }
        
        /// <summary>
        /// Department lines are rounded with their parent account's currency.
        /// </summary>
        protected void RoundBalances()
        {
            foreach (FinancialStateRptLine rptLine in this.ReportDataLines)
            {
                if(rptLine.Balances != null)
                {
                    this.RoundBalancesHelper(rptLine.Balances, rptLine.CurrencyID);
                }
                if (rptLine.Departments != null)
                {
                    foreach (FinancialStateRptDeptLine deptLine in rptLine.Departments)
                    {
                        if (deptLine.Balances != null)
                        {
                            this.RoundBalancesHelper(deptLine.Balances, rptLine.CurrencyID);
                        }
                    }                   
                }
            }
        }

        /// <summary>
        /// Removes suppressed zero-balance sub and group accounts, subtotals whose sub accounts
        /// were all removed, and totals left with no surviving subtotal or group account together
        /// with their group header. Every removal decrements i so the loop's increment lands on the
        /// line that moved into the gap. Example: header at 10 and total now at 11: removing 11 and
        /// then 10 leaves i at 9, and the loop resumes at 10.
        /// </summary>
        protected void SetSuppressForRpt()
        {
            List<FinancialStateRptLine> lines = this.ReportDataLines;
            if (lines.Count == 0)
            {
                return;
            }
            
            FinancialStateRptLine line;
            int groupHeaderIndex = 0;
            int subAcctBalCount = 0;
            int subTotalBalCount = 0;
         
            for (int i = 0; i < lines.Count; i++)
            {
                line = lines[i];
                AccountType accountType = AccountType.CreateAccounType(line.AccountType);
                
                if (accountType.IsGroupHeader())
                {
                    groupHeaderIndex = i;
                }
                if (accountType.IsSubAccount())
                {
                    if (!this.CanSuppressZeroBalanceAccts || !this.RemoveZeroBalanceAcct(ref i, line, lines))
                    {
                        subAcctBalCount++;
                    }
                }
                else if (accountType.IsSubTotal())
                {
                    // A subtotal with no sub-account line still below it is removed.
                    if (subAcctBalCount == 0)
                    {
                        lines.RemoveAt(i--);
                    }
                    else
                    {
                        subTotalBalCount++;
                    }
                    subAcctBalCount = 0;
                }
                else if (accountType.IsGroupAccount())
                {
                    if (!this.CanSuppressZeroBalanceAccts || !this.RemoveZeroBalanceAcct(ref i, line, lines))
                    {
                        subTotalBalCount++;
                    }
                }
                else if (accountType.IsTotal())
                {
                    // The header removed is the last one seen, which sits before the total, hence
                    // the extra decrement.
                    if (subTotalBalCount == 0)
                    {
                        lines.RemoveAt(i--);
                        lines.RemoveAt(groupHeaderIndex);
                        i--;
                    }
                    
                    subAcctBalCount = 0;
                    subTotalBalCount = 0;
                }
            }           
        }

        /// <summary>
        /// Removes the line only when its Suppress flag is set and every balance is zero; the ref
        /// decrement keeps the caller's loop index in step with the shorter list.
        /// </summary>
        private bool RemoveZeroBalanceAcct(ref int i, FinancialStateRptLine line, List<FinancialStateRptLine> lines)
        {
            if (!line.Suppress)
            {
                return false;
            }

            bool delFlag = true;
            double total;
            foreach (double rptlineAmount in line.Balances)
            {
                total = rptlineAmount;
                if (total != 0)
                {
                    delFlag = false;
                }
            }
            if (delFlag)
            {
                lines.RemoveAt(i--);
                return true;
            }

            return false;
        }
    
        /// <summary>
        /// Writes into the CurrentBalanceIndex slot, adding when toAccumulate is set and
        /// overwriting otherwise. Zero amounts are skipped, so in overwrite mode the slot keeps its
        /// earlier value, which is 0 on freshly built lines. Amounts for accounts with no report
        /// line, such as accounts outside the loaded ranges, are dropped, and an abort stops with
        /// the slot only partly filled.
        /// </summary>
        protected virtual void AssignAcctAmountsToDataLine(FinancialStateAcctAmtList amounts, bool toAccumulate)
        {
            FinancialStateRptLine line = null;
            int progressIndex = 1;
            foreach (FinancialStateAcctAmt amt in amounts)
            {
                if (this.IsAborted)
                {
                    break;
                }
                this.CalculateAndUpdateProgress(progressIndex, amounts.Count);
                progressIndex++;
                if (amt.Amount != 0)
                {
                    line = this.FindReportLine(amt.ID);

                    if (line != null)
                    {
                        if (toAccumulate)
                        {
                            line.Balances[this.DataBuilderOptions.CurrentBalanceIndex] += amt.Amount;
                        }
                        else
                        {
                            line.Balances[this.DataBuilderOptions.CurrentBalanceIndex] = amt.Amount;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In overwrite mode the slot is first zeroed on every department line, then amounts are
        /// always added, because several source amounts can land on the same "Others" line. When
        /// there is no "Others" line, amounts for unselected departments are dropped.
        /// </summary>
        protected virtual void AssignDeptAmountsToDataLine(FinancialStateDeptAmtList amounts, bool toAccumulate)
        {
            if (!toAccumulate) // clear out the balance to zero
            {
                foreach (FinancialStateRptLine rptLine in this.ReportDataLines)
                {
                    if (rptLine.Departments != null)
                    {
                        foreach (FinancialStateRptDeptLine deptLine in rptLine.Departments)
                        {
                            deptLine.Balances[this.DataBuilderOptions.CurrentBalanceIndex] = 0;
                        }
                    }
                }
            }

            FinancialStateRptDeptLine line = null;
            int progressIndex = 1;
            foreach (FinancialStateDeptAmt amt in amounts)
            {
                if (this.IsAborted)
                {
                    break;
                }
                this.CalculateAndUpdateProgress(progressIndex, amounts.Count);
                progressIndex++;
                if (amt.Amount != 0)
                {
                    if (!this.DataBuilderOptions.SelectedDeptIDs.Contains(amt.DeptID))
                    {
                        line = this.FindReportDeptLine(amt.AcctID, -1); // move to Others.
                    }
                    else
                    {
                        line = this.FindReportDeptLine(amt.AcctID, amt.DeptID);
                    }

                    if (line != null)
                    {
                        line.Balances[this.DataBuilderOptions.CurrentBalanceIndex] += amt.Amount;                         
                    }
                }
            }
        }

        /// <summary>
        /// Linear search returning the first line with that account ID, so each call costs a pass
        /// over the lines.
        /// </summary>
        protected virtual FinancialStateRptLine FindReportLine(int ID)
        {
            int i = 0;
            foreach (FinancialStateRptLine line in this.ReportDataLines)
            {
                if (line.AccountID == ID)
                {
                    return line;
                }
                i++;
            }
            return null;
        }

        /// <summary>
        /// Returns null as soon as the first matching account line has no department lines.
        /// </summary>
        protected FinancialStateRptDeptLine FindReportDeptLine(int acctID, int deptID)
        {
            foreach (FinancialStateRptLine line in this.ReportDataLines)
            {
                if (line.AccountID == acctID)
                {
                    if(line.Departments == null)
                    {
                        return null;
                    }
                    foreach (FinancialStateRptDeptLine deptLine in line.Departments)
                    {
                        if (deptLine.DeptID == deptID)
                        {
                            return deptLine;
                        }
                    }
                }
             }
            return null;
        }

        /// <summary>
        /// The whole run spans 0–1000, each balance set gets 1000 / NumOfBalances of it, and within
        /// a set progressIndex/count is mapped onto StartProgress–EndProgress and scaled down.
        /// Example: 2 sets, index 1, range 300–1000, item 5 of 10: 500 + (300 + 5*700/10)/2 = 825,
        /// using integer division.
        /// </summary>
        protected virtual void CalculateAndUpdateProgress(int progressIndex, int count)
        {
            int prevBalPercentage = 0;
            if (this.NumOfBalances > 1)
            {
                prevBalPercentage = this.DataBuilderOptions.CurrentBalanceIndex * 1000 /
                    this.NumOfBalances;
            }
            this.UpdateProgress(prevBalPercentage + (this.StartProgress + progressIndex *
                (this.EndProgress - this.StartProgress) / count) / this.NumOfBalances);
        }

        /// <summary>
        /// One zero per balance slot, so later code can index any slot up to NumOfBalances - 1.
        /// </summary>
        protected virtual void InitializeBalances(FinancialStateRptLine line)
        {
            line.Balances = new List<double>(this.NumOfBalances);
            for (int i = 0; i < this.NumOfBalances; i++)
            {
                line.Balances.Add(0);
            }
        }

        protected virtual void InitializeBalances(FinancialStateRptDeptLine line)
        {
            line.Balances = new List<double>(this.NumOfBalances);
            for (int i = 0; i < this.NumOfBalances; i++)
            {
                line.Balances.Add(0);
            }
        }

        /// <summary>
        /// Removes every sub-account line, and turns the following subtotal into an "R" line marked
        /// IsSubTotalGroupAcct, keeping the amount CalcAccountTotals gave it. With departments, the
        /// removed lines' department lines are merged by DeptID and replace the subtotal's own; the
        /// first sub account's department line objects are reused and receive the later amounts.
        /// </summary>
        private void SuppressSubGroup()
        {
            List<FinancialStateRptDeptLine> subDeptLines = new List<FinancialStateRptDeptLine>();
            FinancialStateRptLine rptLine;
            AccountType acctType;
            for (int i = 0; i < this.ReportDataLines.Count; i++)
            {
                rptLine = this.ReportDataLines[i];
                acctType = AccountType.CreateAccounType(rptLine.AccountType);
                // remove SubAccount.
                if (acctType.IsSubAccount())
                {
                    if (this.DataBuilderOptions.BuildDepartment && rptLine.Departments != null)
                    {
                        if (subDeptLines.Count == 0)
                        {
                            subDeptLines.AddRange(rptLine.Departments);
                        }
                        else
                        {
                            foreach (FinancialStateRptDeptLine selectLine in rptLine.Departments)
                            {
                                bool matched = false;
                                foreach (FinancialStateRptDeptLine subLine in subDeptLines)
                                {
                                    if (selectLine.DeptID == subLine.DeptID)
                                    {
                                        for (int j = 0; j < subLine.Balances.Count; j++)
                                        {
                                            subLine.Balances[j] += selectLine.Balances[j];    
                                        }                                      
                                        matched = true;
                                        break;
                                    }
                                }
                                if (!matched)
                                {
                                    subDeptLines.Add(selectLine);
                                }
                            }
                        }
                    }
                    this.ReportDataLines.RemoveAt(i);
                    // Stepping back keeps the loop on the line that moved into the removed
                    // position.
                    i--;
                }
                if (acctType.IsSubTotal())
                {
                    rptLine.AccountType = "R";
                    rptLine.IsSubTotalGroupAcct = true;
                    if (this.DataBuilderOptions.BuildDepartment && subDeptLines.Count > 0)
                    {                       
                        rptLine.Departments = subDeptLines;
                        // A fresh list is needed because the old one is now owned by the subtotal
                        // line.
                        subDeptLines =new List<FinancialStateRptDeptLine> ();
                    }
                }
            }
        }
       
        /// <summary>
        /// Each balance is replaced with the Amount of a Money value built with the line's
        /// currency.
        /// </summary>
        private void RoundBalancesHelper(List<double> balances, int currencyID)
        {
            for (int i = 0; i < balances.Count; i++)
            {
                double rawBalance = balances[i];
                Money money = new Money(rawBalance, currencyID);
                balances[i] = money.Amount;
            }

        }

        /// <summary>
        /// Ranges are added in class order (asset, liability, equity, revenue, expense) for each
        /// selected flag only; for example revenue and expense flags alone give two ranges.
        /// </summary>
        private void GetStartEndAcctNums()
        {
            List<int> startAcctNums = new List<int>();
            List<int> endAcctNums = new List<int>();

            if ((this.AccountGroups & AssetClassFlag) != 0)
            {
                startAcctNums.Add(AccountRanges.Instance.AssetAccountRange.StartAcctNum.AcctNumAsID);
                endAcctNums.Add(AccountRanges.Instance.AssetAccountRange.EndAcctNum.AcctNumAsID);
            }
            if ((this.AccountGroups & LiabilityClassFlag) != 0)
            {
                startAcctNums.Add(AccountRanges.Instance.LiabilityAccountRange.StartAcctNum.AcctNumAsID);
                endAcctNums.Add(AccountRanges.Instance.LiabilityAccountRange.EndAcctNum.AcctNumAsID);
            }
            if ((this.AccountGroups & EquityClassFlag) != 0)
            {
                startAcctNums.Add(AccountRanges.Instance.EquityAccountRange.StartAcctNum.AcctNumAsID);
                endAcctNums.Add(AccountRanges.Instance.EquityAccountRange.EndAcctNum.AcctNumAsID);
            }
            if ((this.AccountGroups & RevenueClassFlag) != 0)
            {
                startAcctNums.Add(AccountRanges.Instance.RevenueAccountRange.StartAcctNum.AcctNumAsID);
                endAcctNums.Add(AccountRanges.Instance.RevenueAccountRange.EndAcctNum.AcctNumAsID);
            }
            if ((this.AccountGroups & ExpenseClassFlag) != 0)
            {
                startAcctNums.Add(AccountRanges.Instance.ExpenseAccountRange.StartAcctNum.AcctNumAsID);
                endAcctNums.Add(AccountRanges.Instance.ExpenseAccountRange.EndAcctNum.AcctNumAsID);
            }

            this.m_startAcctNums = startAcctNums.ToArray();
            this.m_endAcctNums = endAcctNums.ToArray();
        }

        #endregion
    }
}
