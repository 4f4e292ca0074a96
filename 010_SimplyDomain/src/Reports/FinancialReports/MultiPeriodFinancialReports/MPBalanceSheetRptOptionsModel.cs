/*
 * Options model for the multi-period balance sheet. Period dates and range checks are inherited
 * from MPBalanceTrialReportOptionsModel, and this class adds only the title, the default report
 * info and the report type ID.
 */
using ReportID = Sage.Simply.DataTypes.ReportID;
using System;

using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    public class MPBalanceSheetRptOptionsModel : MPBalanceTrialReportOptionsModel
    {
        #region Constructors
        public MPBalanceSheetRptOptionsModel() : base() { }
        #endregion
        #region Methods
        public override String ReportOptionsTitle
        {
            get
            {
                if (CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHMPBALSHEET");
                }
                return SimplyLanguage.Instance.GetString("Trial", "MPBALSHEET");
            }
        }

        /// <summary>
        /// Passes itself so the report info is built around these options.
        /// </summary>
        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new MPBalanceSheetRptInfo(this);
        }

        /// <summary>
        /// Returns the same ID as MPBalanceSheetRptInfo.CreateReportID, since both identify this
        /// report.
        /// </summary>
        protected override int CreateReportTypeID()
        {
            return (int)ReportID.MP_BalanceSheet;
        }
        #endregion
    }
}
