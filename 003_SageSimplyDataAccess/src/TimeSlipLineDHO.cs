/*
 * Holds one time slip line as a serializable data object: plain fields for identifiers, billing,
 * invoicing, inventory tracking, payroll and allocation values, each exposed by a property that
 * only reads or writes its field. The record ID and line ID together form the key that the Key
 * property builds on request. Equals compares every field after the base class check. Hash codes,
 * cloning and revision creation go to the base class or to a new AuditStampRevision, with no field
 * logic of their own.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Marked Serializable, so every field below is part of the serialized state, including the
	/// three display strings.
	/// </summary>
	[Serializable]
	public class TimeSlipLineDHO : SimplyDHO
	{
        #region Fields

        /// <summary>
        /// This field and m_tSLineId are the only inputs to Key, so they decide which key this
        /// object reports.
        /// </summary>
        private int m_tSRecId;
        private int m_tSLineId;
        private short m_lineNum;
        private int m_custId;
        private int m_inventId;
        private short m_status;
        private short m_invType;
        private bool m_canCharge;
        /// <summary>
        /// Time values are whole ints and money and rate values are doubles; no property converts
        /// or checks ranges, so any int or double is stored as given.
        /// </summary>
        private int m_actTime;
        private int m_billTime;
        private double m_price;
        private double m_amount;
        private double m_amtInv;
        private double m_flatFee;
        private int m_currId;
        private bool m_onInv;
        private bool m_canPurge;
        private int m_iTRecId;
        private short m_iTLineNum;
        private int m_payTime;
        private short m_payRate;
        private short m_payStatus;
        private double m_estRate;
        private double m_actRate;
        private int m_mydId;
        private bool m_disted;
        private short m_dMethod;
        /// <summary>
        /// The three strings start as string.Empty, so a new object never holds null here; their
        /// setters accept null, and Equals treats null and empty as different.
        /// </summary>
        private string m_custName = string.Empty;
        private string m_partCode = string.Empty;
        private string m_desc = string.Empty;

        #endregion

        #region Constructors

		/// <summary>
		/// Leaves every field at its default: zero, false, or the empty strings set above.
		/// </summary>
		public TimeSlipLineDHO()
		{
		}

        public TimeSlipLineDHO(int tSRecId, int tSLineId)
		{
		}

		#endregion

        #region Properties
        
        /// <summary>
        /// Setting this changes the key that Key builds afterwards, because Key reads the current
        /// value on each call.
        /// </summary>
        public int TimeSlipRecordID
        {
            [DebuggerStepThrough]
            get { return m_tSRecId; }
            [DebuggerStepThrough]
            set { m_tSRecId = value; }
        }

        /// <summary>
        /// Second half of the key with TimeSlipRecordID; setting either one gives a different key
        /// value.
        /// </summary>
        public int TimeSlipLineID
        {
            [DebuggerStepThrough]
            get { return m_tSLineId; }
            [DebuggerStepThrough]
            set { m_tSLineId = value; }
        }

        public short LineNumber
        {
            [DebuggerStepThrough]
            get { return m_lineNum; }
            [DebuggerStepThrough]
            set { m_lineNum = value; }
        }

        public int CustomerID
        {
            [DebuggerStepThrough]
            get { return m_custId; }
            [DebuggerStepThrough]
            set { m_custId = value; }
        }

        /// <summary>
        /// Part of the field-by-field comparison in Equals, so two lines with the same IDs but
        /// different customer names are not equal.
        /// </summary>
        public string CustomerName
        {
            [DebuggerStepThrough]
            get { return m_custName; }
            [DebuggerStepThrough]
            set { m_custName = value; }
        }

        public int InventoryID
        {
            [DebuggerStepThrough]
            get { return m_inventId; }
            [DebuggerStepThrough]
            set { m_inventId = value; }
        }

        public string InventoryPartCode
        {
            [DebuggerStepThrough]
            get { return m_partCode; }
            [DebuggerStepThrough]
            set { m_partCode = value; }
        }

        public string InventoryDescription
        {
            [DebuggerStepThrough]
            get { return m_desc; }
            [DebuggerStepThrough]
            set { m_desc = value; }
        }

        public short BillingStatus
        {
            [DebuggerStepThrough]
            get { return m_status; }
            [DebuggerStepThrough]
            set { m_status = value; }
        }

        public short InvoicingType
        {
            [DebuggerStepThrough]
            get { return m_invType; }
            [DebuggerStepThrough]
            set { m_invType = value; }
        }

        public bool Chargeable
        {
            [DebuggerStepThrough]
            get { return m_canCharge; }
            [DebuggerStepThrough]
            set { m_canCharge = value; }
        }

        public int ActualTime
        {
            [DebuggerStepThrough]
            get { return m_actTime; }
            [DebuggerStepThrough]
            set { m_actTime = value; }
        }

        public int BillableTime
        {
            [DebuggerStepThrough]
            get { return m_billTime; }
            [DebuggerStepThrough]
            set { m_billTime = value; }
        }

        /// <summary>
        /// Stored as given; no code here derives BillableAmount from Price and time, so callers
        /// must keep these values consistent.
        /// </summary>
        public double Price
        {
            [DebuggerStepThrough]
            get { return m_price; }
            [DebuggerStepThrough]
            set { m_price = value; }
        }

        public double BillableAmount
        {
            [DebuggerStepThrough]
            get { return m_amount; }
            [DebuggerStepThrough]
            set { m_amount = value; }
        }

        /// <summary>
        /// Kept apart from BillableAmount; both are compared in Equals and neither is computed from
        /// the other here.
        /// </summary>
        public double InvoicedAmount
        {
            [DebuggerStepThrough]
            get { return m_amtInv; }
            [DebuggerStepThrough]
            set { m_amtInv = value; }
        }

        public double FlatFeeAmount
        {
            [DebuggerStepThrough]
            get { return m_flatFee; }
            [DebuggerStepThrough]
            set { m_flatFee = value; }
        }

        public int CurrencyID
        {
            [DebuggerStepThrough]
            get { return m_currId; }
            [DebuggerStepThrough]
            set { m_currId = value; }
        }

        public bool OnInvoice
        {
            [DebuggerStepThrough]
            get { return m_onInv; }
            [DebuggerStepThrough]
            set { m_onInv = value; }
        }

        public bool Purgeable
        {
            [DebuggerStepThrough]
            get { return m_canPurge; }
            [DebuggerStepThrough]
            set { m_canPurge = value; }
        }

        public int InventTrackingRecordID
        {
            [DebuggerStepThrough]
            get { return m_iTRecId; }
            [DebuggerStepThrough]
            set { m_iTRecId = value; }
        }

        public short InventTrackingLineNumber
        {
            [DebuggerStepThrough]
            get { return m_iTLineNum; }
            [DebuggerStepThrough]
            set { m_iTLineNum = value; }
        }

        public int EmployeePaidTime
        {
            [DebuggerStepThrough]
            get { return m_payTime; }
            [DebuggerStepThrough]
            set { m_payTime = value; }
        }

        public short EmployeePayRate
        {
            [DebuggerStepThrough]
            get { return m_payRate; }
            [DebuggerStepThrough]
            set { m_payRate = value; }
        }

        public short EmployeePayStatus
        {
            [DebuggerStepThrough]
            get { return m_payStatus; }
            [DebuggerStepThrough]
            set { m_payStatus = value; }
        }

        public double EstimatedRate
        {
            [DebuggerStepThrough]
            get { return m_estRate; }
            [DebuggerStepThrough]
            set { m_estRate = value; }
        }

        public double ActualRate
        {
            [DebuggerStepThrough]
            get { return m_actRate; }
            [DebuggerStepThrough]
            set { m_actRate = value; }
        }

        public int PayrollDetailID
        {
            [DebuggerStepThrough]
            get { return m_mydId; }
            [DebuggerStepThrough]
            set { m_mydId = value; }
        }

        public bool Allocated
        {
            [DebuggerStepThrough]
            get { return m_disted; }
            [DebuggerStepThrough]
            set { m_disted = value; }
        }

        public short AllocationMethod
        {
            [DebuggerStepThrough]
            get { return m_dMethod; }
            [DebuggerStepThrough]
            set { m_dMethod = value; }
        }
        
        #endregion

		#region Abstract methods implementation

        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<TSLineKey>(new TSLineKey(TimeSlipRecordID, TimeSlipLineID));
            }
        }

        /// <summary>
        /// Equality needs base.Equals to succeed and then every field of this class to match,
        /// including the strings and doubles.
        /// </summary>
        public override bool Equals(object o)
		{
			// Checking the base first means any rule in SimplyDHO rejects a mismatch before the
			// per-field work starts.
			if (!base.Equals(o))
			{
				return false;
			}

			// The direct cast throws InvalidCastException if o passes base.Equals but is not a
			// TimeSlipLineDHO.
			TimeSlipLineDHO myClass = (TimeSlipLineDHO)o;

			// Object.Equals boxes each value and calls the type's own Equals. For doubles, two NaN
			// values count as equal, but 0.1 + 0.2 and 0.3 do not, so computed amounts must match
			// exactly. Strings compare by ordinal content, and two nulls count as equal.
			if (!Object.Equals(m_tSRecId, myClass.m_tSRecId)
			||  !Object.Equals(m_tSLineId, myClass.m_tSLineId)
			||  !Object.Equals(m_lineNum, myClass.m_lineNum)
			||  !Object.Equals(m_custId, myClass.m_custId)
            || !Object.Equals(m_custName, myClass.m_custName)
			||  !Object.Equals(m_inventId, myClass.m_inventId)
			||  !Object.Equals(m_partCode, myClass.m_partCode)
			||  !Object.Equals(m_desc, myClass.m_desc)
			||  !Object.Equals(m_status, myClass.m_status)
			||  !Object.Equals(m_invType, myClass.m_invType)
            || !Object.Equals(m_canCharge, myClass.m_canCharge)
            || !Object.Equals(m_actTime, myClass.m_actTime)
			||  !Object.Equals(m_billTime, myClass.m_billTime)
			||  !Object.Equals(m_price, myClass.m_price)
			||  !Object.Equals(m_amount, myClass.m_amount)
            || !Object.Equals(m_amtInv, myClass.m_amtInv)
            || !Object.Equals(m_flatFee, myClass.m_flatFee)
            || !Object.Equals(m_currId, myClass.m_currId)
			||  !Object.Equals(m_onInv, myClass.m_onInv)
            || !Object.Equals(m_canPurge, myClass.m_canPurge)
            || !Object.Equals(m_iTRecId, myClass.m_iTRecId)
            || !Object.Equals(m_iTLineNum, myClass.m_iTLineNum)
			||  !Object.Equals(m_payTime, myClass.m_payTime)
			||  !Object.Equals(m_payRate, myClass.m_payRate)
			||  !Object.Equals(m_payStatus, myClass.m_payStatus)
			||  !Object.Equals(m_estRate, myClass.m_estRate)
			||  !Object.Equals(m_actRate, myClass.m_actRate)
			||  !Object.Equals(m_mydId, myClass.m_mydId)
			||  !Object.Equals(m_disted, myClass.m_disted)
			||  !Object.Equals(m_dMethod, myClass.m_dMethod))
			{
				// One differing field is enough; the short-circuit OR stops at the first mismatch.
				return false;
			}

			return true;
		}

		/// <summary>
		/// The hash comes only from the base class and none of the fields compared in Equals feed
		/// it, so objects that differ only in these fields may share a hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Adds no copying of its own; the returned object's field values are whatever base.Clone
		/// produces.
		/// </summary>
		public override Object Clone()
		{
			// The cast needs base.Clone to return a TimeSlipLineDHO instance, or an
			// InvalidCastException is thrown.
			TimeSlipLineDHO o = (TimeSlipLineDHO)base.Clone();

			return o;
		}

        /// <summary>
        /// Returns a new AuditStampRevision on each call, so callers never share one revision
        /// object between calls.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }

		#endregion
	}
}
