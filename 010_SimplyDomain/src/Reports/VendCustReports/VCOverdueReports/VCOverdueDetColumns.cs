/*
 * Defines the eleven columns of the vendor or customer overdue detail report. InitDefault fills
 * AllColumns with localized headings, and the public constants give each column its ID. The three
 * aging headings are computed from AgePeriod1 and AgePeriod2 of the VCAgedOverdueReportDiff given
 * to the constructor, so they are read when InitDefault runs, not at construction. Clone and
 * Equals carry that diff object along with the base column state.
 */
using System;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    public class VCOverdueDetColumns : ReportColumns
    {
        #region Overriden Methods

        /// <summary>
        /// Columns are added in the order of their ID constants, Source (0) to Age3 (10), and each
        /// one passes its constant as both of its first two arguments. The second heading text is
        /// either a line break followed by the label, or a two-line sample, so every column gets a
        /// two-line header.
        /// </summary>
        public override void InitDefault()
        {
            ColumnCharGap = 1;
            string label, subLabel, sample;
            //Source
            //Label = SourceCode . Subsource
            label = SimplyLanguage.Instance.GetString("Custsale", "CSSOURCE");
            // Prefixing a line break puts the label on the second line of the header, level with
            // the lower line of the two-line money headings.
            subLabel = Environment.NewLine + label;
            AllColumns.Add(new SimplyReportColumn(Source, Source, ITSourceCodeWidth, label, subLabel, HAlign.Left, HAlign.Left));
            //Type
            //label = Transaction Type
            label = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_TYPE");
            subLabel = Environment.NewLine + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_VCAGEDET_TRANTYPE");
            // The Type column uses a fixed width of 20 instead of one of the shared width values.
            AllColumns.Add(new SimplyReportColumn(Type, Type, 20, label, subLabel, HAlign.Left, HAlign.Left));
            // Date
            // Label = Invoice Date
            label = SimplyLanguage.Instance.GetString("Vencenag", "VENCENDATE");
            subLabel = Environment.NewLine + label;
            AllColumns.Add(new SimplyReportColumn(Date, Date, DateWidth, label, subLabel, HAlign.Left, HAlign.Left));
            // Date
            // Label = Invoice Due Date
            label = SimplyLanguage.Instance.GetString("Vencenag", "VENCENDUEDATE");
            subLabel = Environment.NewLine + label;
            AllColumns.Add(new SimplyReportColumn(DueDate, DueDate, DateWidth, label, subLabel, HAlign.Left, HAlign.Left));
            // CurrencyCode
            // Label = Currency
            label = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_CURRCODE");
            // The currency header is two separate resource strings joined by a line break, so its
            // text wraps in the narrow 6-character column.
            sample = SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE1") + Environment.NewLine
                + SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE2");
            AllColumns.Add(new SimplyReportColumn(CurrencyCode, CurrencyCode, 6, label, sample, HAlign.Center, HAlign.Center));
            // Total
            sample = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL") + Environment.NewLine
                + SimplyLanguage.Instance.GetString("Vencenag", "VENCENDUE");
            // For money columns the one-line label comes from the "rpt_options" set, and the
            // two-line sample is built from "Vencenag" strings.
            label = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCOVERDET_TOTAL");
            AllColumns.Add(new SimplyReportColumn(Total, Total, MoneyWidth, label, sample, HAlign.Center, HAlign.Center));
            // Current
            sample = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL") + Environment.NewLine
                + SimplyLanguage.Instance.GetString("Vencenag", "VENCENCURRENT");
            label = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCOVERDET_CURRENT");
            AllColumns.Add(new SimplyReportColumn(Current, Current, MoneyWidth, label, sample, HAlign.Center, HAlign.Center));
            // Overdue
            sample = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL") + Environment.NewLine
                + SimplyLanguage.Instance.GetString("Vencenag", "VENCENOVERDUE");
            label = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCOVERDET_OVERDUE");
            AllColumns.Add(new SimplyReportColumn(Overdue, Overdue, MoneyWidth, label, sample, HAlign.Center, HAlign.Center));
            // The same range pattern is used for Age1 and Age2 and gets two values. With
            // AgePeriod1 = 30 and AgePeriod2 = 60, Age1 is formatted from 1 and 30, and Age2 from
            // 31 and 60.
            string sPattern = SimplyLanguage.Instance.GetString("Vencenag", "VENCENFROMTO");
            // Age 1
            label = string.Format(sPattern, 1, m_VCDiff.AgePeriod1.ToString());
            sample = label + Environment.NewLine + SimplyLanguage.Instance.GetString("Vencenag", "VENCENOVERDUE");
            // The label is replaced only after the sample has been built from it. The sample puts
            // the range and the overdue word on separate lines, while the label joins them with a
            // space.
            label = label + " " + SimplyLanguage.Instance.GetString("Vencenag", "VENCENOVERDUE");
            AllColumns.Add(new SimplyReportColumn(Age1, Age1, MoneyWidth, label, sample, HAlign.Center, HAlign.Center));
            // Age 2
            label = string.Format(sPattern, (m_VCDiff.AgePeriod1 + 1).ToString(), m_VCDiff.AgePeriod2.ToString());
            sample = label + Environment.NewLine + SimplyLanguage.Instance.GetString("Vencenag", "VENCENOVERDUE");
            label = label + " " + SimplyLanguage.Instance.GetString("Vencenag", "VENCENOVERDUE");
            AllColumns.Add(new SimplyReportColumn(Age2, Age2, MoneyWidth, label, sample, HAlign.Center, HAlign.Center));
            // Age 3
            label = (m_VCDiff.AgePeriod2 + 1).ToString() + "+";
            sample = label + Environment.NewLine + SimplyLanguage.Instance.GetString("Vencenag", "VENCENOVERDUE");
            label = label + " " + SimplyLanguage.Instance.GetString("Vencenag", "VENCENOVERDUE");
            AllColumns.Add(new SimplyReportColumn(Age3, Age3, MoneyWidth, label, sample, HAlign.Center, HAlign.Center));

        }

        /// <summary>
        /// The clone shares the same diff object rather than a copy of it, and CopyTo fills in the
        /// rest.
        /// </summary>
        public override object Clone()
        {
            VCOverdueDetColumns columns = new VCOverdueDetColumns(m_VCDiff);
            CopyTo(columns);
            return columns;
        }

        /// <summary>
        /// The exact type must match, so a subclass instance never equals this class. The diff
        /// objects are then compared with the != operator.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            if (GetType() != o.GetType())
                return false;

            VCOverdueDetColumns rco = (VCOverdueDetColumns)o;

            if (!base.Equals(o))
                return false;

            if (m_VCDiff != rco.m_VCDiff)
                return false;

            return true;
        }

        /// <summary>
        /// Only the base hash is used. This stays consistent with Equals, because objects that are
        /// equal here are also equal in the base.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the diff only. Headings are not built until InitDefault is called.
        /// </summary>
        public VCOverdueDetColumns(VCAgedOverdueReportDiff VCDiff)
        {
            m_VCDiff = VCDiff;
        }

        #endregion

        #region Constants
        /// <summary>
        /// These IDs are also used as positions elsewhere. For example, VCOverDueReportInfoDetail
        /// hides column 4, which is CurrencyCode.
        /// </summary>
        public const int Source = 0;
        public const int Type = 1;
        public const int Date = 2;
        public const int DueDate = 3;
        public const int CurrencyCode = 4;
        public const int Total = 5;
        public const int Current = 6;
        public const int Overdue = 7;
        public const int Age1 = 8;
        public const int Age2 = 9;
        public const int Age3 = 10;
        #endregion

        #region Member Variables
        private VCAgedOverdueReportDiff m_VCDiff;
        #endregion
    }
}
