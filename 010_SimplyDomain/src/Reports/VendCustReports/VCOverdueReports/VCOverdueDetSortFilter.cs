/*
 * Sets up the sort and filter fields of the overdue detail report: the name as a text field and
 * the total balance owing as a numeric field. Their filter texts come from the
 * VCAgedOverdueReportDiff given to the constructor. Clone and Equals share and compare that object
 * in the same way as VCOverdueDetColumns.
 */
using System;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common.Interfaces;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    public class VCOverdueDetSortFilter : ReportSortFilter
    {
        #region Constants

        /// <summary>
        /// These values equal the field IDs 1 and 2 that InitDefault passes to AddField as
        /// literals.
        /// </summary>
        public const int ByName = 1;
        public const int ByTotalBalanceOwing = 2;

        #endregion

        #region DefaultBuilder Methods

        public override SortCriteria InitDefault()
        {
            // The third argument is read from the diff object, so the detail filter text changes
            // with the diff passed in.
            base.AddField(1, "RPTOPTN_VENCENAGE_NAME", m_VCDiff.VCAgeDetSortString1ResId, new ReportFilterStringType());
            base.AddField(2, "RPTOPTN_VENCENAGE_BALOWE", m_VCDiff.VCAgeDetSortString2ResId, new ReportFilterNumericType());

            // The default sort uses ID -1, which is outside the field IDs 1 and 2.
            return new SortCriteria(-1, "SBL_RPTSORTDEF_VCAGE", false);
        }

        #endregion

        #region Constructor
        public VCOverdueDetSortFilter(VCAgedOverdueReportDiff VCDiff)
        {
            m_VCDiff = VCDiff;
        }
        #endregion

        #region Methods

        #region ICloneable Members

        /// <summary>
        /// The clone gets the same diff reference, and CopyTo copies the rest.
        /// </summary>
        public override object Clone()
        {
            VCOverdueDetSortFilter filter = new VCOverdueDetSortFilter(m_VCDiff);
            CopyTo(filter);
            return filter;
        }

        #endregion


        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            if (GetType() != o.GetType())
                return false;

            VCOverdueDetSortFilter rso = (VCOverdueDetSortFilter)o;

            if (!base.Equals(o))
                return false;

            if (m_VCDiff != rso.m_VCDiff)
                return false;

            return true;
        }

        /// <summary>
        /// Only the base hash is used, which keeps equal objects on equal hashes.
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
