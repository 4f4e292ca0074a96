namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    using System;
    using Sage.Simply.DataTypes;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Data;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;

    /// <summary>
    /// Contains all the Aged Overdue Summary report columns
    /// </summary>
	public class VCOverdueSumColumns: ReportColumns
	{
		#region Constant Column Numbers

		/// <summary>
		/// These are also the display order. Overdue comes before the age buckets, so Age1 to Age3
		/// are one higher here than in the aged summary columns.
		/// </summary>
		public const int Name = 0;
		public const int CurrencyCode = 1;
		public const int Total = 2;
		public const int Current = 3;
		public const int Overdue = 4;
		public const int Age1 = 5;
		public const int Age2 = 6;
		public const int Age3 = 7;

		#endregion

        #region Private Members

        private VCAgedOverdueReportDiff m_VCDiff;

        #endregion

		#region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VCOverdueSumColumns"/> class.
        /// </summary>
        /// <param name="VCDiff">The VC diff.</param>
		public VCOverdueSumColumns(VCAgedOverdueReportDiff VCDiff)
		{
            this.m_VCDiff = VCDiff;
		}
		
		#endregion	// Constructors

		#region Public Methods
		
        /// <summary>
        /// Initialises the collection to the default
        /// </summary>
		public override void InitDefault()
		{
            // Sets a gap of 1 character between columns before any column is added.
            base.ColumnCharGap = 1;

            string colTitle;
            string indent;

            // Name column
            colTitle = SimplyLanguage.Instance.GetString("Vencenag", "VENCENNAME");

            // The name column is 40 wide and its indented title has no leading newline, unlike the
            // aged summary.
            this.AllColumns.Add(
                new SimplyReportColumn(
                    Name,                               // ID
                    Name,                               // Order
                    40,                                 // Width
                    colTitle,                           // Title
                    colTitle,                           // Indented Title
                    HAlign.Left,                  // Reports set data indent
                    HAlign.Left));                // Indented data align
            
            colTitle =
                SimplyLanguage.Instance.GetString(
                    "rpt_options",
                    "RPTCOL_VCOVERSUM_CURRCODE");

            indent =
                SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE1") +
                Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE2");

            // Currency code column
            this.AllColumns.Add(
                new SimplyReportColumn(
                    CurrencyCode,                   // ID
                    CurrencyCode,                   // Order
                    6,                              // Width
                    colTitle,                       // Title
                    indent,                         // Indented Title
                    HAlign.Right,             // Text indent
                    HAlign.Right));           // Indented indent

            // The total and current columns get two-line indented headings made of the word total
            // plus a qualifier.
            indent = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL")
                     + Environment.NewLine
                     + SimplyLanguage.Instance.GetString("Vencenag", "VENCENDUE");

            colTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCOVERDET_TOTAL");
            this.AllColumns.Add(
                new SimplyReportColumn(
                    Total,                      // ID
                    Total,                      // Order
                    MoneyWidth,                 // Width
                    colTitle,                   // Title
                    indent,                     // Indented Title
                    HAlign.Right,         // Text indent
                    HAlign.Right));       // Indented indent

            // Current column
            indent = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL") 
                     + Environment.NewLine
                     + SimplyLanguage.Instance.GetString("Vencenag", "VENCENCURRENT");
            colTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VCOVERSUM_CURRENT");

            this.AllColumns.Add(
                new SimplyReportColumn(
                    Current,                    // ID
                    Current,                    // Order
                    MoneyWidth,                 // Width
                    colTitle,                   // Title
                    indent,                     // Indented Title
                    HAlign.Right,         // Text indent
                    HAlign.Right));       // Indented indent

            // Total Overdue column
            indent = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL")
                     + Environment.NewLine
                     + SimplyLanguage.Instance.GetString("Vencenag", "VENCENOVERDUE");
            colTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCOVERSUM_OVERDUE");

            this.AllColumns.Add(
                new SimplyReportColumn(
                    Overdue,                    // ID
                    Overdue,                    // Order
                    MoneyWidth,                 // Width
                    colTitle,                   // Title
                    indent,                     // Indented Title
                    HAlign.Right,         // Text indent
                    HAlign.Right));       // Indented indent

            // Age 1 
            string overdueStr = SimplyLanguage.Instance.GetString("Vencenag", "VENCENOVERDUE");
            string fromto = SimplyLanguage.Instance.GetString("Vencenag", "VENCENFROMTO");
            // Overdue buckets count days past due starting at 1, so with periods 30, 60 and 90
            // this reads 1 to 30.
            colTitle = string.Format(fromto, 1, this.m_VCDiff.AgePeriod1.ToString());
            // The indented title puts the overdue label on a second line, and the plain title adds
            // it on the same line.
            indent = colTitle + Environment.NewLine + overdueStr;
            colTitle = colTitle + " " + overdueStr;

            this.AllColumns.Add(
                new SimplyReportColumn(
                    Age1,                       // ID
                    Age1,                       // Order
                    MoneyWidth,                 // Width
                    colTitle,                   // Title
                    indent,                     // Indented Title
                    HAlign.Right,         // Text indent
                    HAlign.Right));       // Indented indent

            // Age 2
            colTitle = string.Format(fromto, (this.m_VCDiff.AgePeriod1 + 1).ToString(),
                                             this.m_VCDiff.AgePeriod2.ToString());

            // With periods 30, 60 and 90 this bucket reads 31 to 60 overdue.
            indent = colTitle + Environment.NewLine + overdueStr;
            colTitle = colTitle + " " + overdueStr;

            this.AllColumns.Add(
                new SimplyReportColumn(
                    Age2,                       // ID
                    Age2,                       // Order
                    MoneyWidth,                 // Width
                    colTitle,                   // Title
                    indent,                     // Indented Title
                    HAlign.Right,         // Text indent
                    HAlign.Right));       // Indented indent

            // Age 3
            colTitle = (this.m_VCDiff.AgePeriod2 + 1).ToString() + "+";

            // The last overdue bucket starts after AgePeriod2, e.g. "61+" when AgePeriod2 = 60, so
            // AgePeriod3 is not used in these titles.
            indent = colTitle + Environment.NewLine + overdueStr;
            colTitle = colTitle + " " + overdueStr;

            this.AllColumns.Add(
                new SimplyReportColumn(
                    Age3,                       // ID
                    Age3,                       // Order
                    MoneyWidth,                 // Width
                    colTitle,                   // Title
                    indent,                     // Indented Title
                    HAlign.Right,         // Text indent
                    HAlign.Right));       // Indented indent
			
		}

        /// <summary>
        /// Creates a new instance that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
		public override object Clone()
		{
            // Shares the diff reference so the clone compares equal to the source.
            VCOverdueSumColumns newCols = new VCOverdueSumColumns(this.m_VCDiff);
			this.CopyTo(newCols);
			return newCols;
		}

        /// <summary>
        /// Determines whether the specified 
        /// <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="o">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;
			
            //must be of same base type
            if (this.GetType() != o.GetType())
                return false;
			
            //we know it is now at least an object of this type
            VCOverdueSumColumns agedCols = (VCOverdueSumColumns) o;
			
            //now check base equality
            if (!base.Equals(o))
                return false;

            // now check our diff
            if (this.m_VCDiff != agedCols.m_VCDiff)
                return false;

            //we have passed all equality tests
            return true;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing 
        /// algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode() { return base.GetHashCode(); }
		
		#endregion
	}
}
