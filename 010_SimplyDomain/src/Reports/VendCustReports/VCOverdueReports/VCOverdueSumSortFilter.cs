/*
 * Defines the seven sort and filter fields of the overdue summary report: name, balance owing,
 * current, overdue and three aging periods. Fields 1 to 4 use fixed resource keys. Fields 5 to 7
 * build their labels from the AgePeriod1 and AgePeriod2 values of the VCAgedOverdueReportDiff
 * given to the constructor, and pair them with SimplySQLString filter texts. Clone and Equals
 * share and compare that diff object.
 */
using System;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;

using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    public class VCOverdueSumSortFilter : ReportSortFilter
    {
        #region DefaultBuilder Methods

        public override SortCriteria InitDefault()
        {
            // The last argument of each AddField (0, 2, 3, 4, 5, 6, 7) equals the ID that
            // VCOverdueSumReportBuilder.CreateColumnForID maps to VCName, TotalAmt, CurrentAmt,
            // TotalOverdueAmt and Age1Amt to Age3Amt.
            base.AddField(1, "RPTOPTN_VCOVERSUM_NAME", "SBL_RPTFLTR_VCOVERSUM_NAME", new ReportFilterStringType(), 0);
            base.AddField(2, "RPTOPTN_VCOVERSUM_BALOWE", "SBL_RPTFLTR_VCOVERSUM_BALOWE", new ReportFilterNumericType(), 2);
            base.AddField(3, "RPTOPTN_VCOVERSUM_CURRENT", "SBL_RPTFLTR_VCOVERSUM_CURRENT", new ReportFilterNumericType(), 3);
            base.AddField(4, "RPTOPTN_VCOVERSUM_OVERDUE", "SBL_RPTFLTR_VCOVERSUM_OVERDUE", new ReportFilterNumericType(), 4);


            string period1Str = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VCOVERSUM_PERIOD1");
            // With AgePeriod1 = 30, the first period is formatted from 1 and 30, which matches the
            // Age1 heading in the detail columns.
            period1Str = string.Format(period1Str, 1, m_VCDiff.AgePeriod1);
            // The filter text for each period comes from the "sbl_filter" set, while the label
            // comes from "rpt_options".
            ISimplyString period1SimplySQL = new SimplySQLString("sbl_filter", "SBL_RPTFLTR_VCOVERSUM_PERIOD1");
            base.AddField(5, period1Str, period1SimplySQL, new ReportFilterNumericType(), 5);


            string period2Str = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VCOVERSUM_PERIOD2");
            // The second period starts one past AgePeriod1. With periods 30 and 60 it spans 31 to
            // 60, so it does not overlap the first.
            period2Str = string.Format(period2Str, m_VCDiff.AgePeriod1 + 1, m_VCDiff.AgePeriod2);
            ISimplyString period2SimplySQL = new SimplySQLString("sbl_filter", "SBL_RPTFLTR_VCOVERSUM_PERIOD2");
            base.AddField(6, period2Str, period2SimplySQL, new ReportFilterNumericType(), 6);


            string period3Str = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_VCOVERSUM_PERIOD3");
            // The last period gets only its start value, for example 61 when AgePeriod2 is 60,
            // because it has no upper bound.
            period3Str = string.Format(period3Str, m_VCDiff.AgePeriod2 + 1);
            ISimplyString period3SimplySQL = new SimplySQLString("sbl_filter", "SBL_RPTFLTR_VCOVERSUM_PERIOD3");
            base.AddField(7, period3Str, period3SimplySQL, new ReportFilterNumericType(), 7);


            // Sort ID -1 is the default, and VCOverdueSumReportBuilder.CreateNonColumnSort sorts
            // it by VCName.
            return new SortCriteria(-1, "NET_sbl_filter", "SBL_RPTSORTDEF_VCOVER", 
                false, 0);
        }

        #endregion

        #region Constructor
        /// <summary>
        /// The age periods are read when InitDefault runs, not when the filter is constructed.
        /// </summary>
        public VCOverdueSumSortFilter(VCAgedOverdueReportDiff VCDiff)
        {
            m_VCDiff = VCDiff;
        }
        #endregion

        #region Methods

        #region ICloneable Members

        /// <summary>
        /// The clone shares the same diff reference, and CopyTo copies the rest.
        /// </summary>
        public override object Clone()
        {
            VCOverdueSumSortFilter filter = new VCOverdueSumSortFilter(m_VCDiff);
            CopyTo(filter);
            return filter;
        }

        #endregion


        /// <summary>
        /// The exact type must match, and then the base state and the diff object, compared with
        /// !=, must both agree.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            if (GetType() != o.GetType())
                return false;

            VCOverdueSumSortFilter rso = (VCOverdueSumSortFilter)o;

            if (!base.Equals(o))
                return false;

            if (m_VCDiff != rso.m_VCDiff)
                return false;

            return true;
        }

        /// <summary>
        /// Only the base hash is used, which stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Properties
        #endregion

        #region member variables
        VCAgedOverdueReportDiff m_VCDiff;
        #endregion
    }
}
