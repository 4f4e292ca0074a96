/*
 * Builds departmental trial-balance lines in which each line carries a doubled bank of balances:
 * the first numOfBalances columns hold the requested figures and the second bank holds the
 * matching start balances. Each Build*Balances override lets the base class fill its column and
 * then moves CurrentBalanceIndex into the second bank. When UseStartBalance is true,
 * BuildAcctStartBalance is then called. BuildCommonBalances adds two adjustment lines from the
 * account-group totals while both banks still exist. It then trims every line back to the first
 * bank and rounds.
 */
using System.Linq;
using System.Text;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptBalanceTrialDataBuilder : DeptFinancialStmtDataBuilder
    {

        /// <summary>
        /// Account-group value given to both adjustment lines; the balance-sheet subclass keeps
        /// lines in this group too.
        /// </summary>
        public const int ADJUSTMENTLINES = 100;

        /// <summary>
        /// The requested balance count; the base class is given twice this, so column k pairs with
        /// start-bank column k + m_originalNumOfBalances (e.g. 3 requested: columns 0–2 current,
        /// 3–5 start).
        /// </summary>
        private int m_originalNumOfBalances;

        #region Constructors

        public DeptBalanceTrialDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
            : base(reportTypeUtil, numOfBalances * 2) {
            m_originalNumOfBalances = numOfBalances;
            ProgressNumOfBalances = numOfBalances;
        }

        #endregion Constructors

        #region Functions to Build Dept Balances


        public override void BuildCommonBalances() {
            //Need account totals to calc department totals
            DataBuilderOptions.CalcAccountTotals = true;
            base.BuildCommonBalances();
            // Runs while NumOfBalances is still doubled, because it reads totals for start-bank
            // columns that RemoveTemporaryBalances discards next.
            CalcDiscrepencies();
            //Remove temporary balances from list
            RemoveTemporaryBalances();
            //Round Balances
            RoundBalances();
        }

        public override void BuildAcctTotalBalances(DeptFinancialStmtDataBuilderOptions dataBuilderOptions) {
            base.BuildAcctTotalBalances(dataBuilderOptions);

            //Set up options to caluculate start balances
            dataBuilderOptions.CurrentBalanceIndex += m_originalNumOfBalances;

            // Without a start balance the start-bank column is not filled by this override.
            if (UseStartBalance()) {
                StartProgress = 0;
                EndProgress = 0;
                BuildAcctStartBalance();
            }
        }

        public override void BuildDeptBalances(DeptFinancialStmtDataBuilderOptions dataBuilderOptions, int deptId) {
            base.BuildDeptBalances(dataBuilderOptions, deptId);

            //Set up options to caluculate start balances
            dataBuilderOptions.CurrentBalanceIndex += m_originalNumOfBalances;

            if (UseStartBalance()) {
                StartProgress = 0;
                EndProgress = 0;
                BuildAcctStartBalance();
            }
        }

        /// <summary>
        /// The start-bank "Other" column first receives the full start balance, then has each
        /// listed department's start column subtracted. For example, with 4 requested and
        /// departments in columns 1..2, the loop subtracts columns 5 and 6 from the shifted current
        /// index.
        /// </summary>
        public override void BuildOtherDeptBalances(DeptFinancialStmtDataBuilderOptions dataBuilderOptions, int startDeptIndex, int endDeptIndex) {
            base.BuildOtherDeptBalances(dataBuilderOptions, startDeptIndex, endDeptIndex);

            //Set up options to caluculate start balances
            dataBuilderOptions.CurrentBalanceIndex += m_originalNumOfBalances;

            if (UseStartBalance()) {
                StartProgress = 0;
                EndProgress = 0;
                BuildAcctStartBalance();
            }

            //Subtract each department balances from "Other" departments balances
            startDeptIndex += m_originalNumOfBalances;
            endDeptIndex += m_originalNumOfBalances;
            foreach (FinancialStateRptLine line in ReportDataLines) {
                for (int i = startDeptIndex; i <= endDeptIndex; i++) {
                    line.Balances[dataBuilderOptions.CurrentBalanceIndex] = line.Balances[dataBuilderOptions.CurrentBalanceIndex] - line.Balances[i];
                }
            }
        }

        /// <summary>
        /// Relies on the start-bank column at CurrentBalanceIndex already holding the departments'
        /// summed start balances when the subtraction runs.
        /// </summary>
        public override void BuildNoDeptBalances(DeptFinancialStmtDataBuilderOptions dataBuilderOptions) {
            base.BuildNoDeptBalances(dataBuilderOptions);

            //Set up options to caluculate start balances
            dataBuilderOptions.CurrentBalanceIndex += m_originalNumOfBalances;

            if (UseStartBalance()) {
                StartProgress = 0;
                EndProgress = 0;
                BuildAcctStartBalance();
            }

            foreach (FinancialStateRptLine line in ReportDataLines) {
                // Column 0 of the start bank is the all-departments total, so total minus the summed departments
                // leaves what no department carries.
                line.Balances[dataBuilderOptions.CurrentBalanceIndex] = line.Balances[m_originalNumOfBalances]
                                                    - line.Balances[dataBuilderOptions.CurrentBalanceIndex];
            }
        }

        #endregion Functions to Build Dept Balances

        /// <summary>
        /// Appends a previous-period and a current-period adjustment line and fills them from
        /// AcctGroupTotals as total[0] − total[1] − total[2] per column. Column 0 of each bank is
        /// skipped, and so is any column without a totals entry. For example, with 3 requested and
        /// 6 in all, columns 1–2 go to the current line and columns 4–5 go to the previous line at
        /// 1–2.
        /// </summary>
        private void CalcDiscrepencies() {

            FinancialStateRptLine discrepenciesLine = ConstructDiscrepenciesLine(SimplyLanguage.Instance.GetString("Balance", "ADJDEPTPREV"));
            FinancialStateRptLine discrepenciesLineCurr = ConstructDiscrepenciesLine(SimplyLanguage.Instance.GetString("Balance", "ADJDEPTCURR"));

            for (int i = 1; i < m_originalNumOfBalances; i++) {
                if (AcctGroupTotals.ContainsKey(i)) {
                    double value = (AcctGroupTotals[i][0]
                                        - AcctGroupTotals[i][1]
                                        - AcctGroupTotals[i][2]);

                    discrepenciesLineCurr.Balances[i] = value;
                }
            }

            for (int i = m_originalNumOfBalances + 1; i < NumOfBalances; i++) {
                if (AcctGroupTotals.ContainsKey(i)) {
                    double value = (AcctGroupTotals[i][0]
                                        - AcctGroupTotals[i][1]
                                        - AcctGroupTotals[i][2]);

                    discrepenciesLine.Balances[i - m_originalNumOfBalances] = value;
                }
            }

            // Leaves the current line holding current minus previous, e.g. 50 and 30 in a column
            // leave 20.
            for (int i = 0; i < m_originalNumOfBalances; i++) {
                discrepenciesLineCurr.Balances[i] = discrepenciesLineCurr.Balances[i] - discrepenciesLine.Balances[i];
            }
        }

        /// <summary>
        /// The line gets the adjustment group, type "R", the home currency and no departments, with
        /// initialized balances. It is added to ReportDataLines, so trimming and rounding treat it
        /// like any other line.
        /// </summary>
        private FinancialStateRptLine ConstructDiscrepenciesLine(string name) {

            FinancialStateRptLine financialStateRPTLine = CreateFinancialStateRptLine();

            financialStateRPTLine.AccountID = 0;
            financialStateRPTLine.AccountNum = 0;
            financialStateRPTLine.AccountName = name;
            financialStateRPTLine.AccountType = "R";
            financialStateRPTLine.AccountGroup = DeptBalanceTrialDataBuilder.ADJUSTMENTLINES;
            financialStateRPTLine.AccountGroupName = SimplyLanguage.Instance.GetString("Balance", "ADJDEPT");
            financialStateRPTLine.CurrencyID = Currencies.Instance.GetHomeCurrency().ID;
            financialStateRPTLine.AcctClass = (int)AccountClassType.ACCT_CLASS_NORMAL;
            financialStateRPTLine.Departments = null;

            InitializeBalances(financialStateRPTLine);

            ReportDataLines.Add(financialStateRPTLine);

            return financialStateRPTLine;
        }

        /// <summary>
        /// Subtotal and total lines are zeroed across every column. Every line is then cut to the
        /// first bank, e.g. 3 of 6 gives RemoveRange(3, 3).
        /// </summary>
        private void RemoveTemporaryBalances() {
            foreach (FinancialStateRptLine line in ReportDataLines) {
                AccountType acctType = AccountType.CreateAccounType(line.AccountType);
                if ((acctType.IsSubTotal() || acctType.IsTotal())) {
                    for (int i = 0; i < line.Balances.Count; i++) {
                        line.Balances[i] = 0;
                    }
                }
                line.Balances.RemoveRange(m_originalNumOfBalances, NumOfBalances - m_originalNumOfBalances);
            }

            // Resets the count so code that reads NumOfBalances afterwards matches the trimmed
            // lists.
            NumOfBalances = m_originalNumOfBalances;
        }
    }
}
