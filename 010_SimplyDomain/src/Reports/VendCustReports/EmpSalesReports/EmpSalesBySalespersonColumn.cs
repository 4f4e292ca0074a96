/*
 * Builds the default column layouts for the salesperson detail sales reports. An abstract base
 * holds shared display widths. An abstract detail class adds eight columns in InitDefault, in
 * fixed ID order: date, a second column, source, quantity, unit, sales, COGS and profit. It asks
 * subclasses for only the second column's caption resource ID and width, through two abstract
 * hooks. The item-based subclass returns RPTCOL_SP_DET_SALITM_CUSTOMER with CustomerWidth (30),
 * and the customer-based one returns RPTCOL_SP_DET_CUST_PARTCODE with PartCodeWidth (14). Both
 * concrete classes clone through a fresh instance plus CopyTo, and compare by exact runtime type
 * and then the base comparison.
 */
using System;
using System.Text;

using Simply.Domain.Data;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;

using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    /// <summary>
    /// Holds only public width constants, so subclasses and other code can size columns without
    /// creating any columns here.
    /// </summary>
    public abstract class EmpSalesBySalespersonReportColumns : ReportColumns
    {
        // Report Style properties

        public const int PartCodeWidth = 14;
        public const int DescWidth = 20;
        public const int QuantityWidth = 15;
        public const int UnitWidth = 15;
        public const int COGSWidth = 15;
        public const int ProfitWidth = 15;
        /// <summary>
        /// SalesWidth (20) sizes the Sales column, while CustomerWidth and PartCodeWidth are picked
        /// per subclass for column 1.
        /// </summary>
        public const int SalesWidth = 20;
        public const int CustomerWidth = 30;
    }

    /// <summary>
    /// Leaves the caption and width of column 1 to subclasses, so one InitDefault serves both the
    /// item-based and customer-based detail reports.
    /// </summary>
    public abstract class EmpSalesBySalespersonDetReportColumns : EmpSalesBySalespersonReportColumns
    {
        #region default column setup
        /// <summary>
        /// Each constant is passed twice to SimplyReportColumn, as ID and as order, so these values
        /// must stay 0 to 7 in the same order the columns are added in InitDefault; renumbering one
        /// shifts its position too.
        /// </summary>
        public const int Date = 0;
        public const int Customer = 1;
        public const int Source = 2;
        public const int Quantity = 3;
        public const int Unit = 4;
        public const int Sales = 5;
        public const int COGS = 6;
        public const int Profit = 7;

        /// <summary>
        /// Private widths for the date and source columns; both are 14 and are not shared with
        /// other classes.
        /// </summary>
        private const int Salesperson_DateWidth = 14;
        private const int Salesperson_SourceWidth = 14;

        /// <summary>
        /// Must return a key from the "rpt_options" resource group, since InitDefault looks it up
        /// there for the column 1 caption.
        /// </summary>
        protected abstract string GetCustomerPartCodeColumnNameId();
        /// <summary>
        /// Width handed straight to the column 1 SimplyReportColumn; no minimum or maximum is
        /// checked here.
        /// </summary>
        protected abstract int GetCustomerPartCodeColumnWidth();

		public override void InitDefault()
		{
			// Create default sales report columns.
			//		
			//			ID: Identifier for this column.
			//			ProOrder: The sequence order of this column.
			//			Width: The display width of this column.
			//			ColName: The column name that show up in the report from
			//			resource file.
			//			Abbrev: The column abbreviation that show up in the report
			//			from resource file.
			//			DataTypeID: The data type of the column
			//			HAlign: Default horizontal alignment
			// 
			// ID is often similar to the indexer for which a ReportColumn
			// is added to this class object. Eg. The above column
			// ReportColObject will be at index 0, the next one at 
			// index 1. for easy reference and also for late to be defined
			// report, they also have ID 0, 1

            // Retrieve corresponding language from resource file.
            string colDate = SimplyLanguage.Instance.GetString("rpt_options", 
                "RPTCOL_SP_DET_SALITM_DATE");
            // The only caption resolved through a subclass hook; every other caption uses a fixed
            // key.
            string colName = SimplyLanguage.Instance.GetString("rpt_options", 
                GetCustomerPartCodeColumnNameId());
            string colDesc = SimplyLanguage.Instance.GetString("rpt_options",
                "RPTCOL_SP_DET_SALITM_SOURCE");
            string colQty = SimplyLanguage.Instance.GetString("rpt_options",
                "RPTCOL_SP_DET_SALITM_QUANT");
            string colUnit = SimplyLanguage.Instance.GetString("rpt_options", 
                "RPTCOL_SP_DET_SALITM_UNIT");
			string colSales = SimplyLanguage.Instance.GetString("rpt_options",
                "RPTCOL_SP_DET_SALITM_SALAMT");
            string colCOGS = SimplyLanguage.Instance.GetString("rpt_options", 
                "RPTCOL_SP_DET_SALITM_COGS");
            string colProfit = SimplyLanguage.Instance.GetString("rpt_options", 
                "RPTCOL_SP_DET_SALITM_PROFIT");

            // Each prototype caption is a copy of its column caption, so both texts of every
            // column start out equal.
            string prototypeCaptionDate = colDate;
            string prototypeCaptionName = colName;
            string prototypeCaptionDesc = colDesc;
            string prototypeCaptionQty = colQty;
            string prototypeCaptionUnit = colUnit;
			string prototypeCaptionSales = colSales;
            string prototypeCaptionCOGS = colCOGS;
            string prototypeCaptionProfit = colProfit;

			AllColumns.Add(new SimplyReportColumn(Date,
				Date,
				Salesperson_DateWidth,
				colDate,
				prototypeCaptionDate,
				HAlign.Left,
				HAlign.Left));			// 1

			// Width comes from the subclass: 30 for the item-based columns, 14 for the
			// customer-based columns.
			AllColumns.Add(new SimplyReportColumn(Customer,
				Customer,
				GetCustomerPartCodeColumnWidth(),
				colName,
				prototypeCaptionName,
				HAlign.Left,
				HAlign.Left));		// 5

            AllColumns.Add(new SimplyReportColumn(Source,
                Source,
                Salesperson_SourceWidth,
                colDesc,
                prototypeCaptionDesc,
                HAlign.Left,
                HAlign.Left));           // 30

            // The numeric columns (quantity, sales, COGS, profit) pass Left then Right as their
            // two alignments, whereas the text columns pass Left for both.
            AllColumns.Add(new SimplyReportColumn(Quantity,
                Quantity,
                QuantityWidth,
                colQty,
                prototypeCaptionQty,
                HAlign.Left,
                HAlign.Right));        // 13

			AllColumns.Add(new SimplyReportColumn(Unit,
				Unit,
				UnitWidth,
				colUnit,
				prototypeCaptionUnit,
				HAlign.Left,
				HAlign.Left));		// 16

			AllColumns.Add(new SimplyReportColumn(Sales,
				Sales,
				SalesWidth,
				colSales,
				prototypeCaptionSales,
				HAlign.Left,
				HAlign.Right));	        // 6

            AllColumns.Add(new SimplyReportColumn(COGS,
                COGS,
                COGSWidth,
                colCOGS,
                prototypeCaptionCOGS,
                HAlign.Left,
                HAlign.Right));		// 28

            // Profit is the last column, with ID 7; adding a column after it needs a new constant
            // 8, added after this call so IDs keep matching order.
            AllColumns.Add(new SimplyReportColumn(Profit,
                Profit,
                ProfitWidth,
                colProfit,
                prototypeCaptionProfit,
                HAlign.Left,
                HAlign.Right));		// 28
		}
		#endregion default column setup
    }

