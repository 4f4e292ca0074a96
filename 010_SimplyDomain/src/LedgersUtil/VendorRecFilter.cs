/*
 * Filters vendor list records by their PayAuth flag after the base inactive check, so callers can
 * admit payroll-authority records, ordinary vendors, or both. The three-argument constructor
 * chains through the two-argument one, and any flag left unset stays at its true default.
 */
using System.Windows.Forms;

using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
    public class VendorRecFilter : ListRecFilter
    {
        #region constructors
        public VendorRecFilter(bool includeInactive)
            : base(includeInactive)
        {
        }

        /// <summary>
        /// Only the payroll-authority flag is set here; vendors stay included.
        /// </summary>
        public VendorRecFilter(bool includePayrollAuthority, bool includeInactive)
            : base(includeInactive)
        {
            m_includePayrollAuthority = includePayrollAuthority;
        }

        public VendorRecFilter(bool includeVendors, bool includePayrollAuthority, bool includeInactive)
            : this(includePayrollAuthority, includeInactive)
        {
            m_includeVendors = includeVendors;
        }
        #endregion

        /// <summary>
        /// Both flags start true, so the one-argument constructor admits every record the base
        /// accepts.
        /// </summary>
        private bool m_includePayrollAuthority = true;
        private bool m_includeVendors = true;

        protected bool IncludePayrollAuthority
        {
            get
            {
                return m_includePayrollAuthority;
            }
            set
            {
                m_includePayrollAuthority = value;
            }
        }

        public override bool IsValidListRecToFill(ListRec listRec)
        {
            if (!base.IsValidListRecToFill(listRec))
                return false;

            VendorListRec vendorListRec = (VendorListRec) listRec;

            // Each record is either a payroll authority (PayAuth true) or a vendor. Passing
            // (false, true, false) to the three-argument constructor keeps only PayAuth records,
            // and false for both flags rejects every record.
            if (!m_includePayrollAuthority && vendorListRec.PayAuth)
                return false;

            if (!m_includeVendors && !vendorListRec.PayAuth)
                return false;

            return true;
        }

    }   // end class VendorRecFilter
}
