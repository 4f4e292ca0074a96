namespace Simply.Domain.Reports.FinancialReports.REGL
{
    using Sage.Simply.Common;
    using Sage.Simply.Common.Interfaces;
    using Sage.Simply.Domain.Entities;
    using Simply.Framework.Domain.Reports;
    using Reporting = Simply.Framework.Domain.Reports;
    using Simply.Domain.Data;
    using Simply.Domain.Utility;
    using Sage.Simply.DataTypes;
    
    /// <summary>
    /// This class encapsulates the dictionary portion of the Realized Gains and Losses report columns,
    /// and derives from the generic ReportColumns class.
    /// </summary>
    public class REGLReportColumns : ReportColumns
    {
        /// <summary>
        /// This enum contains the IDs of each of the columns in the report.
        /// </summary>
        public enum ColumnID
        {
            /// <summary>The ID of the column showing the date of the payment.</summary>
            PaymentDate = 0,
            /// <summary>The ID of the column showing the name of the customer or vendor taking part in the payment.</summary>
            Name,
            /// <summary>The ID of the column showing the invoice source.</summary>
            InvoiceSource,
            /// <summary>The ID of the column showing the payment number.</summary>
            PaymentNumber,
            /// <summary>The ID of the column showing the transaction number of the payment.</summary>
            TransNumber,
            /// <summary>The ID of the column showing the amount of the payment that this gain or loss is based on.</summary>
            Amount,
            /// <summary>The ID of the column showing the exchange rate of the invoice involved in the payment.</summary>
            InvoiceExchRate,
            /// <summary>The ID of the column showing the payment exchange rate.</summary>
            PaymentExchRate,
            /// <summary>The ID of the column showing the resulting gain or loss.</summary>
            GainLoss,
        };

        /// <summary>
        /// Width of the invoice source and payment number columns, in the same units as DateWidth.
        /// </summary>
        private readonly int REGLSOURCEWIDTH = 27;
        /// <summary>
        /// Width of the customer or vendor name column.
        /// </summary>
        private readonly int REGLNAMWIDTH = 31;
        
		/// <summary>
        /// This method is where the report column definitions are initialised.
        /// </summary>
        public override void InitDefault()
        {
			// Assign the names of the headers for the columns.
			string Date			= SimplyLanguage.Instance.GetString ("rpt_options", "RPTCOL_REALGAINLOSS_DATE");
			string Name			= SimplyLanguage.Instance.GetString ("rpt_options", "RPTCOL_REALGAINLOSS_NAME");
			string Source		= SimplyLanguage.Instance.GetString ("rpt_options", "RPTCOL_REALGAINLOSS_SRCNO");
			string PaymentNo	= SimplyLanguage.Instance.GetString ("rpt_options", "RPTCOL_REALGAINLOSS_PMTNO");
			string TransNo		= SimplyLanguage.Instance.GetString ("rpt_options", "RPTCOL_REALGAINLOSS_JOURNO");
			string Amount		= SimplyLanguage.Instance.GetString ("rpt_options", "RPTCOL_REALGAINLOSS_AMT");
			string SourceRate	= SimplyLanguage.Instance.GetString ("rpt_options", "RPTCOL_REALGAINLOSS_SRCRATE");
			string PaymentRate	= SimplyLanguage.Instance.GetString ("rpt_options", "RPTCOL_REALGAINLOSS_PMTRATE");
			string GainOrLoss	= SimplyLanguage.Instance.GetString ("rpt_options", "RPTCOL_REALGAINLOSS_GAIN");
			// Column headers for the invoice, payment and transaction numbers, whose short names
			// come from different string tables.
			string columnHeader1 = SimplyLanguage.Instance.GetString("regl", "REGLINVNUM");
			string columnHeader2 = SimplyLanguage.Instance.GetString("regl", "REGLPMTNUM");
            string columnHeader3 = TerminologyBridge.Create().REGLTranNumberColHeader;
            // The amount column uses the general ledger multicurrency amount header.
            string columnHeader4 = SimplyLanguage.Instance.GetString("Genledre", "GLMULTICURRAMT");
            // For the rate and gain columns, the long header and the short header are the same
            // string.
            string columnHeader5 = SourceRate;
            string columnHeader6 = PaymentRate;
            string columnHeader7 = GainOrLoss;

			// Add columns to report.
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.PaymentDate, 0,
                Reporting.ReportColumns.DateWidth, Date, Date, HAlign.Left, HAlign.Left));
            // The second argument is the display position, and it matches each column's enum
            // value.
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.Name, 1,
                REGLNAMWIDTH, Name, Name, HAlign.Left, HAlign.Left));
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.InvoiceSource, 2,
                REGLSOURCEWIDTH, Source, columnHeader1, HAlign.Left, HAlign.Left));
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.PaymentNumber, 3,
                REGLSOURCEWIDTH, PaymentNo, columnHeader2, HAlign.Left, HAlign.Left));
            // The transaction number column is two wider than a money column.
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.TransNumber, 4,
                Reporting.ReportColumns.MoneyWidth + 2, TransNo, columnHeader3, HAlign.Left, HAlign.Left));
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.Amount, 5, 
				Reporting.ReportColumns.MoneyWidth, Amount, columnHeader4, HAlign.Right, HAlign.Right));
			this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.InvoiceExchRate, 6, 
				Reporting.ReportColumns.MoneyWidth, SourceRate, columnHeader5, HAlign.Right, HAlign.Right));
			this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.PaymentExchRate, 7, 
				Reporting.ReportColumns.MoneyWidth, PaymentRate, columnHeader6, HAlign.Right, HAlign.Right));
			this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.GainLoss, 8, 
				Reporting.ReportColumns.MoneyWidth, GainOrLoss, columnHeader7, HAlign.Right, HAlign.Right));
		}
        
		/// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Returns a copy of this column collection.</returns>
        public override object Clone()
        {
            REGLReportColumns clone = new REGLReportColumns();
            CopyTo(clone);
            return clone;
        }

		/// <summary>
		/// Determines whether the specified object is equal to this column collection.
		/// </summary>
		/// <param name="o">The object to compare.</param>
		/// <returns>Returns True if the object is equal to this column collection.</returns>
		public override bool Equals(object o)
        {
            if (o == null)
                return false;

            if (this.GetType() != o.GetType())
                return false;

            // The cast is never used, and equality comes from the base class after the exact type
            // check.
            REGLReportColumns oColumns = (REGLReportColumns)o;

            return base.Equals(o);
        }

		/// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		/// <summary>
		/// protected method used in the cloning of objects derived from this object.
		/// </summary>
		/// <param name="obj">The object that this column collection will be cloned too.</param>
		protected override void CopyTo(object obj)
        {
            // This class adds no state of its own, so copying only what the base class holds makes
            // a complete clone.
            base.CopyTo(obj);
        }
    }
}
