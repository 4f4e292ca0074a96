namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    using System;
    using Sage.Simply.DataTypes;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Data;
    using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;

    /// <summary>
    /// Contains all the Aged Overdue Summary report columns
    /// </summary>
    public class VCAgedSumColumns : ReportColumns
    {
        #region Constant Column Numbers

        /// <summary>
        /// Column IDs double as the display order and are the values the sort filter and report
        /// builder switch on, so renumbering one means changing both of those too.
        /// </summary>
        public const int Name = 0;
        public const int CurrencyCode = 1;
        public const int Total = 2;
        public const int Current = 3;
        public const int Age1 = 4;
        public const int Age2 = 5;
        public const int Age3 = 6;

        #endregion

        #region Private Members

        /// <summary>
        /// Supplies the age period boundaries that the age column titles are built from. The same
        /// instance is shared by clones and compared by reference in Equals.
        /// </summary>
        private VCAgedOverdueReportDiff m_VCDiff;

        #endregion

        #region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VCAgedSumColumns"/> class.
        /// </summary>
        /// <param name="VCDiff">The VC diff.</param>
        public VCAgedSumColumns(VCAgedOverdueReportDiff VCDiff)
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
            // The name title is used for both the plain and indented headings, and the indented
            // one gets a leading newline so it lines up with two-line headings.
            string colTitle = SimplyLanguage.Instance.GetString("Vencenag", "VENCENNAME"); ;
            string indent = Environment.NewLine + colTitle;
            
            // Name column
            this.AllColumns.Add(
				new SimplyReportColumn(
					Name,							// ID
					Name,							// Order
					35,								// Width - only 30 available (1 space betw cols)
					colTitle,						// Title
					indent,							// Indented Title
					HAlign.Left,				// Reports set data indent
					HAlign.Left));			// Indented data align

            // From here on colTitle and indent are reused for each column, so every block must set
            // both before it adds its column.
            colTitle = 
                SimplyLanguage.Instance.GetString(
                    "rpt_options", 
                    "RPTCOL_VCAGEDET_CURRCODE");

            // The indented currency heading is split over two lines so it fits a width of 6.
            indent = 
                SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE1") + 
                Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE2");

            // Currency code column
            this.AllColumns.Add(
				new SimplyReportColumn(
					CurrencyCode,					// ID
					CurrencyCode,			        // Order
					6,                              // Width
					colTitle,						// Title
					indent,						    // Indented Title
					HAlign.Right,			    // Text indent
					HAlign.Right));	        // Indented indent

            // Total column
            indent = Environment.NewLine + SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL");
            // The total title comes from a different string table than its indented heading, so
            // the two can read differently.
            colTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_TOTAL");
            
			this.AllColumns.Add(
				new SimplyReportColumn(
					Total,			            // ID
					Total,			            // Order
					MoneyWidth,				    // Width
					colTitle,					// Title
					indent,						// Indented Title
					HAlign.Right,			// Text indent
					HAlign.Right));		// Indented indent

            // Current column
            colTitle = SimplyLanguage.Instance.GetString("Vencenag", "VENCENCURRENT");
            // The leading newline puts single-line titles on the lower heading line, next to
            // two-line titles such as currency code.
            indent = Environment.NewLine + colTitle;

            this.AllColumns.Add(
                new SimplyReportColumn(
                    Current,					// ID
                    Current,					// Order
                    MoneyWidth,					// Width
                    colTitle,	                // Title
                    indent,		                // Indented Title
                    HAlign.Right,			// Text indent
                    HAlign.Right));		// Indented indent

            // Age 1 
            string fromto = SimplyLanguage.Instance.GetString("Vencenag", "VENCENFROMTO");
            // Buckets start one day after the previous boundary, so with periods 30, 60 and 90
            // this title reads 31 to 60.
            colTitle = string.Format(fromto, (this.m_VCDiff.AgePeriod1 + 1).ToString(),
                                             this.m_VCDiff.AgePeriod2.ToString());
            indent = Environment.NewLine + colTitle;

            // The age columns all use MoneyWidth so they line up with Total and Current.
            this.AllColumns.Add(
                new SimplyReportColumn(
                    Age1,					    // ID
                    Age1,					    // Order
                    MoneyWidth,					// Width
                    colTitle,					// Title
                    indent,						// Indented Title
                    HAlign.Right,			// Text indent
                    HAlign.Right));		// Indented indent

            // Age 2
            colTitle = string.Format(fromto, (this.m_VCDiff.AgePeriod2 + 1).ToString(),
                                             this.m_VCDiff.AgePeriod3.ToString());
            // With periods 30, 60 and 90 this bucket is 61 to 90.
            indent = Environment.NewLine + colTitle;

            this.AllColumns.Add(
                new SimplyReportColumn(
                    Age2,					    // ID
                    Age2,					    // Order
                    MoneyWidth,					// Width
                    colTitle,					// Title
                    indent,						// Indented Title
                    HAlign.Right,			// Text indent
                    HAlign.Right));		// Indented indent

            // Age 3
            colTitle = (this.m_VCDiff.AgePeriod3 + 1).ToString() + "+";
            // The last bucket has no upper bound, so with AgePeriod3 = 90 the title is "91+".
            indent = Environment.NewLine + colTitle;

            this.AllColumns.Add(
                new SimplyReportColumn(
                    Age3,					    // ID
                    Age3,					    // Order
                    MoneyWidth,					// Width
                    colTitle,					// Title
                    indent,						// Indented Title
                    HAlign.Right,			// Text indent
                    HAlign.Right));		// Indented indent

        }

        /// <summary>
        /// Creates a new instance that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            // The clone shares the same diff instance, which keeps Equals true between a copy and
            // its source.
            VCAgedSumColumns newCols = new VCAgedSumColumns(this.m_VCDiff);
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
            // Equality needs the base columns and the same diff instance. GetHashCode uses only
            // the base, which is still consistent because equal objects have equal base parts.
            if (o == null) 
                return false;
			
            //must be of same base type
            if (this.GetType() != o.GetType()) 
                return false;
			
            //we know it is now at least an object of this type
            VCAgedSumColumns agedCols = (VCAgedSumColumns) o;
			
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
