using System.Data.OleDb;

using Sage.DALRONO.RALNONO.Framework.Common;  // for LogTableShell
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Utility;

using Sage.Simply.Common;

using Sage.Simply.Domain;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;

using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;

using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.BankAcctTransReport
{
    /// <summary>
    /// The report builder used for the bank account transactions report.
    /// The general ledger report builder does the data processing work.
    /// </summary>
    public class BankAcctTransReportBuilder : GeneralLedgerReportBuilderPro
    {
        #region constructors
        public BankAcctTransReportBuilder()
        {

        }
        #endregion

    }   // end class BankAcctTransReportBuilder
}
