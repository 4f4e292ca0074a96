/*
 * Defines the summary report's six columns: order number, location, order date, ship date,
 * currency code and original amount. The party-specific names and headers are read from the diff
 * when InitDefault runs, and the rest come from fixed language keys. The column ID constants are
 * shared with the detail builder and the report infos to create, group and hide columns. The
 * widths are virtual properties read while the columns are added.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByVCSumColumns : ReportColumns
    {
        /// <summary>
        /// The column IDs are 0–4, plus 9 for the currency code. The detail builder uses 5–8 and 10
        /// for its item columns, so the two sets never share an ID.
        /// </summary>
        public const int  OrderNumber = 0;
        public const int  Location = 1;
        public const int  OrderDate = 2;
        public const int  ShipDate = 3;
        public const int  OriginalAmt = 4;
        public const int  CurrCode = 9;

        /// <summary>
        /// The diff supplies the party-specific labels in InitDefault and is handed on unchanged by
        /// Clone.
        /// </summary>
        protected PendOrdersByVCReportDiff m_VCDiff;

        public virtual int OrdNumColWidth
        {
            get{ return 25;}
        }

        public virtual int LocationColWidth
        {
            get{ return 25;}
        }

        public virtual int DateColWidth
        {
            // The date columns are 10 units wider than ReportColumns.DateWidth. The same width is
            // used for both the order date and the ship date.
            get{ return ReportColumns.DateWidth + 10;}
        }

        public virtual int OrigAmtColWidth
        {
            get { return ReportColumns.BigMoneyWidth;}
        }
        
        /// <summary>
        /// Just save off a reference for cloning
        /// </summary>
        /// <param name="vcDiff"></param>
        public PendOrdersByVCSumColumns(PendOrdersByVCReportDiff vcDiff)
        {
            m_VCDiff = vcDiff;
        }

        /// <summary>
        /// Each name is the label used in column lists. Each header is the text printed on the
        /// report.
        /// </summary>
        public override void InitDefault()
        {
            //Use the virturally overidden values
            String ordNumColName = m_VCDiff.OrdNumColumnName;
            String locationColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_LOCATION");
            String ordDateColName = m_VCDiff.OrdDateColumnName;
            String shipDateColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_SHIPDATE");
            String origAmtColName = m_VCDiff.OrigOrdAmtColumnName;
            String currCodeColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_CURRCODE");

            //And the virtually overidden values
            String ordNumHdr = m_VCDiff.OrdNumColumnHeader +
                                                    Environment.NewLine +
                                                    SimplyLanguage.Instance.GetString("Purorder", "POREPSTRNUM");
            // A leading NewLine leaves the first header line empty, so a single-word header sits
            // on the second line beside the two-line headers.
            String locationHdr = Environment.NewLine + locationColName;

            String ordDateHdr = m_VCDiff.OrdNumColumnHeader +
                                                    Environment.NewLine +
                                                    SimplyLanguage.Instance.GetString("Purorder", "POREPDATE");
            String shipDateHdr = Environment.NewLine + shipDateColName;
            String origAmtHdr = m_VCDiff.OrigOrdAmtColumnHeader1 +
                                                   Environment.NewLine +
                                                   SimplyLanguage.Instance.GetString("Purorder", "POREPAMT2");

            String currHdr = SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE1") +
                                                   Environment.NewLine +
                                                   SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE2");

            // The second argument runs 0 to 5 in the order the columns are added. It equals the ID
            // for the first four columns, but CurrCode (ID 9) gets 4 and OriginalAmt (ID 4) gets
            // 5.
            this.AllColumns.Add(new SimplyReportColumn(OrderNumber, 0,
                OrdNumColWidth,
                ordNumColName, ordNumHdr, HAlign.Left, HAlign.Left));

            this.AllColumns.Add(new SimplyReportColumn(Location, 1,
                LocationColWidth,
                locationColName, locationHdr, HAlign.Left, HAlign.Left));

            this.AllColumns.Add(new SimplyReportColumn(OrderDate, 2,
                                    DateColWidth,
                                    ordDateColName, ordDateHdr, HAlign.Left, HAlign.Left));

            this.AllColumns.Add(new SimplyReportColumn(ShipDate, 3,
                                    DateColWidth,
                                    shipDateColName, shipDateHdr, HAlign.Left, HAlign.Left));

            // The currency column has a fixed width of 6, and its name and header are
            // right-aligned like the amount.
            this.AllColumns.Add(new SimplyReportColumn(CurrCode, 4,
                                    6,
                                    currCodeColName, currHdr, HAlign.Right, HAlign.Right));

            this.AllColumns.Add(new SimplyReportColumn(OriginalAmt, 5,
                                    OrigAmtColWidth,
                                    origAmtColName, origAmtHdr, HAlign.Right, HAlign.Right));
        }

        /// <summary>
        /// The copy gets the same diff reference, and CopyTo transfers the base column state.
        /// </summary>
        public override object Clone()
        {
            PendOrdersByVCSumColumns poc = new PendOrdersByVCSumColumns(m_VCDiff);
            this.CopyTo(poc);

            return poc;
        }

        /// <summary>
        /// Equality requires the same runtime type, equal base state and equal diffs. The hash uses
        /// only the base state.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            if (this.GetType() != o.GetType())
                return false;

            PendOrdersByVCSumColumns col = (PendOrdersByVCSumColumns)o;
            if( !base.Equals(o) || !m_VCDiff.Equals(col.m_VCDiff) )
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
