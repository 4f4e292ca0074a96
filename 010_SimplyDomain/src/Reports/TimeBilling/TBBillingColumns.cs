/*
 * Defines the column set of the time and billing billing reports and its equality rules.
 * InitDefault first lets TBColumns add the optional time slip source column, then appends eleven
 * billing columns whose IDs come from ColumnID and whose headers and resize texts come from two
 * language tables. TBBillingReportBuilder later finds each column by its ColumnID value rather
 * than by position, and pairs some of them to derive percentages. Clone and Equals keep the time
 * slip flag and the base column state together, so a copied options model still matches its
 * source.
 */
using System;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.TimeBilling
{
    /// <summary>
    /// Column definitions for billing reports; the include-time-slip flag passed to the constructor
    /// decides whether InitDefault also adds the time slip source column.
    /// </summary>
    public class TBBillingColumns : TBColumns
    {
        #region Constants
        private const int DATECOLWIDTH = 23;
        private const int TIMESLIPCOL = 2;
        private const int TIMESLIPWIDTH = 21;
        private const int IND1 = 1;
        private const int IND2 = 2;
        private const int GROUPCOL = 24;
        private const int GROUPCOLWIDTH = 45;
        private const int SUBGRPCOL = 26;
        private const int SUBGRPCOLWIDTH = 43;
        private const int DETAILCOLSTART = 70;
        private const int SUMGROUPCOLWIDTH = 53;
        private const int SUMSUBGRPCOL = 2;
        private const int SUMSUBGRPCOLWIDTH = 51;
        private const int SUMDETAILCOLSTART = 54;
        #endregion

        #region Construction

        public TBBillingColumns(bool includeTimeSlipCol)
            : base(includeTimeSlipCol)
        {
        }

        #endregion

        #region Overrides
        /// <summary>
        /// The base call must come first so that the time slip column, when included, is in
        /// AllColumns before the billing columns are added.
        /// </summary>
        public override void InitDefault()
        {
            base.InitDefault();

            // Actual
            string actualHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_ACTUAL");
            string actualResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_ACTUAL_HEADER");
            // Each column gets its ID from ColumnID, a sequence number from 0 to 10, and a width
            // from the base TimeWidth, PercentWidth or AmountWidth according to what it holds; all
            // values are right aligned.
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.Actual, 0, TimeWidth, actualHdrText, actualResizeText, HAlign.Right, HAlign.Right));

            // NonBillable
            string nonBillableHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_NONBILLABLE");
            string nonBillableResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_NONBILLABLE_HEADER");
            // This column, NoCharge, InProgress and WriteUpDownPct pass an extra false argument
            // that the other seven columns leave out.
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.NonBillable, 1, TimeWidth, nonBillableHdrText, nonBillableResizeText, HAlign.Right, HAlign.Right, false));

            // NoCharge
            string noChargeHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_NOCHARGE");
            string noChargeResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_NOCHARGE_HEADER");
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.NoCharge, 2, TimeWidth, noChargeHdrText, noChargeResizeText, HAlign.Right, HAlign.Right, false));

            // InProgress 
            string inProgressHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_INPROGRESS");
            string inProgressResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_INPROGRESS_HEADER");
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.InProgress, 3, TimeWidth, inProgressHdrText, inProgressResizeText, HAlign.Right, HAlign.Right, false));

            // BillableTime 
            string billableHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_BILLABLETIME");
            string billableResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_BILLABLETIME_HEADER");
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.BillableTime, 4, TimeWidth, billableHdrText, billableResizeText, HAlign.Right, HAlign.Right));

            // Billable% 
            string billablePctHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_BILLABLEPERC");
            string billablePctResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_BILLABLEPERC_HEADER");
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.BillablePct, 5, PercentWidth, billablePctHdrText, billablePctResizeText, HAlign.Right, HAlign.Right));

            // BillableAmt 
            string billableAmtHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_BILLABLEAMT");
            string billableAmtResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_BILLABLEAMT_HEADER");
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.BillableAmt, 6, AmountWidth, billableAmtHdrText, billableAmtResizeText, HAlign.Right, HAlign.Right));

            // WriteUpDownAmt
            string writeUpDownHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_WRITEUPDOWNAMT");
            string writeUpDownResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_WRITEUPDOWNAMT_HEADER");
            // Here the second argument is 7 while ColumnID.WriteUpDownAmt is 8, and the next
            // column has the reverse; IDs and sequence numbers don't line up for this pair, so
            // code must match columns by ID.
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.WriteUpDownAmt, 7, AmountWidth, writeUpDownHdrText, writeUpDownResizeText, HAlign.Right, HAlign.Right));

            // WriteUpDownPct
            string writeUpDownPctHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_WRITEUPDOWNPERC");
            string writeUpDownPctResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_WRITEUPDOWNPERC_HEADER");
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.WriteUpDownPct, 8, PercentWidth, writeUpDownPctHdrText, writeUpDownPctResizeText, HAlign.Right, HAlign.Right, false));

            // InvoiceAmt
            string invoiceAmtHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_INVOICEDAMT");
            string invoiceAmtResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_INVOICEDAMT_HEADER");
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.InvoiceAmt, 9, AmountWidth, invoiceAmtHdrText, invoiceAmtResizeText, HAlign.Right, HAlign.Right));

            // Effective%
            string effectiveHdrText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEBILL_EFFECTIVE");
            string effectiveResizeText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEBILL_EFFECTIVE_HEADER");
            this.AllColumns.Add(new SimplyReportColumn((int)ColumnID.Effective, 10, PercentWidth, effectiveHdrText, effectiveResizeText, HAlign.Right, HAlign.Right));

        }

        /// <summary>
        /// A copy starts from the same time slip flag, so its base InitDefault would add the same
        /// columns; CopyTo then carries over the rest of the base state.
        /// </summary>
        public override object Clone()
        {
            TBBillingColumns copy = new TBBillingColumns(this.m_includeTimeSlipCol);
            this.CopyTo(copy);
            return copy;
        }
        /// <summary>
        /// Two instances are equal only if they have the exact same runtime type and the base
        /// comparison agrees; a subclass instance never equals a TBBillingColumns.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null) return false;
            if (GetType() != o.GetType()) return false;
            TBBillingColumns p = (TBBillingColumns)o;
            
            if (!base.Equals(o)) return false;
            return true;
        }
        /// <summary>
        /// Uses the base hash so that objects equal under Equals, which adds no fields of its own,
        /// hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Enumerations
        #region ColumnID enum
        // What columns are we working with
        public enum ColumnID
        {
            /// <summary>
            /// The values run from 0 (Actual) to 10 (Effective) and stay clear of
            /// TBColumns.TimeSlipNoCol (100) and FirstGroupCol (1001).
            /// </summary>
            Actual,
            NonBillable,
            NoCharge,
            InProgress,
            BillableTime,
            BillablePct,
            BillableAmt,
            /// <summary>
            /// WriteUpDownPct is 7 and WriteUpDownAmt is 8, the reverse of the order in which
            /// InitDefault adds them.
            /// </summary>
            WriteUpDownPct,
            WriteUpDownAmt,
            InvoiceAmt,
            Effective
        }
        #endregion       
        #endregion
    }
}
