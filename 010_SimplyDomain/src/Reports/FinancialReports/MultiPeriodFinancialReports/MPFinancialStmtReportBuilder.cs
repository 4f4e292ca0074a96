using System.Collections;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    /// <summary>
    /// This is an abstract Report Builder class for MultiPeriod Financial Reports
    /// </summary>
    public abstract class MPFinancialStmtReportBuilder : FinancialStateReportBuilderBase
    {
        /// <summary>
        /// Create a <see cref="FinancialStateDataBuilder"/> for the report 
        /// </summary>
        protected abstract FinancialStateDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances);

        /// <summary>
        /// Create a <see cref="FinancialStateDataBuilderOptions"/> object for the report, using the user-set
        /// report options. Note that this method is called multiple times to build each balance/period of
        /// data.  The dates should be set in this method based on the builder options.
        /// </summary>
        /// <param name="index"> The index of the Period to create a DataBuilderOption</param>
        /// <returns>The new <see cref="FinancialStateDataBuilderOptions"/> object</returns>
        protected abstract FinancialStateDataBuilderOptions CreateDataBuilderOptions(int index,
                                                                                     bool buildDepartment,
                                                                                     IList selectedDeptIDs);

        /// <summary>
        /// The options model that is passed on to the DataBuilder. This should have been downcast to <see cref="MPFinancialStmtReportOptions"/>.
        /// </summary>
        protected MPFinancialStmtReportOptions MPFinancialStmtReportOptions
        {
            get { return OptionsModel as MPFinancialStmtReportOptions; }
        }

        /// <summary>
        /// The Number of additional balances (periods) to include in the data
        /// </summary>
        protected override int NumberOfBalancesPerRow
        {
            get { return MPFinancialStmtReportOptions.PeriodsToReport.Count; }
        }

        private bool m_hasBuilt = false;


        /// <summary>
        /// Period wording placed into the partial-period prompt. The income statement overrides it.
        /// </summary>
        protected virtual string GetPeriodName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Misc", "MISC_MPREPORTDATE");
            }
        }

        private bool HasBuilt
        {
            get { return m_hasBuilt; }
            set { m_hasBuilt = value; }
        }

        /// <summary>
        /// The partial-period question is asked only on the first build, so later rebuilds keep the
        /// user's earlier answer in IncludeLastPeriod.
        /// </summary>
        protected override bool InitBeforeBuild()
        {
            if (!HasBuilt)
            {
                HasBuilt = true;
                CheckReportPeriods();
            }

            // The build is refused when not every historical account is linked for the fiscal year
            // of the report start date.
            if (base.InitBeforeBuild() == true)
            {
                int fiscalYear = Company.Instance.GetFiscalYearFromDate(MPFinancialStmtReportOptions.DateRange.StartDate);
                if (!SAReport.AreAllHistAccountsLinkedFromYear(fiscalYear))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Produces one row set that carries one balance per period in PeriodsToReport. An empty
        /// period list gives an empty report rather than an error.
        /// </summary>
        protected override RawData CreateRawData()
        {
            if (MPFinancialStmtReportOptions.PeriodsToReport.Count == 0)
            {
                return new ListData(new List<FinancialStateRptLine>());
            }

            // The comparative util is used because each row holds several balances.
            FinancialStateDataBuilderUtil util = new FinancialStateDataBuilderComparativeUtil();
            FinancialStateDataBuilder dataBuilder = CreateDataBuilder(util, NumberOfBalancesPerRow);

            bool showDepts = MPFinancialStmtReportOptions.ShowDepartments;
            IList selectedDeptIDs = MPFinancialStmtReportOptions.SelectDepts.SelectedItemIdList;

            for (int i = 0; i < MPFinancialStmtReportOptions.PeriodsToReport.Count; ++i)
            {
                FinancialStateDataBuilderOptions options = CreateDataBuilderOptions(i, showDepts, selectedDeptIDs);

                // The builder is initialised once with the first period's options. Every period,
                // including the first, then adds its own set of balances.
                if (i == 0)
                {
                    dataBuilder.Initialize(options, ProgressManager);
                }

                dataBuilder.BuildOneSetOfBalances(options);
            }

            // Runs only after all periods have been built, since it works on the complete
            // per-period data.
            dataBuilder.BuildCommonBalances();

            return new ListData(dataBuilder.ReportDataLines);
        }

        /// <summary>
        /// Asks the user whether to include a short last period, and runs only when the periods do
        /// not divide the date range evenly. Its answer must be set before the dates list is
        /// filled.
        /// </summary>
        protected void CheckReportPeriods()
        {
            if (!MPFinancialStmtReportOptions.AreDatesInReportDateRange())
            {
                string message;
                // Latest order wants the extra period at the end and the other order at the start,
                // so each uses its own prompt text.
                if (MPFinancialStmtReportOptions.PeriodOrder == MPFinancialStmtReportOptions.PeriodOrderEnum.LatestToEarliest)
                {
                    message = SimplyLanguage.Instance.GetString("Alert", "ALRT_MPINCEXTRALTST");
                }
                else
                {
                    message = SimplyLanguage.Instance.GetString("Alert", "ALRT_MPINCEXTRAERLY");
                }
                string period = GetPeriodName;
                message = string.Format(message, period);
                if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None,
                    message)) == AlertResult.Yes)
                {
                    MPFinancialStmtReportOptions.IncludeLastPeriod = true;
                }
                else
                {
                    MPFinancialStmtReportOptions.IncludeLastPeriod = false;
                }
            }
        }
        #region Constructors
        #endregion
    }
}
