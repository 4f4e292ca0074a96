namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using Sage.Simply.Common;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.EntityFilters;
	using Sage.Simply.DataTypes;
	using Sage.Simply.DataTypes.PropertyEnums;
	using Sage.Simply.Domain.Entities;
	using Sage.Simply.Domain.Entities.Collections;
	using Sage.Simply.Domain.Entities.Support;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;

	public class IncomeStatementDataBuilder : FinancialStateDataBuilder
	{
		#region Constructor

		public IncomeStatementDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
			: base(reportTypeUtil, numOfBalances)
		{
		}

		#endregion

		#region public methods

		/// <summary>
		/// (this||last||historical) year and startDate is at the start of the fiscal year
		/// or between fiscalStart and the conversion (earliest transaction) date.
		/// </summary>
		/// <param name="options"></param>
		/// <returns></returns>
		public static bool CanISUseStartBalance(FinancialStateDataBuilderOptions options)
		{
			if (options.IsThisYear)
			{
				if (SimplyBaseDate.IsEqualTo(options.StartDate, Company.Instance.FiscalStart))
				{
					return true;
				}
				else if (SimplyBaseDate.IsGreaterThan(options.StartDate, Company.Instance.FiscalStart) &&
						 SimplyBaseDate.IsLesserThan(options.StartDate, Company.Instance.ConversionDate))
				{
					return true;
				}
			}
			else if (options.IsLastYear)
			{
				if (SimplyBaseDate.IsEqualTo(options.StartDate, Company.Instance.FiscalStartLY))
				{
					return true;
				}
				else if (SimplyBaseDate.IsGreaterThan(options.StartDate, Company.Instance.FiscalStartLY) &&
						SimplyBaseDate.IsLesserThan(options.StartDate, Company.Instance.CDateLY))
				{
					return true;
				}
			}
			else if (options.IsHistoricalYear)
			{
				// Historical years take their boundaries from the stored historical dates for
				// options.FiscalYear, not from the company's current-year dates.
				HistoricalDates hisDates = HistoricalDates.FindHistoricalDates(options.FiscalYear);

				if (SimplyBaseDate.IsEqualTo(options.StartDate, hisDates.FiscalStartDate))
				{
					return true;
				}
				else if (SimplyBaseDate.IsGreaterThan(options.StartDate, hisDates.FiscalStartDate) &&
						 SimplyBaseDate.IsLesserThan(options.StartDate, hisDates.EarliestTransDate))
				{
					return true;
				}
			}

			return false;
		}

		#endregion

		#region FinancialStateDataBuilder members

		protected override int AccountGroups
		{
			get { return 192; }
		}

		protected override bool UseStartBalance()
		{
			return CanISUseStartBalance(DataBuilderOptions);
		}

		protected override void BuildOneSetOfBalancesHelper()
		{
			// Period type and period range live only on IncomeStatementDataBuilderOptions, so any
			// other options type is asserted against.
			IncomeStatementDataBuilderOptions options = DataBuilderOptions as IncomeStatementDataBuilderOptions;
			SimplyAssert.IsTrue(options != null, "DataBuilderOptions is not of type IncomeStatementDataBuilderOptions");

			//default is IS_ActuTY
			if (options.PeriodType == ISPeriodTypeEnum.ActuTY)
			{
				base.BuildOneSetOfBalancesHelper();
				return;
			}
			else if (options.PeriodType == ISPeriodTypeEnum.BudgetTY)
			{
				BuildOneSetOfBudget(true);
				return;
			}
			else if (options.PeriodType == ISPeriodTypeEnum.BudgetLY)
			{
				BuildOneSetOfBudget(false);
			}
		}

		#endregion

		#region private methods

		/// <summary>
		/// Writes budget totals into existing report lines at CurrentBalanceIndex. Accounts with no
		/// report line are skipped, never added.
		/// </summary>
		private void BuildOneSetOfBudget(bool isThisYear)
		{
			AccountBudgetList budgetList = new AccountBudgetList();
			AccountBudgetLYList budgetListLY = new AccountBudgetLYList();

            AccountBudgetIncomeStatementFilter filter = new AccountBudgetIncomeStatementFilter(
                DataBuilderOptions.BuildDepartment, StartAcctNums, EndAcctNums);

            // Sorting by account then department keeps each account's rows together, which the
            // account change check in the loop depends on.
            filter.SortOrders.Add(new PropertySortOrder(AccountBudgetProperty.AcctNum, PropertySortDirection.Ascending));
            filter.SortOrders.Add(new PropertySortOrder(AccountBudgetProperty.DeptId, PropertySortDirection.Ascending));

			IBasicList budgetToIterate;
			FinancialStateRptLine reportLine = null;
			FinancialStateRptDeptLine deptLine = null;

			if (isThisYear)
			{
				budgetList.Load(filter);
				budgetToIterate = budgetList;
			}
			else
			{
				budgetListLY.Load(filter);
				budgetToIterate = budgetListLY;
			}

			//initialise this number to something that can never match an account number stored in data table(now that we have DU and DE accounts, they go as low as -1125)
			int currentAccount = -1;
			int currentDept;
			AccountBudgetBase budget = null;

			//RI Simply207697 - allow empty budget with just and account number on it
			for (int i = 0; i < budgetToIterate.Count; i++)
			{
				budget = ((AccountBudgetBase)budgetToIterate[i]);

				//for the same acct number, if the dept number is the same, we should just add
				if (currentAccount == budget.AcctNum.AcctNumAsID)
				{
					currentDept = budget.DeptId;
                    
					//for the same account number and department number (already added or computed as part of a roll-up),
					//add to the budget total if department number is not 'ALL'
					deptLine = null;
					// When the account had no report line, deptLine stays null and the row is
					// dropped.
					if (reportLine != null)
						deptLine = FindReportDeptLineFromAcctLine(reportLine, currentDept);//then find the dept line from acctline

					if (deptLine != null)
					{
						//if (_all) department, then add to the total, because it will be only on zero-index position
						if (-1 == deptLine.DeptID)
							deptLine.Balances[DataBuilderOptions.CurrentBalanceIndex] += GetBudgetTotal(budget);
						else
							deptLine.Balances[DataBuilderOptions.CurrentBalanceIndex] = GetBudgetTotal(budget);
					}

				}
				else
				{
					currentAccount = budget.AcctNum.AcctNumAsID;
					reportLine = FindReportLineByAcctNum(currentAccount);

					//add the budget balance indexed by the build options spot
					if (reportLine != null)
						reportLine.Balances[DataBuilderOptions.CurrentBalanceIndex] = GetBudgetTotal(budget);

					//if you can't find it, don't add it
				}
			}
		}

		/// <summary>
		/// Sums period amounts from StartPeriod to EndPeriod inclusive. Example: StartPeriod 3 and
		/// EndPeriod 5 read indexes 2, 3 and 4. An end before the start gives 0.
		/// </summary>
		private double GetBudgetTotal(AccountBudgetBase budgetData)
		{
			IncomeStatementDataBuilderOptions options = DataBuilderOptions as IncomeStatementDataBuilderOptions;
			SimplyAssert.IsTrue(options != null, "DataBuilderOptions is not of type IncomeStatementDataBuilderOptions");

			//0 based array, make it easier to iterate thru to start from startPeriod -1
			double totalAmount = 0;

			for (int i = (options.StartPeriod - 1); i < options.EndPeriod; i++)
			{
				double amount = budgetData.GetPeriodAmount((short)i).Amount;
				totalAmount += amount;
			}

			return totalAmount;
		}

		private FinancialStateRptLine FindReportLineByAcctNum(int acctNum)
		{
			int count = 0;
			foreach (FinancialStateRptLine statementRptLine in this.ReportDataLines)
			{
				if (statementRptLine.AccountNum == acctNum)
				{
					return statementRptLine;
				}
				count++;
			}
			return null;
		}

		/// <summary>
		/// Returns the exact department line, else the 'ALL' line (DeptID -1) as fallback.
		/// Department 0 gets no fallback and yields null.
		/// </summary>
		private FinancialStateRptDeptLine FindReportDeptLineFromAcctLine(FinancialStateRptLine acctLine, int deptId)
		{
			FinancialStateRptDeptLine fallBackDeptLine = null;

			if (acctLine.Departments == null)
				return null;

			int deptLineIndex = 0;

			foreach (FinancialStateRptDeptLine deptLine in acctLine.Departments)
			{
				if (deptLine.DeptID == deptId)
				{
					return deptLine;
				}
				else if (deptLine.DeptID == -1)
				{
					fallBackDeptLine = deptLine;
				}
				deptLineIndex++;
			}

			if (fallBackDeptLine != null && deptId != 0)
				return fallBackDeptLine;
			else
				return null;
		}

		#endregion
	}
}