//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
// Item Based
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------

    public class EmpSalesBySalespersonItemDetReportColumns : EmpSalesBySalespersonDetReportColumns
    {
        #region constructors

        #endregion constructors

        #region default column setup
        /// <summary>
        /// Item-based variant labels column 1 with the customer caption key.
        /// </summary>
        protected override string GetCustomerPartCodeColumnNameId()
        {
            return "RPTCOL_SP_DET_SALITM_CUSTOMER";
        }

        protected override int GetCustomerPartCodeColumnWidth()
        {
            // Gives column 1 a width of 30.
            return EmpSalesBySalespersonReportColumns.CustomerWidth;
        }
        #endregion default column setup

        #region clone() and equals() methods

        /// <summary>
        /// Creating the concrete type before CopyTo keeps the clone's runtime type, which Equals
        /// requires for a match.
        /// </summary>
        public override Object Clone()
        {
            EmpSalesBySalespersonItemDetReportColumns clone = new EmpSalesBySalespersonItemDetReportColumns();

            CopyTo(clone);

            return clone;
        }

        /// <summary>
        /// Returns false on null or a different runtime type; otherwise the result is whatever
        /// base.Equals decides.
        /// </summary>
        public override bool Equals(Object o)
        {
            if (o == null)
                return false;

            if (GetType() != o.GetType())
                return false;

            EmpSalesBySalespersonItemDetReportColumns options = (EmpSalesBySalespersonItemDetReportColumns)o;

            if (!base.Equals(o))
                return false;

            return true;
        }

        /// <summary>
        /// Delegates to the base so equal objects hash alike, since Equals adds only a type check
        /// on top of base.Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion clone() and equals() methods
    }

//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
// Cust Based
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------

    public class EmpSalesBySalespersonCustDetReportColumns : EmpSalesBySalespersonDetReportColumns
    {
        #region constructors

        #endregion constructors

        #region default column setup

        /// <summary>
        /// Customer-based variant labels column 1 with the part code caption key.
        /// </summary>
        protected override string GetCustomerPartCodeColumnNameId()
        {
            return "RPTCOL_SP_DET_CUST_PARTCODE";
        }

        protected override int GetCustomerPartCodeColumnWidth()
        {
            // Gives column 1 a width of 14.
            return EmpSalesBySalespersonReportColumns.PartCodeWidth;
        }

        #endregion default column setup

        #region clone() and equals() methods

        /// <summary>
        /// Same pattern as the item-based Clone: a new instance of this exact type filled by
        /// CopyTo.
        /// </summary>
        public override Object Clone()
        {
            EmpSalesBySalespersonCustDetReportColumns clone = new EmpSalesBySalespersonCustDetReportColumns();

            CopyTo(clone);

            return clone;
        }

        /// <summary>
        /// A customer-based and an item-based collection never compare equal, even with identical
        /// columns, because of the runtime type check.
        /// </summary>
        public override bool Equals(Object o)
        {
            if (o == null)
                return false;

            if (GetType() != o.GetType())
                return false;

            EmpSalesBySalespersonCustDetReportColumns options = (EmpSalesBySalespersonCustDetReportColumns)o;

            if (!base.Equals(o))
                return false;

            return true;
        }

        /// <summary>
        /// Kept in step with Equals by deferring to the base hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion clone() and equals() methods
    }
}
