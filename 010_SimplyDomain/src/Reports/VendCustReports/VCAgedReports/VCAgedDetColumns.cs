/*
 * Builds the ten columns of the aged detail report with localized headings, adding them in ID
 * order. The three age bucket headings are worked out from the aging periods of the difference
 * object passed to the constructor, so customer and vendor reports get their own ranges. Clone
 * passes that same object to the copy. Equals requires it to match, so two layouts with different
 * periods are never equal.
 */
using System;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    /// <summary>
    /// Column layout of the aged detail report. The IDs are the ones the detail builder switches on
    /// (VCAgedDetReportBuilderLite.CreateColumnForID) and the report info hides (3 currency, 9 terms);
    /// the age headings follow the aged summary columns. The columns carry property names because the
    /// on-the-fly filter reads them; the balance owing filter reads the party row's TotalDue through the
    /// Total column.
    /// </summary>
    public class VCAgedDetColumns : ReportColumns
    {
        /// <summary>
        /// Each constant is used as both column ID arguments and matches the order in which
        /// InitDefault adds the columns. The values 0 to 9 must stay unique.
        /// </summary>
        public const int Source = 0;
        public const int Date = 1;
        public const int Type = 2;
        public const int CurrencyCode = 3;
        public const int Total = 4;
        public const int Current = 5;
        public const int Age1 = 6;
        public const int Age2 = 7;
        public const int Age3 = 8;
        public const int Terms = 9;

        /// <summary>
        /// Supplies AgePeriod1 to AgePeriod3 for the age headings. It is read each time InitDefault
        /// runs and is shared by reference with clones.
        /// </summary>
        private VCAgedOverdueReportDiff m_VCDiff;

        public VCAgedDetColumns(VCAgedOverdueReportDiff VCDiff)
        {
            m_VCDiff = VCDiff;
        }

        public override void InitDefault()
        {
            // The column gap is set before any column is added.
            ColumnCharGap = 1;
            string label, subLabel;
            label = SimplyLanguage.Instance.GetString("Custsale", "CSSOURCE");
            // Most second headings start with a line break, so their text sits on the second
            // header line. The currency column instead splits its own two-part text across both
            // lines.
            AllColumns.Add(new TextColumnInfo(Source, Source, ITSourceCodeWidth, label, Environment.NewLine + label, HAlign.Left, HAlign.Left, true, "Source"));
            label = SimplyLanguage.Instance.GetString("Vencenag", "VENCENDATE");
            AllColumns.Add(new DateColumnInfo(Date, Date, DateWidth, label, Environment.NewLine + label, HAlign.Left, HAlign.Left, true, "TransDate"));
            label = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_TYPE");
            subLabel = Environment.NewLine + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_VCAGEDET_TRANTYPE");
            AllColumns.Add(new TextColumnInfo(Type, Type, 20, label, subLabel, HAlign.Left, HAlign.Left, true, "TransTypeStr"));
            label = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_CURRCODE");
            subLabel = SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE1") + Environment.NewLine
                + SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE2");
            AllColumns.Add(new TextColumnInfo(CurrencyCode, CurrencyCode, 6, label, subLabel, HAlign.Center, HAlign.Center, true, "CurrencyCode"));
            label = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_TOTAL");
            subLabel = Environment.NewLine + SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL");
            AllColumns.Add(new DoubleColumnInfo(Total, Total, MoneyWidth, label, subLabel, HAlign.Right, HAlign.Right, true, "TotalDue"));
            label = SimplyLanguage.Instance.GetString("Vencenag", "VENCENCURRENT");
            AllColumns.Add(new DoubleColumnInfo(Current, Current, MoneyWidth, label, Environment.NewLine + label, HAlign.Right, HAlign.Right, true, "CurrentAmt"));
            string fromto = SimplyLanguage.Instance.GetString("Vencenag", "VENCENFROMTO");
            // Each bucket starts one past the previous period's end. With periods 30, 60 and 90,
            // Age1 formats the from-to text with 31 and 60, Age2 with 61 and 90, and Age3 reads
            // "91+".
            label = string.Format(fromto, (m_VCDiff.AgePeriod1 + 1).ToString(), m_VCDiff.AgePeriod2.ToString());
            AllColumns.Add(new DoubleColumnInfo(Age1, Age1, MoneyWidth, label, Environment.NewLine + label, HAlign.Right, HAlign.Right, true, "Age1Amt"));
            label = string.Format(fromto, (m_VCDiff.AgePeriod2 + 1).ToString(), m_VCDiff.AgePeriod3.ToString());
            AllColumns.Add(new DoubleColumnInfo(Age2, Age2, MoneyWidth, label, Environment.NewLine + label, HAlign.Right, HAlign.Right, true, "Age2Amt"));
            // The last bucket is open-ended and is built without a resource string.
            label = (m_VCDiff.AgePeriod3 + 1).ToString() + "+";
            AllColumns.Add(new DoubleColumnInfo(Age3, Age3, MoneyWidth, label, Environment.NewLine + label, HAlign.Right, HAlign.Right, true, "Age3Amt"));
            label = SimplyLanguage.Instance.GetString("Terms", "TERMS_NET");
            AllColumns.Add(new TextColumnInfo(Terms, Terms, 20, label, Environment.NewLine + label, HAlign.Left, HAlign.Left, true, "Terms"));
        }

        public override object Clone()
        {
            VCAgedDetColumns columns = new VCAgedDetColumns(m_VCDiff);
            CopyTo(columns);
            return columns;
        }

        /// <summary>
        /// Equality needs the same runtime type, base equality, and difference objects that compare
        /// equal with ==.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null || GetType() != o.GetType() || !base.Equals(o))
                return false;
            return m_VCDiff == ((VCAgedDetColumns)o).m_VCDiff;
        }

        public override int GetHashCode()
        {
            // The hash ignores m_VCDiff. That is consistent with Equals, because equal objects are
            // also base-equal and so share the base hash.
            return base.GetHashCode();
        }
    }
}
