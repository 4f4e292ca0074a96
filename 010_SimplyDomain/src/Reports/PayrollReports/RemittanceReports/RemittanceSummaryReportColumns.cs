/*
 * Defines the six columns of the remittance summary report, with ids 0 through 5: the payroll
 * authority name, then amount, adjustments, payments, balance and employee count. InitDefault
 * appends each one to AllColumns in id order with a localized title, tooltip, width and alignment.
 * The name column aligns left with a fixed width of 16, and the other columns align right at the
 * shared money width. The value columns use the same RPTCOL_REMITSUM keys as the detail report, so
 * the headings match between the two reports.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
	///<summary>Remittance Summary Report columns.</summary>
	public class RemittanceSummaryReportColumns
	:
		ReportColumnsGeneric<RemittanceSummaryReportColumns>
	{
		///<summary>Pay Auth name column index.</summary>
		public const int PayableName = 0;
		///<summary>Amount column index.</summary>
		public const int Amount = 1;
		///<summary>Adjustments column index.</summary>
		public const int AdjustmentsAmount = 2;
		///<summary>Payments column index.</summary>
		public const int PaymentsAmount = 3;
		///<summary>Balance column index.</summary>
		public const int BalanceAmount = 4;
		///<summary>Number of employees column index.</summary>
		public const int NumEmployees = 5;
		
		///<summary>
		///To generate the default column titles and properties from DEL string file
		///</summary>
		public override void InitDefault()
		{
            // The title and tooltip both come from the rpt_options section, and the tooltip is a
            // line break followed by the title text again.
            string title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_PAYABLE");
            string tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_PAYABLE");
            // The second argument repeats the id value (0).
            this.AllColumns.Add(new SimplyReportColumn(PayableName, 0,
                    RS_PAYABLEWIDTH, title, tooltip, HAlign.Left, HAlign.Left));
            
            //Amount
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_AMOUNT");
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_AMOUNT");
            this.AllColumns.Add(new SimplyReportColumn(Amount, 1,
                    RS_AMOUNTWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
            
            //Adjustments
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_ADJUSTMENTS");
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_ADJUSTMENTS");
            this.AllColumns.Add(new SimplyReportColumn(AdjustmentsAmount, 2,
                    RS_ADJUSTWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
            
            //Payments
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_PAYMENTS");
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_PAYMENTS");
            this.AllColumns.Add(new SimplyReportColumn(PaymentsAmount, 3,
                    RS_PAYMENTSWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
            
            //Balance
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_BALANCE");
            tooltip = System.Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_BALANCE");
            this.AllColumns.Add(new SimplyReportColumn(BalanceAmount, 4,
                    RS_BALANCEWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
            
            //Number of Employee
            title =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REMITSUM_NUMEMP");
            // Only the employee count column has a two-line tooltip, built from two Cdmenrep
            // strings joined by a line break.
            tooltip = SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_NUMOFEMP1") + 
                System.Environment.NewLine + SimplyLanguage.Instance.GetString("Cdmenrep", "REMIT_NUMOFEMP2");
            // The second argument repeats the id value (5), which matches the NumEmployees
            // constant.
            this.AllColumns.Add(new SimplyReportColumn(NumEmployees, 5,
                RS_NUMEMPWIDTH, title, tooltip, HAlign.Right, HAlign.Right));
		}
		
		#region protected constant value
		/// <summary>
		/// Field initializers run before any base constructor, so these widths are set whenever
		/// InitDefault runs.
		/// </summary>
		protected readonly int RS_PAYABLEWIDTH  = 16;
		/// <summary>
		/// Every value column shares ReportColumns.MoneyWidth, and only the name column has its own
		/// width.
		/// </summary>
		protected readonly int RS_AMOUNTWIDTH    = ReportColumns.MoneyWidth;
		protected readonly int RS_ADJUSTWIDTH    = ReportColumns.MoneyWidth;
		protected readonly int RS_PAYMENTSWIDTH  = ReportColumns.MoneyWidth;
		protected readonly int RS_BALANCEWIDTH   = ReportColumns.MoneyWidth;
		protected readonly int RS_NUMEMPWIDTH    = ReportColumns.MoneyWidth;
		#endregion
	}
}
