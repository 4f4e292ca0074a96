/*
 * Defines the six columns shared by project income style detail reports, in a fixed order: date,
 * description, source, journal number, amount and cumulative. InitDefault looks up each column's
 * titles in the language resources and appends the column to AllColumns. Each column's display
 * order is the current count, so it equals the column's ID constant. The allocation detail columns
 * inherit this layout as is.
 */
using System.Text;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;        
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ProjectReports
{
    /// <summary>
    /// Holds the columns of the project income detail report.
    /// </summary>
    public abstract class ProjectIncomeDetReportColumnsBase : ReportColumns
    {
        /// <summary>
        /// These are column IDs. Each one also equals the position InitDefault adds it at, because
        /// the columns are appended in this same order.
        /// </summary>
        public const int Date = 0;
        public const int Description = 1;
        public const int Source = 2;
        public const int JournalNum = 3;
        public const int Amount = 4;
        public const int Cumulative = 5;

        /// <summary>
        /// Description is the only column whose width is set here. The others use widths defined on
        /// ReportColumns.
        /// </summary>
        private const int DescWidth = 39;

        /// <summary>
        /// This must run on an empty AllColumns. CurrentColumnOrder counts the existing entries, so
        /// any column already present would push every order away from its ID.
        /// </summary>
        public override void InitDefault()
        {
            string strColTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_PRJINCALLOC_DATE");
            AllColumns.Add(new SimplyReportColumn(Date, CurrentColumnOrder, 
                                                  ReportColumns.DateWidth,
                                                  strColTitle, strColTitle, HAlign.Left, HAlign.Left));

            strColTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PROJINCOMDET_NAME");
            AllColumns.Add(new SimplyReportColumn(Description, CurrentColumnOrder, 
                                                  DescWidth,
                                                  strColTitle, strColTitle, HAlign.Left, HAlign.Left));

            strColTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_PRJINCALLOC_SOURCE");
            AllColumns.Add(new SimplyReportColumn(Source, CurrentColumnOrder, 
                                                  ReportColumns.SourceWidth,
                                                  strColTitle, strColTitle, HAlign.Left, HAlign.Left));

            // Journal number is the only column whose second title differs from its first. The
            // second title comes from a different resource file.
            string strColTitle2 = SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGJE");
            strColTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_PRJINCALLOC_JNUM");
            AllColumns.Add(new SimplyReportColumn(JournalNum, CurrentColumnOrder, 
                                                    ReportColumns.JourNumWidth,
                                                    strColTitle, strColTitle2, HAlign.Left, HAlign.Left));

            strColTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PROJINCOMDET_AMT");
            // Amount and cumulative are both right-aligned and sized with the big money width.
            AllColumns.Add(new SimplyReportColumn(Amount, CurrentColumnOrder,
                                                  BigMoneyWidth,
                                                  strColTitle, strColTitle,
                                                  HAlign.Right, HAlign.Right));

            strColTitle = SimplyLanguage.Instance.GetString("Projrep", "PRJRCUMULATIVE");
            AllColumns.Add(new SimplyReportColumn(Cumulative, CurrentColumnOrder, ReportColumns.BigMoneyWidth, 
                                                  strColTitle, strColTitle, HAlign.Right, HAlign.Right));
        }

        /// <summary>
        /// Gets the current column order.
        /// </summary>
        protected int CurrentColumnOrder
        {
            get
            {
                // Reading this before each Add gives 0 for the first column, 1 for the second, and
                // so on.
                return AllColumns.Count;
            }
        }
    }
}
