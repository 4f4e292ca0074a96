/*
 * Supplies the trial balance report's identity and presentation: export file name, title, report
 * id, builder and column set. The title is worked out from the options model on each read.
 * ShowHideColumns lets the base show or hide its columns first, then sets the local balance column
 * from the options' ShowForeign flag.
 */
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class TrialBalanceReportInfo : TrialBalanceBaseReportInfo
    {
        #region Constructor
        public TrialBalanceReportInfo(ReportOptionsModel option)
            : base(option)
        {
        }
        #endregion

        #region Core Specific
        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", "TRIALBAL_FILE"); }
        }

        /// <summary>
        /// A non-comparative title gains a space and then, for the Normal type, the as-at label and
        /// the formatted fiscal as-at date. For any other type it gains the historic opening
        /// balance name instead. A comparative title instead passes the plain title into the
        /// TBCOMPARATIVE format string as argument 0.
        /// </summary>
        public override string ReportTitle
        {
            get
            {
                string reportTitle = "";
                // Change title for Cash Accounting
                if (CompOther.Instance.IsCashAccounting)
                {
                    reportTitle = SimplyLanguage.Instance.GetString("Cash", "CASHTBTITLE");
                }
                else
                {
                    reportTitle = SimplyLanguage.Instance.GetString("Trial", "TRIALBAL");
                }

                if (TrialBalanceReportOptionsModel.NotComparative)
                {
                    // Add As At date info to title
                    reportTitle += " ";
                    if (TrialBalanceReportOptionsModel.IsNormal)
                    {
                        reportTitle += SimplyLanguage.Instance.GetString("Balance", "BALASAT");
                        reportTitle += " ";
                        reportTitle += new DateFormatReport().FormatDate(TrialBalanceReportOptionsModel.FiscalAsAtDate.AsAtDate);
                    }
                    else
                    {
                        reportTitle += TrialBalanceReportOptionsModel.HistoricOpeningBalanceName;
                    }
                }
                else
                {
                    reportTitle = string.Format(SimplyLanguage.Instance.GetString("NET_rpt_options", "TBCOMPARATIVE"), reportTitle);
                }

                return reportTitle;
            }
        }

        /// <summary>
        /// ReportTitle and ShowHideColumns need the options to be a TrialBalanceReportOptionsModel;
        /// for any other type this returns null.
        /// </summary>
        protected TrialBalanceReportOptionsModel TrialBalanceReportOptionsModel
        {
            get { return OptionsModel as TrialBalanceReportOptionsModel; }
        }
        #endregion

        #region FrameWork implementation

        /// <summary>
        /// This is the same id that the options model returns from CreateReportTypeID.
        /// </summary>
        public override int CreateReportID()
        {
            return 242;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new TrialBalanceReportBuilder();
        }

        #endregion

        /// <summary>
        /// The collection holds exactly one TrialBalanceReportColumns, which ShowHideColumns reads
        /// at index 0.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList CreateReportColumnsColl()
        {
            IBasicList list = new BasicList<ReportColumns>();
            list.Add(new TrialBalanceReportColumns());
            return list;
        }

        public override void ShowHideColumns()
        {
            base.ShowHideColumns();

            // The column is hidden when ShowForeign is false and shown when it is true.
            ReportColumns rc = this.ReportColumnsColl[0] as ReportColumns;

            // Hide the foreign column if necessary
            if (rc != null)
                rc.HideColumn((int)TrialBalanceReportColumns.EnumReportColumns.LocalBalanceColumn, !(this.OptionsModel as TrialBalanceReportOptionsModel).ShowForeign);

        }

    }
}
