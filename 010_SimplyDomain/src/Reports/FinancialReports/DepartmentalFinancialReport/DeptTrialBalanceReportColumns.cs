/*
 * Column set for the departmental trial balance. It shows an account number and takes its account
 * column header from the localized resources.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptTrialBalanceReportColumns : DeptFinancialStmtReportColumns
    {
        public DeptTrialBalanceReportColumns()
            : base()
        {
        }
        #region Mandatory Overriden Methods
        protected override bool HasAccountNumber
        {
            get { return true; }
        }

        protected override string AccountColumnHeaderName
        {
            get { return SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC"); }
        }

        public override object Clone()
        {
            // Clone creates a new instance of this type so the copy keeps these overrides, then
            // CopyTo fills in the column state.
            DeptTrialBalanceReportColumns clone = new DeptTrialBalanceReportColumns();
            this.CopyTo(clone);
            return clone;
        }
        #endregion
    }
}
