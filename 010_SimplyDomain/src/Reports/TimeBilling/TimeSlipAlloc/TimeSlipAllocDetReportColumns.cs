/*
 * Defines the column layout of the detailed time slip allocation report: eight columns, one per
 * ColumnID member, covering name, date, source, three time values and two amounts. InitDefault
 * adds them to AllColumns with localized names and headers. The Col overrides return each column's
 * ID, so code that works through the base type can find the time and amount columns without
 * knowing this layout. TimeSlipAllocDetReportInfo creates an instance of this class.
 * TimeSlipAllocDetReportBuilder turns each column into a bound table column by switching on the
 * same ColumnID values.
 */
using System;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Sage.Simply.Common;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.TimeBilling;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.TimeBilling.TimeSlipAlloc
{
    public class TimeSlipAllocDetReportColumns : TimeSlipAllocReportColumns
	{
        /// <summary>
        /// The members' numeric values serve as the column IDs: Name is 0, Date 1, TSSource 2,
        /// ActualTime 3, BillableTime 4, BillableAmount 5, PayrollTime 6 and PayrollAmount 7.
        /// Reordering the members changes the IDs that the builder switches on and the values that
        /// the Col properties return.
        /// </summary>
        public enum ColumnID
        {
            Name, Date, TSSource, ActualTime, BillableTime, BillableAmount, PayrollTime, PayrollAmount
        }

        #region Overrides

        /// <summary>
        /// Each Col override returns its ColumnID value. In this layout ActualTimeCol is 3, while
        /// the summary layout returns 1 for the same property.
        /// </summary>
        public override int ActualTimeCol
        {
            get
            {
                return (int)ColumnID.ActualTime;
            }
        }

        public override int BillableTimeCol
        {
            get
            {
                return (int) ColumnID.BillableTime;
            }
        }

        public override int PayrollTimeCol
        {
            get
            {
                return (int) ColumnID.PayrollTime;
            }
        }
        
        public override int BillableAmountCol
        {
            get
            {
                return (int) ColumnID.BillableAmount;
            }
        }

        public override int PayrollAmountCol
        {
            get
            {
                return (int) ColumnID.PayrollAmount;
            }
        }

        public override int NameCol
        {
            get
            {
                return (int)ColumnID.Name;
            }
        }


        /// <summary>
        /// Reads every caption from the localized resources before adding any column. The three
        /// left-aligned columns get headers built here, while the time and amount headers come from
        /// the inherited header properties. Columns are added in the same order as the ColumnID
        /// members.
        /// </summary>
        public override void InitDefault()
        {
            string col1Name = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLODET_NAME1");
            string colDateName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLODET_DATE");
            string colSourceName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLODET_TSSOURCE");
            string colActName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLODET_ACTTIME");
            string colBillName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLODET_BILLTIME");
            string colPayName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLODET_PAYTIME");
            string colBillAmtName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLODET_BILLAMT");
            string colPayAmtName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLODET_PAYAMT");
            
            // Prefixing a line break puts these captions on the second line of the header, with an
            // empty first line.
            string col1Head = System.Environment.NewLine + col1Name;
            string colDateHead = System.Environment.NewLine + SimplyLanguage.Instance.GetString("TimeRep", "TBR_DATE");
            string colSourceHead = System.Environment.NewLine + SimplyLanguage.Instance.GetString("TimeRep", "TRR_TIMESLIP");
            string colActHead = ActualTimeHeader;
            string colBillHead = BillableTimeHeader;
            string colPayHead = PayrollTimeHeader;
            string colBillAmtHead = BillableAmountHeader;
            string colPayAmtHead = PayrollAmountHeader;

            // The name column is 25 wide here, while the date and source columns take fixed widths
            // from ReportColumns.
            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.Name, (int)ColumnID.Name,
                25,
                col1Name,
                col1Head,
                HAlign.Left,HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.Date, (int)ColumnID.Date,
                ReportColumns.DateWidth,
                colDateName,
                colDateHead,
                HAlign.Left, HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.TSSource, (int)ColumnID.TSSource,
                ReportColumns.TimeWidth,
                colSourceName,
                colSourceHead,
                HAlign.Left,HAlign.Left));

            // The time columns use MoneyWidth, the same width as the amount columns, and are
            // right-aligned.
            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.ActualTime, (int)ColumnID.ActualTime,
                ReportColumns.MoneyWidth,
                colActName,
                colActHead,
                HAlign.Right,HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.BillableTime, (int)ColumnID.BillableTime,
                ReportColumns.MoneyWidth,
                colBillName,
                colBillHead,
                HAlign.Right,HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.BillableAmount, (int)ColumnID.BillableAmount,
                ReportColumns.MoneyWidth,
                colBillAmtName,
                colBillAmtHead,
                HAlign.Right,HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.PayrollTime, (int)ColumnID.PayrollTime,
                ReportColumns.MoneyWidth,
                colPayName,
                colPayHead,
                HAlign.Right,HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.PayrollAmount, (int)ColumnID.PayrollAmount,
                ReportColumns.MoneyWidth,
                colPayAmtName,
                colPayAmtHead,
                HAlign.Right,HAlign.Right));
        }

        /// <summary>
        /// Creates a fresh instance and lets CopyTo move this object's state onto it, so the clone
        /// has this exact type.
        /// </summary>
        public override Object Clone()
        {
            TimeSlipAllocDetReportColumns newSlip = new TimeSlipAllocDetReportColumns();
            CopyTo(newSlip);
            return newSlip;
        }

        /// <summary>
        /// Equal only to a non-null object of exactly this runtime type, which excludes subclasses,
        /// whose inherited state also passes base.Equals.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            if (GetType() != (o.GetType()))
            {
                return false;
            }

            TimeSlipAllocDetReportColumns right =
                (TimeSlipAllocDetReportColumns)o;

            if (!base.Equals(o))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the base hash code, in line with Equals, whose only check beyond the exact type
        /// test is base.Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        #region Constructors

        //Used for supporting user selection and extendability
        public TimeSlipAllocDetReportColumns()
            : base()
        {
        }

        #endregion
	}
}
