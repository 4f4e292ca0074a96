/*
 * Holds one deposit record as a serializable set of properties over private fields. Every string
 * field starts as an empty string rather than null, and the nullable date starts as null. Key
 * identifies the record by ID alone, while Equals, after the base check, compares every field.
 * Clone and CreateNewRevision hand off to the base class and to a fresh audit-stamp revision.
 * Values are set through the properties after construction, since neither constructor assigns
 * anything.
 */
using System.Diagnostics;
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using System.Data.Common;
using Sage.DALRONO.RALNONO.Framework;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// The attribute lets runtime serialization carry every instance field, so each backing field
	/// below travels with the object.
	/// </summary>
	[Serializable]
	public class DepositDHO : SimplyDHO
	{
		public DepositDHO()
		{
		}

		public DepositDHO(int id)
		{
		}


        public int AcctId
        {
            // DebuggerStepThrough makes the debugger step over these one-line accessors instead of
            // stopping in them; the same pattern repeats on every property.
            [DebuggerStepThrough]
            get { return m_acctId; }
            [DebuggerStepThrough]
            set { m_acctId = value; }
        }


        private int m_acctId;


        public string AcctName
        {
            [DebuggerStepThrough]
            get { return m_acctName; }
            [DebuggerStepThrough]
            set { m_acctName = value; }
        }


        /// <summary>
        /// Strings start as String.Empty so readers get "" rather than null until a value is set,
        /// and two fresh objects compare equal on these fields.
        /// </summary>
        private string m_acctName = String.Empty;


        public string AcctNum
        {
            [DebuggerStepThrough]
            get { return m_acctNum; }
            [DebuggerStepThrough]
            set { m_acctNum = value; }
        }


        private string m_acctNum = String.Empty;


        public double Amount
        {
            [DebuggerStepThrough]
            get { return m_amount; }
            [DebuggerStepThrough]
            set { m_amount = value; }
        }


        private double m_amount;


        public string BrchName
        {
            [DebuggerStepThrough]
            get { return m_brchName; }
            [DebuggerStepThrough]
            set { m_brchName = value; }
        }


        private string m_brchName = String.Empty;


        public double CashAmt
        {
            [DebuggerStepThrough]
            get { return m_cashAmt; }
            [DebuggerStepThrough]
            set { m_cashAmt = value; }
        }


        private double m_cashAmt;


        public double ChqAmt
        {
            [DebuggerStepThrough]
            get { return m_chqAmt; }
            [DebuggerStepThrough]
            set { m_chqAmt = value; }
        }


        private double m_chqAmt;


        public string Comment
        {
            [DebuggerStepThrough]
            get { return m_comment; }
            [DebuggerStepThrough]
            set { m_comment = value; }
        }


        private string m_comment = String.Empty;


        public int CurrId
        {
            [DebuggerStepThrough]
            get { return m_currId; }
            [DebuggerStepThrough]
            set { m_currId = value; }
        }


        private int m_currId;


        /// <summary>
        /// Null means no date has been set; two nulls compare equal in Equals, and a null never
        /// equals a set date.
        /// </summary>
        public DateTime? Date
        {
            [DebuggerStepThrough]
            get { return m_date; }
            [DebuggerStepThrough]
            set { m_date = value; }
        }


        private DateTime? m_date;


        public bool Dscnd
        {
            [DebuggerStepThrough]
            get { return m_dscnd; }
            [DebuggerStepThrough]
            set { m_dscnd = value; }
        }


        private bool m_dscnd;


        public int ID
        {
            [DebuggerStepThrough]
            get { return m_id; }
            [DebuggerStepThrough]
            set { m_id = value; }
        }


        private int m_id;


        public int JEntId
        {
            [DebuggerStepThrough]
            get { return m_jEntId; }
            [DebuggerStepThrough]
            set { m_jEntId = value; }
        }


        private int m_jEntId;


        public bool Posted
        {
            [DebuggerStepThrough]
            get { return m_posted; }
            [DebuggerStepThrough]
            set { m_posted = value; }
        }


        private bool m_posted;


        public bool Printed
        {
            [DebuggerStepThrough]
            get { return m_printed; }
            [DebuggerStepThrough]
            set { m_printed = value; }
        }


        private bool m_printed;


        public bool RmBPLst
        {
            [DebuggerStepThrough]
            get { return m_rmBPLst; }
            [DebuggerStepThrough]
            set { m_rmBPLst = value; }
        }


        private bool m_rmBPLst;


        public string Source
        {
            [DebuggerStepThrough]
            get { return m_source; }
            [DebuggerStepThrough]
            set { m_source = value; }
        }


        private string m_source = String.Empty;


        public short SrtBy
        {
            [DebuggerStepThrough]
            get { return m_srtBy; }
            [DebuggerStepThrough]
            set { m_srtBy = value; }
        }


        private short m_srtBy;


        public string TranNum
        {
            [DebuggerStepThrough]
            get { return m_tranNum; }
            [DebuggerStepThrough]
            set { m_tranNum = value; }
        }


        private string m_tranNum = String.Empty;


        public string User
        {
            [DebuggerStepThrough]
            get { return m_user; }
            [DebuggerStepThrough]
            set { m_user = value; }
        }


        private string m_user = String.Empty;


		/// <summary>
		/// A new KeyInfo is built from the current ID on every read, so changing ID changes the key
		/// at once; no other field takes part in identity.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				return new KeyInfo<int>(ID);
			}
		}


		public override bool Equals(object o)
		{
			// The base check runs first; the cast below assumes o is a DepositDHO once it passes,
			// and any other type would throw InvalidCastException there.
			if(!base.Equals(o)) return false;

			DepositDHO dho = (DepositDHO) o;
			// object.Equals boxes each value and compares exactly, so doubles must match to the
			// last bit: 0.1 + 0.2 against 0.3 is unequal, while NaN against NaN counts as equal. A
			// single differing field makes the whole result false.
			if(!object.Equals(m_acctId, dho.m_acctId)		|| 
				!object.Equals(m_acctName, dho.m_acctName)	|| 
				!object.Equals(m_acctNum, dho.m_acctNum)	|| 
				!object.Equals(m_amount, dho.m_amount)		|| 
				!object.Equals(m_brchName, dho.m_brchName)	|| 
				!object.Equals(m_cashAmt, dho.m_cashAmt)	|| 
				!object.Equals(m_chqAmt, dho.m_chqAmt)	    || 
				!object.Equals(m_comment, dho.m_comment)	|| 
				!object.Equals(m_currId, dho.m_currId)     || 
				!object.Equals(m_date, dho.m_date)        || 
				!object.Equals(m_dscnd, dho.m_dscnd)	    ||
				!object.Equals(m_id, dho.m_id)				||
				!object.Equals(m_jEntId, dho.m_jEntId)	    || 
				!object.Equals(m_posted, dho.m_posted)	    || 
				!object.Equals(m_printed, dho.m_printed)	||
				!object.Equals(m_rmBPLst, dho.m_rmBPLst)	|| 
				!object.Equals(m_source, dho.m_source)	    ||
				!object.Equals(m_srtBy, dho.m_srtBy)	    ||
				!object.Equals(m_tranNum, dho.m_tranNum)	|| 
				!object.Equals(m_user, dho.m_user)
				) return false;

			return true;
		}

		/// <summary>
		/// The hash comes only from the base class; none of the field comparisons in Equals feed
		/// into it.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override object Clone()
		{
			// No field is copied here, so the clone holds only what base.Clone produced; the cast
			// throws if that object is not a DepositDHO.
			DepositDHO dho = (DepositDHO) base.Clone();
			return dho;
		}

		/// <summary>
		/// Creates a new revision for this entity.
		/// </summary>
		/// <returns>A new revision, containing the audit stamp for this entity.</returns>
		public override Revision CreateNewRevision()
		{
			// Each call returns a fresh AuditStampRevision and passes in nothing from this
			// record's fields.
			return new AuditStampRevision();
		}

  }
}
