/*
 * Holds one record identified by the pair ITRecId and LineNum, together with seventeen further
 * string, Int16, int, double and bool values kept in private fields behind plain get/set
 * properties. The Key property packs the two identifying fields into a KeyInfo wrapper for the
 * SimplyDHO base. Equals first defers to the base and then compares all nineteen fields exactly.
 * Hashing and cloning are left wholly to the base. The class is marked Serializable and adds no
 * validation, so any value a caller assigns is stored as given.
 */
using System;
using System.Diagnostics;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    [Serializable]
    public class ITLULiDHO : SimplyDHO
    {
        #region Constructor
        /// <summary>
        /// Default ctor.
        /// </summary>
        public ITLULiDHO() { }
        /// <summary>
        /// Sets both key fields from the arguments.
        /// </summary>
        public ITLULiDHO(
            int iTRecId,
            Int16 lineNum
        ) 
        { 
            // Only the two identifying fields are set here; every other field keeps its
            // initializer or the type default, so Item, Units and Desc start as empty strings and
            // the numbers start at zero.
            m_iTRecId = iTRecId;
            m_lineNum = lineNum;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each accessor reads or writes its field directly with no checks or change notification,
        /// and DebuggerStepThrough makes the debugger step over these one-line bodies.
        /// </summary>
        public int ITRecId
        {
            [DebuggerStepThrough]
            get { return m_iTRecId; }
            [DebuggerStepThrough]
            set {  m_iTRecId = value; }
        }
        public Int16 LineNum
        {
            [DebuggerStepThrough]
            get { return m_lineNum; }
            [DebuggerStepThrough]
            set {  m_lineNum = value; }
        }
        public string Item
        {
            [DebuggerStepThrough]
            get { return m_item; }
            [DebuggerStepThrough]
            set {  m_item = value; }
        }
        public string Units
        {
            [DebuggerStepThrough]
            get { return m_units; }
            [DebuggerStepThrough]
            set {  m_units = value; }
        }
        public Int16 UnitType
        {
            [DebuggerStepThrough]
            get { return m_unitType; }
            [DebuggerStepThrough]
            set {  m_unitType = value; }
        }
        public string Desc
        {
            [DebuggerStepThrough]
            get { return m_desc; }
            [DebuggerStepThrough]
            set {  m_desc = value; }
        }
        public double AmtInclTx
        {
            [DebuggerStepThrough]
            get { return m_amtInclTx; }
            [DebuggerStepThrough]
            set {  m_amtInclTx = value; }
        }
        public double Ordered
        {
            [DebuggerStepThrough]
            get { return m_ordered; }
            [DebuggerStepThrough]
            set {  m_ordered = value; }
        }
        public double Remaining
        {
            [DebuggerStepThrough]
            get { return m_remaining; }
            [DebuggerStepThrough]
            set {  m_remaining = value; }
        }
        public double Price
        {
            [DebuggerStepThrough]
            get { return m_price; }
            [DebuggerStepThrough]
            set {  m_price = value; }
        }
        public double DutyPer
        {
            [DebuggerStepThrough]
            get { return m_dutyPer; }
            [DebuggerStepThrough]
            set {  m_dutyPer = value; }
        }
        public double DutyAmt
        {
            [DebuggerStepThrough]
            get { return m_dutyAmt; }
            [DebuggerStepThrough]
            set {  m_dutyAmt = value; }
        }
        public bool Freight
        {
            [DebuggerStepThrough]
            get { return m_freight; }
            [DebuggerStepThrough]
            set {  m_freight = value; }
        }
        public int TaxCode
        {
            [DebuggerStepThrough]
            get { return m_taxCode; }
            [DebuggerStepThrough]
            set {  m_taxCode = value; }
        }
        public int TaxRev
        {
            [DebuggerStepThrough]
            get { return m_taxRev; }
            [DebuggerStepThrough]
            set {  m_taxRev = value; }
        }
        public double TaxAmt
        {
            [DebuggerStepThrough]
            get { return m_taxAmt; }
            [DebuggerStepThrough]
            set {  m_taxAmt = value; }
        }
        public bool TSLine
        {
            [DebuggerStepThrough]
            get { return m_tSLine; }
            [DebuggerStepThrough]
            set {  m_tSLine = value; }
        }
        public double BasePrice
        {
            [DebuggerStepThrough]
            get { return m_basePrice; }
            [DebuggerStepThrough]
            set {  m_basePrice = value; }
        }
        public double LineDisc
        {
            [DebuggerStepThrough]
            get { return m_lineDisc; }
            [DebuggerStepThrough]
            set {  m_lineDisc = value; }
        }

        public override KeyInfoBase Key
        {
            get
            {
                 // A new KeyInfo is built on every read from the current ITRecId and LineNum, so
                 // changing either property changes the key; for ITRecId 12 and LineNum 3 the key
                 // wraps the pair (12, 3).
                 return new KeyInfo<KeyInfoWrapper.ITLULiKey>(new KeyInfoWrapper.ITLULiKey(ITRecId, LineNum));
            }
        }

        #endregion

        #region overrides

        public override bool Equals(object o)
        {
 	        // When the base comparison fails, the field checks are skipped and the result is
 	        // false.
 	        if (!base.Equals(o))
            {
                return false;
            }
            // The cast runs only after base.Equals has returned true; if o were not an ITLULiDHO,
            // the cast would throw.
            ITLULiDHO other = (ITLULiDHO)o; //Cast the object to compare fields.
            // object.Equals boxes each value and compares it exactly, so doubles must match
            // bit-for-value (Price 1.1 and 1.1000001 differ, though NaN equals NaN), strings
            // compare by content, and an empty Item differs from a null one.
            if (!object.Equals(this.m_iTRecId, other.m_iTRecId) || !object.Equals(this.m_lineNum, other.m_lineNum) || !object.Equals(this.m_item, other.m_item) || !object.Equals(this.m_units, other.m_units) || !object.Equals(this.m_unitType, other.m_unitType) || !object.Equals(this.m_desc, other.m_desc) || !object.Equals(this.m_amtInclTx, other.m_amtInclTx) || !object.Equals(this.m_ordered, other.m_ordered) || !object.Equals(this.m_remaining, other.m_remaining) || !object.Equals(this.m_price, other.m_price) || !object.Equals(this.m_dutyPer, other.m_dutyPer) || !object.Equals(this.m_dutyAmt, other.m_dutyAmt) || !object.Equals(this.m_freight, other.m_freight) || !object.Equals(this.m_taxCode, other.m_taxCode) || !object.Equals(this.m_taxRev, other.m_taxRev) || !object.Equals(this.m_taxAmt, other.m_taxAmt) || !object.Equals(this.m_tSLine, other.m_tSLine) || !object.Equals(this.m_basePrice, other.m_basePrice) || !object.Equals(this.m_lineDisc, other.m_lineDisc))
            {
                return false;
            }

            return true; //return the result.
        }

        /// <summary>
        /// The hash comes solely from the base, so none of the nineteen fields compared in Equals
        /// feeds into it; changing Price or Desc leaves the hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // Adds no copying of its own; the object produced by base.Clone is returned as is, and
            // the cast requires it to be an ITLULiDHO.
            ITLULiDHO new_obj = (ITLULiDHO)base.Clone();
            return new_obj;
        }
        #endregion

        #region Private Data
        private int m_iTRecId;
        private Int16 m_lineNum;
        /// <summary>
        /// Item, Units and Desc default to string.Empty rather than null, so a freshly built object
        /// compares equal to another fresh one under Equals instead of depending on null handling.
        /// </summary>
        private string m_item = string.Empty;
        private string m_units = string.Empty;
        private Int16 m_unitType;
        private string m_desc = string.Empty;
        private double m_amtInclTx;
        private double m_ordered;
        private double m_remaining;
        private double m_price;
        private double m_dutyPer;
        private double m_dutyAmt;
        private bool m_freight;
        private int m_taxCode;
        private int m_taxRev;
        private double m_taxAmt;
        private bool m_tSLine;
        private double m_basePrice;
        private double m_lineDisc;
        #endregion
    }
}
