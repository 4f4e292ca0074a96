using System;
using System.Data.OleDb;
using System.Text;
using System.Data;
using System.IO;

using Sage.Simply.Common;
using Sage.Simply.Domain;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// This class is a revision of old DrillDownReport.cs;
    ///        the specific information about General ledger has been deleted;
    /// </summary>
    [Serializable]
    public abstract class DrillDownToGLAcctReport : DrillDownToReport
    {
        /// <summary>
        /// The drill-down status text fills the localized ledger name into the format string.
        /// </summary>
        public override string StatusString
        {
            get
            {
                string s = SimplyLanguage.Instance.GetString("NET_Status", "STAT_DD_GL");
                s = string.Format(s, TerminologyBridge.Create().GeneralLedgerNameForDrillDown);
                return s;
            }
        }

    }
}
