/*
 * Defines the column layout of the remittance detail report: nine columns with fixed ids 2 through
 * 10, each appended to AllColumns by InitDefault with a localized title, a tooltip, a width and an
 * alignment. RemittanceDetailReportBuilder.CreateColumnForID switches on these same id constants
 * to bind each column to a row property such as ChequeNum, Amt or Balance, so an id changed here
 * must be changed there too. Text columns align left and money columns align right. The amount,
 * adjustment, payment, balance and employee count columns take their titles from the same
 * RPTCOL_REMITSUM string keys that RemittanceSummaryReportColumns uses, so both reports show
 * matching headings.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
	///<summary>Remittance Details Report columns.</summary>
	public class RemittanceDetailReportColumns
	:
		ReportColumnsGeneric<RemittanceDetailReportColumns>
	{
		///<summary>Cheque Number column index.</summary>
		public const int ChequeNumber = 2;
		///<summary>Description column index.</summary>
		public const int Description = 3;
		///<summary>Job category column index.</summary>
		public const int JobCategory = 4;
		///<summary>Amount column index.</summary>
		public const int Amount = 5;
		///<summary>Period totals column index.</summary>
		public const int PeriodTotals = 6;
		///<summary>Adjustments column index.</summary>
		public const int AdjustmentsAmount = 7;
		///<summary>Payments column index.</summary>
		public const int PaymentsAmount = 8;
		///<summary>Balance column index.</summary>
		public const int BalanceAmount = 9;
		///<summary>Num employees column index.</summary>
		public const int NumEmployees = 10;
		
		///<summary>
		///To generate the default column titles and properties from DEL string file
		///</summary>
		public override void InitDefault()
		{
			//Chk #
            string title = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_DEDEXPDET_CHQNUM");
            // The cheque number tooltip is two strings from the Cdmenrep section joined by a line
            // break, unlike most columns here, whose tooltip is a line break followed by the title
            // text again.
            string tooltip = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_CHQNUM1") + 
                System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_CHQNUM2");
            // The second argument repeats the id value (2), and the width comes from
            // RD_CHEQUEWIDTH, which is 13.
            AllColumns.Add(new SimplyReportColumn(ChequeNumber, 2,
                RD_CHEQUEWIDTH, title, tooltip, HAlign.Left, HAlign.Left));

			//Description
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITDET_DESC");
            // The tooltip is a leading line break followed by the same text as the title.
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITDET_DESC");
            // The builder binds this id to the Description text property and also creates a
            // separate EmpId column for it with zero decimals.
            AllColumns.Add(new SimplyReportColumn(Description, 3,
                RD_DESCWIDTH, title, tooltip, HAlign.Left, HAlign.Left));
            
            //Job Category
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITDET_JOBCAT");
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITDET_JOBCAT");
            // This is the only column here that passes an extra false argument to the
            // SimplyReportColumn constructor.
            AllColumns.Add(new SimplyReportColumn(JobCategory, 4,
                RD_JOBCATWIDTH, title, tooltip, HAlign.Left, HAlign.Left, false));
            
            //Amount
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_AMOUNT");
            // From this column on, the titles come from RPTCOL_REMITSUM keys, the same ones the
            // summary report uses.
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_AMOUNT");
            AllColumns.Add(new SimplyReportColumn(Amount, 5,
                RD_AMOUNTWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
            
            //Period Totals
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITDET_PERIODTOT");
            // Period totals has a two-line tooltip from the Cdmenrep section, and the builder
            // turns this id into a total column instead of a property column.
            tooltip = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_PERIODTOT1") + 
                System.Environment.NewLine + SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_PERIODTOT2");
            AllColumns.Add(new SimplyReportColumn(PeriodTotals, 6,
                RD_PERIODTOTWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
            
            //Adjustments
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_ADJUSTMENTS");
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_ADJUSTMENTS");
            AllColumns.Add(new SimplyReportColumn(AdjustmentsAmount, 7,
                RD_ADJUSTWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
            
            //Payments
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_PAYMENTS");
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_PAYMENTS");
            AllColumns.Add(new SimplyReportColumn(PaymentsAmount, 8,
                RD_PAYMENTSWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
            
            //Balance
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_BALANCE");
            // The builder also creates a hidden BalanceSpecial column from this entry, so that the
            // balance is printed only once for each payroll authority and remittance pair.
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_BALANCE");
            AllColumns.Add(new SimplyReportColumn(BalanceAmount, 9,
                RD_BALANCEWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
            
            //Number of Employee
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_NUMEMP");
            // The employee count tooltip is the same two-line Cdmenrep pair that the summary
            // report uses for its count column.
            tooltip = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_NUMOFEMP1") + 
                System.Environment.NewLine + SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_NUMOFEMP2");
            // The builder makes this a total column with zero decimals, although its width is the
            // money width.
            AllColumns.Add(new SimplyReportColumn(NumEmployees, 10,
                    RD_NUMEMPWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
		}
		
		#region protected constant value
		/// <summary>
		/// Field initializers run before any base constructor, so these widths already hold their
		/// values whenever InitDefault is called.
		/// </summary>
		protected readonly int RD_CHEQUEWIDTH  = 13;
		protected readonly int RD_DESCWIDTH    = 35;
		protected readonly int RD_JOBCATWIDTH  = 20;
		/// <summary>
		/// Each numeric column uses the shared ReportColumns.MoneyWidth, and only the three text
		/// columns have fixed character widths.
		/// </summary>
		protected readonly int RD_AMOUNTWIDTH   = ReportColumns.MoneyWidth;
		protected readonly int RD_PERIODTOTWIDTH= ReportColumns.MoneyWidth;
		protected readonly int RD_ADJUSTWIDTH   = ReportColumns.MoneyWidth;
		protected readonly int RD_PAYMENTSWIDTH = ReportColumns.MoneyWidth;
		protected readonly int RD_BALANCEWIDTH  = ReportColumns.MoneyWidth;
		protected readonly int RD_NUMEMPWIDTH   = ReportColumns.MoneyWidth;
		#endregion
	}
}
