/*
 * Defines the columns of the Chart of Accounts report, with headings taken from the
 * NET_rpt_options strings. Three columns go into AllColumns: account number, account name and
 * class. The type column is not added on its own; it is attached to the name column, which
 * ChartOfAcctsReportBuilder.CreateColumns connects with a line.
 */
using System.Text;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ListReports
{
    public class ChartOfAcctsReportColumns : ReportColumnsGeneric<ChartOfAcctsReportColumns>
    {
        /// <summary>
        /// ChartOfAcctsReportBuilder.CreateColumnForID switches on these IDs, and
        /// ChartOfAcctsReportInfo hides columns by them.
        /// </summary>
        public const int NOCOLID = 1;
        public const int NAMECOLID = 2;
        public const int FUNCCOLID = 3;
        public const int CLASSCOLID = 4;

        public override void InitDefault()
        {
            string accountName = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_CHARTOFACCTS_ACCOUNTNAME");
            string accountNum = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_CHARTOFACCTS_ACCOUNTNO");
            string func = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_CHARTOFACCTS_TYPE");
            string classType = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_CHARTOFACCTS_CLASS");

            SimplyReportColumn funcCol = new SimplyReportColumn(FUNCCOLID, 3, 8, func, func, HAlign.Right, HAlign.Right);

            AllColumns.Add(new SimplyReportColumn(NOCOLID, 1, 9, accountNum, accountNum, HAlign.Right, HAlign.Right));
            AllColumns.Add(new SimplyReportColumnWithAttached(NAMECOLID, 2, 40, accountName, accountName, HAlign.Left, HAlign.Left, funcCol));
            AllColumns.Add(new SimplyReportColumn(CLASSCOLID, 4, 80, classType, classType, HAlign.Left, HAlign.Left));
        }

  
    }
}
