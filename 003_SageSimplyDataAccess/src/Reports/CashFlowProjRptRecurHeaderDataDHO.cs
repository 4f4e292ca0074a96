using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// <para>
    /// Data transfer class for CashFlowProjRptRecurHeaderData object in Spiderman.
    /// </para>
    /// </summary>
    public class CashFlowProjRptRecurHeaderDataDHO : TransientDHO
    {

        // PRIVATE STORAGE MEMBERS ////////////////////////////////////////////

        private int m_lId = 0;

        /// <summary>
        /// This stays null when the due-date column is null, and Equals treats two null dates as
        /// equal.
        /// </summary>
        private DateTime? m_dtNextDue;

        private string m_sRCName;

        private bool m_bEndMonth;

        private int m_nFrequency;

        // PUBLIC ACCESSORS ////////////////////////////////////////////

        /// <summary>
        /// Wraps addAccessor.
        /// <para>int value</para>
        /// </summary>
        public int HeaderId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        /// <summary>
        /// Wraps addAccessor.
        /// <para>DateTime value</para>
        /// </summary>
        public DateTime? NextDueDate
        {
            get { return m_dtNextDue; }
            set { m_dtNextDue = value; }
        }

        /// <summary>
        /// Wraps addAccessor.
        /// <para>String value</para>
        /// </summary>
        public string RCName
        {
            get { return m_sRCName; }
            set { m_sRCName = value; }
        }

        /// <summary>
        /// Wraps addAccessor.
        /// <para>bool value</para>
        /// </summary>
        public bool IsEndMonth
        {
            get { return m_bEndMonth; }
            set { m_bEndMonth = value; }
        }

        /// <summary>
        /// Wraps addAccessor.
        /// <para>int value</para>
        /// </summary>
        public int Frequency
        {
            get { return m_nFrequency; }
            set { m_nFrequency = value; }
        }

        // PUBLIC METHODS ////////////////////////////////////////////

        /// <summary>
        /// Used to test for equality of fields of interest in the
        /// two objects, and return true if all of them are equal.
        /// </summary>
        /// <param name="o">is the object to test </param>
        /// <returns>true if object have the same values</returns>
        public override bool Equals(object o)
        {
            if (o == null) return false;
            if (object.ReferenceEquals(this, o))
            {
                return true;
            }
            if (GetType() != o.GetType())
            {
                return false;
            }

            CashFlowProjRptRecurHeaderDataDHO itemToCompare = (CashFlowProjRptRecurHeaderDataDHO)o;
            // Nullable dates compare by value, and two nulls count as equal; the name is compared
            // as an ordinal string.
            if (NextDueDate != itemToCompare.NextDueDate
                || HeaderId != itemToCompare.HeaderId
                || IsEndMonth != itemToCompare.IsEndMonth
                || RCName != itemToCompare.RCName
                || Frequency != itemToCompare.Frequency)
                return false;

            return true;
        }

        /// <summary>
        /// This is for Code compliance.
        /// </summary>
        /// <returns>hashcode of the given values</returns>
        public override int GetHashCode()
        {
            // The hash comes from the base class and not from the fields, so equal objects may
            // hash differently, and hashed collections should not rely on Equals here.
            return base.GetHashCode();
        }

    } // End of Class

} //End Of Namespace
