/*
 * Defines the column layout for the detailed pending-orders-by-vendor/customer report by extending
 * the summary layout. The constructor passes the report diff to the base class. InitDefault first
 * builds the inherited summary columns, then appends five item-level columns whose names and
 * headers come from the language table and the diff. Width overrides shrink or fix several
 * inherited columns. Clone builds a new instance from the same diff and copies this instance's
 * state into it through CopyTo.
 */
#region Using Directives
using System;

using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
#endregion

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    /// <summary>
    /// ReportColumns for the detailed Pending Orders by Vendor/Customer report.
    /// </summary>
    public class PendOrdersByVCDetColumns : VendCustReports.PendOrdersByVCReports.PendOrdersByVCSumColumns
    {
        #region Constants
        /// <summary>
        /// Column ids for the item-level columns, passed as the first argument of each
        /// SimplyReportColumn in InitDefault; id 9 is used only as a literal there.
        /// </summary>
        public const int ItemCode = 5;
        public const int Unit = 6;
        public const int OrderQuantity = 7;
        public const int BackOrderedQty = 8;
        public const int ItemDesc = 10;

        #endregion

        public PendOrdersByVCDetColumns(VendCustReports.PendOrdersByVCReports.PendOrdersByVCReportDiff vcDiff)
            : base(vcDiff)
        {
        }
        #region Properties
        /// <summary>
        /// The order-number column is five narrower than the width the summary layout gives it.
        /// </summary>
        public override int OrdNumColWidth {
            get { return base.OrdNumColWidth - 5; }
        }
        /// <summary>
        /// The location width drops by 10, the numeric value of ItemDesc.
        /// </summary>
        public override int LocationColWidth {
            get { return base.LocationColWidth - ItemDesc; }
        }
        /// <summary>
        /// Date and original-amount widths use the shared report constants instead of the inherited
        /// values.
        /// </summary>
        public override int DateColWidth {
            get { return ReportColumns.DateWidth; }
        }

        public override int OrigAmtColWidth {
            get { return ReportColumns.MoneyWidth; }
        }
        #endregion

        #region Methods

        public override void InitDefault()
        {
            // Runs first, so the summary columns are already in AllColumns and the item columns
            // are appended after them.
            base.InitDefault();

            //Col Names
            string itemColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_ITEM");
            string itemDescColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURSUM_DESC");
			string unitColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_UNIT");
			string ordQtyColName = m_VCDiff.OrdQtyColumnName;
			string backOrdQtyColName = m_VCDiff.BackOrdQtyColumnName;
			//Custom Header Rows
			string itemCodeHdr = Environment.NewLine + SimplyLanguage.Instance.GetString("Containr", "CNTITEM");
			// A leading newline drops header text to a lower header line. The order-quantity
			// header instead spans two lines: the diff's header text, then the shipped label.
			string itemDescHdrRow3 = Environment.NewLine + SimplyLanguage.Instance.GetString("Custsale", "CSITEMDESC");
            string unitHdrRow3 = Environment.NewLine + unitColName;
            string ordQtyHdr = m_VCDiff.OrdQtyColumnHeader + Environment.NewLine + SimplyLanguage.Instance.GetString("Containr", "CNTSHIP");
            string backOrdQtyHdr = Environment.NewLine + m_VCDiff.BackOrdQtyColumnName;
			//ReportColumns
			AllColumns.Add(new SimplyReportColumn(PendOrdersByVCDetColumns.ItemCode, PendOrdersByVCDetColumns.Unit, ReportColumns.JourNumWidth, itemColName, itemCodeHdr, HAlign.Left, HAlign.Left));
			AllColumns.Add(new SimplyReportColumn(PendOrdersByVCDetColumns.ItemDesc, PendOrdersByVCDetColumns.OrderQuantity, ReportColumns.ITJNameWidth,
				itemDescColName, itemDescHdrRow3, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(PendOrdersByVCDetColumns.Unit, PendOrdersByVCDetColumns.BackOrderedQty, ReportColumns.JourNumWidth,
                unitColName, unitHdrRow3, HAlign.Left, HAlign.Left));
            // This is the only item column that gets the trailing false argument, and its second
            // id is the literal 9.
            AllColumns.Add(new SimplyReportColumn(PendOrdersByVCDetColumns.OrderQuantity, 9, 
                ReportColumns.MoneyWidth, ordQtyColName, ordQtyHdr, HAlign.Right, HAlign.Right, false));
            AllColumns.Add(new SimplyReportColumn(PendOrdersByVCDetColumns.BackOrderedQty, PendOrdersByVCDetColumns.ItemDesc,
                ReportColumns.MoneyWidth, backOrdQtyColName, backOrdQtyHdr, HAlign.Right, HAlign.Right));
        }

        public override Object Clone()
        {
            /*This is the actual implimentation of Colone().  
              In any derived classes, the method can simply call the base
              Clone and then implementation specific information can be 
              copied afterwards.*/
            PendOrdersByVCDetColumns newCol = new PendOrdersByVCDetColumns(m_VCDiff);
            // The new instance starts from the same diff; CopyTo then carries this instance's
            // configured state across.
            CopyTo(newCol);
            return newCol;
        }
        #endregion

    }
}
