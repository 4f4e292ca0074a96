/*
 * Holds one tax detail row in memory: ids of the tax authority, code and revision, the source
 * record, module, journal and version, plus dates, amounts, rate, status and comment text.
 * Properties read and write their backing fields directly, with no checks or conversions. The key
 * is built from ID alone, Equals compares the base state and then every field, GetHashCode defers
 * to the base, and Clone returns the base copy cast to this type. TaxDetailDHODataSource reports
 * this class as its item type.
 */
using System;
using System.Xml.Serialization;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Marks the type for .NET runtime serialization, which works on the fields below.
    /// </summary>
    [Serializable()]
    public class TaxDetailDHO : SimplyDHO
    {
        #region Member Variables

        /// <summary>
        /// The only field that Key uses to identify the item.
        /// </summary>
        private int m_id;
        private int m_taxAuth;
        private int m_recId;
        private MODULES m_module;
        /// <summary>
        /// Nullable, so a detail can exist with no date; Equals treats two nulls as equal.
        /// </summary>
        private DateTime? m_date;
        /// <summary>
        /// Amounts are doubles compared exactly in Equals, so 0.1 + 0.2 and 0.3 are not equal
        /// there.
        /// </summary>
        private double m_total;
        private double m_taxable;
        private double m_tax;
        private double m_nonRef;
        private double m_totTax;
        private double m_rate;
        private int m_jourId;
        private int m_version;
        private short m_report;
        private TaxStatus m_status;
        private int m_taxCode;
        private int m_taxRev;
        /// <summary>
        /// Both strings start empty rather than null, although the setters accept null.
        /// </summary>
        private string m_comment = string.Empty;
        private string m_source = string.Empty;
        #endregion

        #region Construction

        public TaxDetailDHO()
        {
        }
        public TaxDetailDHO(int id)
        {
        }

        #endregion

        #region Public Primary Properties

        /// <summary>
        /// Feeds Key, so changing it changes the item's identity.
        /// </summary>
        public int ID
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_id; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_id = value; }
        }
        public int TaxAuth
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_taxAuth; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_taxAuth = value; }
        }
        public string Comment
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_comment; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_comment = value; }
        }
        public int RecId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_recId; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_recId = value; }
        }
        public MODULES Module
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_module; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_module = value; }
        }
        public string Source
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_source; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_source = value; }
        }
        public DateTime? Date
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_date; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_date = value; }
        }
        public double Total
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_total; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_total = value; }
        }
        public double Taxable
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_taxable; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_taxable = value; }
        }
        public double Tax
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_tax; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_tax = value; }
        }
        public double NonRef
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_nonRef; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_nonRef = value; }
        }
        public double TotalTax
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_totTax; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_totTax = value; }
        }
        public double Rate
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_rate; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_rate = value; }
        }
        public int JourId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_jourId; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_jourId = value; }
        }
        public int Version
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_version; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_version = value; }
        }
        public short Report
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_report; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_report = value; }
        }
        public TaxStatus Status
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_status; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_status = value; }
        }
        public int TaxCode
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_taxCode; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_taxCode = value; }
        }
        public int TaxRevision
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return m_taxRev; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { m_taxRev = value; }
        }
        #endregion

        #region Public Properties computed from Primary Attributes

        /// <summary>
        /// This is used to build a key representing the unique identifier for this item
        /// </summary>
        public override KeyInfoBase Key
        {
            // A new key object is built on each call from ID alone; ID 42 gives KeyInfo<int>(42),
            // whatever the other fields hold.
            get { return new KeyInfo<int>(this.ID); }
        }

        #endregion

        #region public Methods
        public override bool Equals(object o)
        {
            // Compares the base data first, then every field of this item.
            if (!base.Equals(o))
                return false;

            // The cast depends on base.Equals having returned true for o.
            TaxDetailDHO rhs = (TaxDetailDHO)o;

            // object.Equals compares strings by value and treats null as equal to null. Doubles
            // are compared through Double.Equals, which also treats two NaN values as equal.
            if (!object.Equals(m_id, rhs.m_id) || 
                !object.Equals(m_taxAuth, rhs.m_taxAuth) || 
                !object.Equals(m_comment, rhs.m_comment) || 
                !object.Equals(m_recId, rhs.m_recId) || 
                !object.Equals(m_module, rhs.m_module) || 
                !object.Equals(m_source, rhs.m_source) || 
                !object.Equals(m_date, rhs.m_date) || 
                !object.Equals(m_total, rhs.m_total) || 
                !object.Equals(m_taxable, rhs.m_taxable) || 
                !object.Equals(m_tax, rhs.m_tax) || 
                !object.Equals(m_nonRef, rhs.m_nonRef) || 
                !object.Equals(m_totTax, rhs.m_totTax) || 
                !object.Equals(m_rate, rhs.m_rate) || 
                !object.Equals(m_jourId, rhs.m_jourId) || 
                !object.Equals(m_version, rhs.m_version) || 
                !object.Equals(m_report, rhs.m_report) || 
                !object.Equals(m_status, rhs.m_status) || 
                !object.Equals(m_taxCode, rhs.m_taxCode) || 
                !object.Equals(m_taxRev, rhs.m_taxRev)
            )
                return false;

            // Reached only when the base state and all 19 fields match.
            return true;
        }

        // Overridden together with Equals()
        public override int GetHashCode()
        {
            // Equal objects here also passed base.Equals, so this hash stays consistent as long as
            // the base's hash agrees with its own Equals.
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a clone of this object.
        /// </summary>
        /// <returns>New DHO instance</returns>
        public override object Clone()
        {
            // No field is set here, so the copy holds whatever base.Clone produced, cast to
            // TaxDetailDHO.
            TaxDetailDHO clone = (TaxDetailDHO)base.Clone();
            return clone;
        }
        #endregion
    }
}
