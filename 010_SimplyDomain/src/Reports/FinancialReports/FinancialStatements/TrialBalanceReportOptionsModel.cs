/*
 * Options model for the trial balance report. It decides which report types are offered and how
 * the stored type is read back. It also controls when foreign-currency balances can and do appear,
 * the options title, and the template settings for given report-center ids. ShowForeign is kept in
 * the shared ReportOptions record as RadioBtn3, and changing it refreshes column visibility at
 * once. The report type list and the ReportTypeValue getter agree: when the company is ReadyGEN,
 * the Historical type is neither offered nor reported, and a stored Historical is read as Normal.
 */
using System;
using System.Text;
using Simply.Domain.LedgersUtil;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class TrialBalanceReportOptionsModel : BalanceTrialReportOptionsModel
    {
        public TrialBalanceReportOptionsModel()
            : base()
        {
        }

        #region Report Customization
        public override int ReportTypeValue
        {
            get
            {
                // Only the read is remapped; the setter stores the raw value, so a stored
                // Historical reads as Historical again if ReadyGEN becomes false. Example: stored
                // Historical with ReadyGEN true reads as Normal.
                FinancialStateReportOptionsModel.ReportTypeEnum type = (FinancialStateReportOptionsModel.ReportTypeEnum)base.ReportTypeValue;
                // Overrides Historical if GEN to Normal
                if (type == FinancialStateReportOptionsModel.ReportTypeEnum.Historical
                    && Company.Instance.ReadyGEN)
                {
                    type = FinancialStateReportOptionsModel.ReportTypeEnum.Normal;
                }
                
                return (int)type;
            }
            set
            {
                base.ReportTypeValue = value;
            }
        }

        public override string ReportOptionsTitle
        {
            get
            {
                // Change title for Cash Accounting
                if (CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHTBTITLE");
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("Trial", "TRIALBAL");
                }
            }
        }

        public override bool ShowDateRangeToolBar
        {
            get
            {
                // The date range toolbar is hidden for Historical reports and otherwise follows
                // the base rule.
                return ReportType != FinancialStateReportOptionsModel.ReportTypeEnum.Historical
                    && base.ShowDateRangeToolBar;
            }
        }

        // Don't check CompPrim.IsDateRangeAccountingMethod here since the Normal & Historical has
        // been handled by ReportTypeValue.
        public override bool UseComparativeCheckbox
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The DependsOn attributes list the properties whose changes affect this value.
        /// </summary>
        [DependsOn("ReportTypeValue")]
        [DependsOn("IsSecondComparativeHistorical")]
        [DependsOn("FiscalYear")]
        [DependsOn("IsFirstComparativeHistorical")]
        public virtual bool CanShowForeign
        {
            get
            {
                // Checks run in order and each one gives false: no multi-currency, a
                // non-comparative report with FiscalYear below 1000, or a comparative report with
                // either comparative historical. Every other case gives true.
                if (!CompOther.Instance.UseMultiCurr)
                {
                    return false;
                }

                if (NotComparative && FiscalYear < 1000)
                {
                    return false;
                }

                if (Comparative)
                {
                    if (IsFirstComparativeHistorical || IsSecondComparativeHistorical)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public bool ShowForeign
        {
            // RadioBtn3 holds 1 for on and 2 for off; any other stored value reads as off.
            get { return ReportOptions.RadioBtn3 == 1; }
            set
            {
                // Setting the current value does nothing. PostPropertySet sits in finally, so it
                // runs after PrePropertySet even if storing the value or ShowHideColumns throws.
                if (ShowForeign != value)
                {
                    try
                    {
                        PrePropertySet("ShowForeign", ShowForeign, value);
                        ReportOptions.RadioBtn3 = (short)(value ? 1 : 2);
                        ShowHideColumns();
                    }
                    finally
                    {
                        PostPropertySet("ShowForeign", value);
                    }
                }
            }
        }

        public override bool CanShowNotes
        {
            get
            {
                return false;
            }
        }

        // Supress subgrouped accts not in Premium Ed
        public override bool CanSuppressSubGroupAccts
        {
            get { return false; }
        }

        public virtual string HistoricOpeningBalanceName
        {
            get { return SimplyLanguage.Instance.GetString("Balance", "BALREP4"); }
        }

        #endregion Report Customization

        #region Options Management

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // Default templates start with foreign balances hidden, applied after the base
            // defaults.
            ShowForeign = false;
        }

        /// <summary>
        /// Ids other than the two listed get only the base template settings.
        /// </summary>
        public override void InitAsReportCenterTemplate(int reportID)
        {
            base.InitAsReportCenterTemplate(reportID);
            if (reportID == 420) // regular comparative
            {
                Comparative = true;
                return;
            }
            if (reportID == 421) // historical comparative
            {
                ReportType = ReportTypeEnum.Historical;
                return;
            }
        }
        #endregion

        // Handles the Report Type combo box control
        // Overrides the default BalanceTrialReportOptionModel
        // so we can add additional/custom report options
        public override Sage.Simply.Common.ListItemCollection CreateReportTypeCollection()
        {
            // Normal and Comparative are always appended after the base entries; Historical is
            // appended only when the company is not ReadyGEN.
            ListItemCollection myList = base.CreateReportTypeCollection();
            myList.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "TRIALBAL"), (int)ReportTypeEnum.Normal);
            myList.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "COMPTRIALBAL"), (int)ReportTypeEnum.Comparative);
            if (!Company.Instance.ReadyGEN)
            {
                myList.AddOneDataLine(HistoricOpeningBalanceName, (int)ReportTypeEnum.Historical);
            }
            return myList;
        }

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
        {
            // The report info object comes from VersionFactoryDomain, which receives this options
            // model.
            return VersionFactoryDomain.Instance.CreateTrialBalanceReportInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            return 242;
        }
    }
}
