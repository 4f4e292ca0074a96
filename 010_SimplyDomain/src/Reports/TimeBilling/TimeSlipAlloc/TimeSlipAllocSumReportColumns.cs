/*
 * Defines the column layout of the summary time slip allocation report: a name column followed by
 * three time columns and two amount columns, with no date or source column. InitDefault adds these
 * columns with localized captions. The Col overrides expose each ColumnID so shared code can find
 * the time and amount columns, even though their numbers differ from the detail layout.
 * TimeSlipAllocSumReportInfo creates this class, and TimeSlipAllocSumReportBuilder maps each ID to
 * a bound column.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.TimeBilling;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.TimeBilling.TimeSlipAlloc
{
    public class TimeSlipAllocSumReportColumns : TimeSlipAllocReportColumns
	{
        /// <summary>
        /// The values are Name 0, ActualTime 1, BillableTime 2, BillableAmount 3, PayrollTime 4 and
        /// PayrollAmount 5. The builder's switch and the Col properties depend on these numbers, so
        /// inserting a member in the middle shifts them.
        /// </summary>
        public enum ColumnID
        {
            Name, ActualTime, BillableTime, BillableAmount,
            PayrollTime, PayrollAmount
        }

        #region Overrides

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

        /// <summary>
        /// Returns 4 here, whereas the detail layout returns 6 for the same property, because that
        /// layout places the date and source columns ahead of the time columns.
        /// </summary>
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
        /// Looks up every caption first. The name header reuses the name caption as is, with no
        /// leading line break unlike the detail layout, and the other headers come from the
        /// inherited header properties.
        /// </summary>
        public override void InitDefault()
        {
            string col1Name = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLOSUM_NAME1");
            string colActName
                = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLOSUM_ACTTIME");
            string colBillName
                = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLOSUM_BILLTIME");
            string colPayName
                = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLOSUM_PAYTIME");
            string colBillAmtName
                = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLOSUM_BILLAMT");
            string colPayAmtName
                = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLOSUM_PAYAMT");

            string col1Head = col1Name;
            string colActHead = ActualTimeHeader;
            string colBillHead = BillableTimeHeader;
            string colPayHead = PayrollTimeHeader;
            string colBillAmtHead = BillableAmountHeader;
            string colPayAmtHead = PayrollAmountHeader;

            // The name column is 35 wide, wider than the 25 used in the detail layout.
            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.Name,
                (int)ColumnID.Name,
                35,
                col1Name,
                col1Head,
                HAlign.Left,
                HAlign.Left));

            // The time and amount columns all share MoneyWidth and right alignment.
            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.ActualTime,
                (int)ColumnID.ActualTime,
                ReportColumns.MoneyWidth,
                colActName,
                colActHead,
                HAlign.Right,
                HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.BillableTime,
                (int)ColumnID.BillableTime,
                ReportColumns.MoneyWidth,
                colBillName,
                colBillHead,
                HAlign.Right,
                HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.BillableAmount,
                (int)ColumnID.BillableAmount,
                ReportColumns.MoneyWidth,
                colBillAmtName,
                colBillAmtHead,
                HAlign.Right,
                HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.PayrollTime,
                (int)ColumnID.PayrollTime,
                ReportColumns.MoneyWidth,
                colPayName,
                colPayHead,
                HAlign.Right,
                HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(
                (int)ColumnID.PayrollAmount,
                (int)ColumnID.PayrollAmount,
                ReportColumns.MoneyWidth,
                colPayAmtName,
                colPayAmtHead,
                HAlign.Right,
                HAlign.Right));
        }

        /// <summary>
        /// Creates a new instance of this exact type and copies this object's state into it through
        /// CopyTo.
        /// </summary>
        public override Object Clone()
        {
            TimeSlipAllocSumReportColumns newSlip = new TimeSlipAllocSumReportColumns();
            CopyTo(newSlip);
            return newSlip;
        }

        /// <summary>
        /// Null and any other runtime type, including a subclass, are unequal. Otherwise
        /// base.Equals decides the result.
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

            TimeSlipAllocSumReportColumns right =
                (TimeSlipAllocSumReportColumns)o;

            if (!base.Equals(o))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the base hash code, so objects that are equal under Equals still hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion


        #region Constructors

        //Used for supporting user selection and extendability
        public TimeSlipAllocSumReportColumns() : base()
        {
        }

        #endregion
	}
}
