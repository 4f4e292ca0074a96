/*
 * Defines the column sets for the summary and detailed DedExp reports. Each InitDefault appends
 * SimplyReportColumn entries to AllColumns with a localized title and description from
 * SimplyLanguage, a width and alignments. The public int constants are the column ids that report
 * builders switch on; DedExpDetReportBuilder.CreateColumnForID uses the detail set. The detail ids
 * start at 2, not 0, so the two sets do not share numbering.
 */
using System;
using System.Text;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Data;

namespace Simply.Domain.Reports.PayrollReports.DeductionExpenseReport
{
    public class DedExpSumReportColumns : ReportColumnsGeneric<DedExpSumReportColumns>
    {
        /// <summary>
        /// The amount and employee-count widths both use ReportColumns.MoneyWidth.
        /// </summary>
        protected readonly int DES_DEDEXPNAMEWIDTH = 30;
        protected readonly int DES_AMOUNTWIDTH = ReportColumns.MoneyWidth;
        protected readonly int DES_NUMEMPWIDTH = ReportColumns.MoneyWidth;

        /// <summary>
        /// Each constant is passed as both of the first two SimplyReportColumn arguments.
        /// </summary>
        public const int DedExpName = 0;
        public const int Amount = 1;
        public const int NumEmp = 2;

        /// <summary>
        /// For the name and amount columns, the description is the title string with a line break
        /// put in front. For the employee-count column, two resource strings are joined around a
        /// line break instead.
        /// </summary>
        public override void InitDefault()
        {
            string name = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPSUM_NAME");
            string nameDesc = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPSUM_NAME");
            AllColumns.Add(new SimplyReportColumn(DedExpName, DedExpName, DES_DEDEXPNAMEWIDTH, name, nameDesc, HAlign.Left, HAlign.Left));
            // The resource key is spelled "RPTCOL_DEDEXPSUM_AMOUT" and must match the language
            // resource exactly.
            string payNum = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPSUM_AMOUT");
            string payNumDesc = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPSUM_AMOUT");
            AllColumns.Add(new SimplyReportColumn(Amount, Amount, DES_AMOUNTWIDTH, payNum, payNumDesc, HAlign.Right, HAlign.Right));
            string numEmp = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPSUM_NUMEMP");
            string numEmpDesc = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_NUMOFEMP1") + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_NUMOFEMP2");
            AllColumns.Add(new SimplyReportColumn(NumEmp, NumEmp, DES_NUMEMPWIDTH, numEmp, numEmpDesc, HAlign.Right, HAlign.Right));
        }
    }

    /// <summary>
    /// Columns for the detailed report, matched by id in DedExpDetReportBuilder.CreateColumnForID.
    /// </summary>
    public class DedExpDetReportColumns : ReportColumnsGeneric<DedExpDetReportColumns>
    {
        protected readonly int DED_DEDEXPNAMEWIDTH = 30;
        protected readonly int DED_DATEWIDTH = 13;
        protected readonly int DED_CHQWIDTH = 13;
        protected readonly int DED_DESCWIDTH = 35;
        protected readonly int DED_JOBCATWIDTH = 25;
        protected readonly int DED_AMOUNTWIDTH = ReportColumns.MoneyWidth;
        protected readonly int DED_PERIODTOTWIDTH = ReportColumns.MoneyWidth;
        protected readonly int DED_NUMEMPWIDTH = ReportColumns.MoneyWidth;

        /// <summary>
        /// Changing any of these values requires changing the switch in CreateColumnForID, or the
        /// column gets no binding.
        /// </summary>
        public const int ChequeNum = 2;
        public const int EmpName = 3;
        public const int JobCat = 4;
        public const int Amount = 5;
        public const int PeriodTotals = 6;
        public const int NumEmp = 7;

        /// <summary>
        /// Adds six columns in this order: cheque, employee, job category, amount, period totals
        /// and employee count. The JobCat and NumEmp columns pass an extra false argument that the
        /// others leave out.
        /// </summary>
        public override void InitDefault()
        {
            string chqNum = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPDET_CHQNUM");
            string chqNumDesc = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_CHQNUM1") + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_CHQNUM2");
            AllColumns.Add(new SimplyReportColumn(ChequeNum, ChequeNum, DED_CHQWIDTH, chqNum, chqNumDesc, HAlign.Right, HAlign.Right));
            
            // Uses the DESC resource key and DED_DESCWIDTH, while the builder binds this column to
            // the EmpName property.
            string desc = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPDET_DESC");
            string descDesc = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPDET_DESC");
            AllColumns.Add(new SimplyReportColumn(EmpName, EmpName, DED_DESCWIDTH, desc, descDesc, HAlign.Left, HAlign.Left));
            
            string jobcat = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPDET_JOBCAT");
            string jobcatDesc = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPDET_JOBCAT");
            AllColumns.Add(new SimplyReportColumn(JobCat, JobCat, DED_JOBCATWIDTH, jobcat, jobcatDesc, HAlign.Left, HAlign.Left, false));
            
            // Reuses the summary report's amount resource key.
            string payNum = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPSUM_AMOUT");
            string payNumDesc = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPSUM_AMOUT");
            AllColumns.Add(new SimplyReportColumn(Amount, Amount, DED_AMOUNTWIDTH, payNum, payNumDesc, HAlign.Right, HAlign.Right));
            
            string periodTot = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPDET_PERIODTOT");
            string periodTotDesc = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPDET_PERIODTOT");
            AllColumns.Add(new SimplyReportColumn(PeriodTotals, PeriodTotals, DED_PERIODTOTWIDTH, periodTot, periodTotDesc, HAlign.Right, HAlign.Right));
            
            string numEmp = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPSUM_NUMEMP");
            string numEmpDesc = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_NUMOFEMP1") + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_NUMOFEMP2");
            AllColumns.Add(new SimplyReportColumn(NumEmp, NumEmp, DED_NUMEMPWIDTH, numEmp, numEmpDesc, HAlign.Right, HAlign.Right,false));        
        }
    }
}
