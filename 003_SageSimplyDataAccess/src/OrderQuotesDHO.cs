/*
 * Carries one order or quote record as forty-one mutable fields on top of SimplyDHO. Each field is
 * exposed through a property whose setter stores the value without validation. Strings start as
 * empty strings and both dates start as null, so a fresh instance has no null strings and no
 * dates. Equals first defers to base.Equals, then compares every field here in declaration order
 * and stops at the first difference. Key, GetHashCode and Clone ignore these fields and rest on a
 * constant or on the base class.
 */
using System;
using System.Diagnostics;

using Simply.ConnectionManagerService;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Contains attributes and methods that identify <see cref="OrderQuotePosting"/><br/>
    /// <b><u>FOR BACKWARD COMPATIBILITY ONLY</u></b>
    /// </summary>
    [Serializable]
    public abstract class OrderQuotesDHO : SimplyDHO
    {
         #region Attributes

        /// <summary>
        /// Backs ID; it never feeds Key, so two records with different ids both read back a
        /// KeyInfo&lt;uint&gt; of 0.
        /// </summary>
        private int m_id;
        /// <summary>
        /// Backs LedgerId; the field and property names differ, so searching for one will not find
        /// the other.
        /// </summary>
        private int m_aparId;
        /// <summary>
        /// Backs OrderNumber; it is kept as text, so "0042" and "42" are different numbers to
        /// Equals.
        /// </summary>
        private string m_number = string.Empty;
        private string m_name = string.Empty;
        /// <summary>
        /// Starts as string.Empty like every string field here, but a setter can still store null,
        /// and Equals treats null and "" as unequal.
        /// </summary>
        private string m_user = string.Empty;
        /// <summary>
        /// Address2 to Address5 are declared here, and Address1 is declared last; Equals follows
        /// declaration order, so Address1 is compared after every other field.
        /// </summary>
        private string m_address2 = string.Empty;
        private string m_address3 = string.Empty;
        private string m_address4 = string.Empty;
        private string m_address5 = string.Empty;
        /// <summary>
        /// Each of the six ship-to lines is its own field with no shared array, so adding a line
        /// means a new field, a new property and a new Equals check.
        /// </summary>
        private string m_shipTo1 = string.Empty;
        private string m_shipTo2 = string.Empty;
        private string m_shipTo3 = string.Empty;
        private string m_shipTo4 = string.Empty;
        private string m_shipTo5 = string.Empty;
        private string m_shipTo6 = string.Empty;
        /// <summary>
        /// Nullable, so null means no date was set, whereas default(DateTime) would be a real date
        /// in year 1; Equals treats two nulls as equal and a single null as a difference.
        /// </summary>
        private DateTime? m_shipDate;
        private DateTime? m_orderDate;
        /// <summary>
        /// This and the other six bool fields (IsQuote, IsImport, IsPrepaid, Cleared, IsRmBPLst,
        /// Printed) start false until a setter changes them.
        /// </summary>
        private bool m_emailed;
        /// <summary>
        /// Backs DiscountPercent with no range check, so negative values or values above 100 are
        /// kept as given.
        /// </summary>
        private double m_discPer;
        /// <summary>
        /// NetDay and DiscountDay are shorts, so nothing above 32767 fits; an explicit cast from a
        /// larger int wraps rather than fails in an unchecked context.
        /// </summary>
        private short m_netDay;
        private short m_discDay;
        /// <summary>
        /// Stored as a double rather than a decimal, so summed currency amounts can carry binary
        /// rounding, and Equals compares them exactly.
        /// </summary>
        private double m_total;
        private int m_jourId;
        private string m_shipper = string.Empty;
        private bool m_quote;
        private bool m_import;
        /// <summary>
        /// Backs CurrencyId; it is 0 by default, and nothing here checks it against ExchangeRate.
        /// </summary>
        private int m_currncyId;
        /// <summary>
        /// Backs ExchangeRate; it holds 0.0 until set, not 1, and the setter accepts 0 and negative
        /// values.
        /// </summary>
        private double m_exchRate;
        private bool m_prePaid;
        private int m_paidJor;
        /// <summary>
        /// Backs PaymentType; a bare short with no enum, so any short value is accepted.
        /// </summary>
        private short m_pdType;
        private string m_crdName = string.Empty;
        private int m_acctNum;
        /// <summary>
        /// Backs DepartmentID; like the other int ids here, it is 0 until set and is not checked
        /// against anything.
        /// </summary>
        private int m_depId;
        private bool m_cleared;
        private int m_chqId;
        private int m_invLocId;
        private bool m_rmBPLst;
        private short m_langPref;
        private bool m_printed;
        /// <summary>
        /// Declared after Printed rather than beside Address2 to Address5; Equals lists fields by
        /// hand in this same order.
        /// </summary>
        private string m_address1 = string.Empty;

        #endregion // Attributes

        #region Constructor

        public OrderQuotesDHO()
        {
        }

        #endregion // Constructor

        #region Properties

        public int ID
        {
            // Accessors are plain reads and writes with no validation or change notification;
            // DebuggerStepThrough makes the debugger step over them.
            [DebuggerStepThrough]
            get
            {
                return m_id;
            }

            [DebuggerStepThrough]
            set
            {
                m_id = value;
            }
        }

        public int LedgerId
        {
            [DebuggerStepThrough]
            get
            {
                return m_aparId;
            }

            [DebuggerStepThrough]
            set
            {
                m_aparId = value;
            }
        }

        /// <summary>
        /// No trimming or case folding is done, so "Q1" and "q1" differ in Equals, which compares
        /// strings ordinally.
        /// </summary>
        public string OrderNumber
        {
            [DebuggerStepThrough]
            get
            {
                return m_number;
            }

            [DebuggerStepThrough]
            set
            {
                m_number = value;
            }
        }

        public string Name
        {
            [DebuggerStepThrough]
            get
            {
                return m_name;
            }

            [DebuggerStepThrough]
            set
            {
                m_name = value;
            }
        }

        public string User
        {
            [DebuggerStepThrough]
            get
            {
                return m_user;
            }

            [DebuggerStepThrough]
            set
            {
                m_user = value;
            }
        }

        public string Address2
        {
            [DebuggerStepThrough]
            get
            {
                return m_address2;
            }

            [DebuggerStepThrough]
            set
            {
                m_address2 = value;
            }
        }

        public string Address3
        {
            [DebuggerStepThrough]
            get
            {
                return m_address3;
            }

            [DebuggerStepThrough]
            set
            {
                m_address3 = value;
            }
        }

        public string Address4
        {
            [DebuggerStepThrough]
            get
            {
                return m_address4;
            }

            [DebuggerStepThrough]
            set
            {
                m_address4 = value;
            }
        }

        public string Address5
        {
            [DebuggerStepThrough]
            get
            {
                return m_address5;
            }

            [DebuggerStepThrough]
            set
            {
                m_address5 = value;
            }
        }

        public string ShipToAddress1
        {
            [DebuggerStepThrough]
            get
            {
                return m_shipTo1;
            }

            [DebuggerStepThrough]
            set
            {
                m_shipTo1 = value;
            }
        }

        public string ShipToAddress2
        {
            [DebuggerStepThrough]
            get
            {
                return m_shipTo2;
            }

            [DebuggerStepThrough]
            set
            {
                m_shipTo2 = value;
            }
        }

        public string ShipToAddress3
        {
            [DebuggerStepThrough]
            get
            {
                return m_shipTo3;
            }

            [DebuggerStepThrough]
            set
            {
                m_shipTo3 = value;
            }
        }

        public string ShipToAddress4
        {
            [DebuggerStepThrough]
            get
            {
                return m_shipTo4;
            }

            [DebuggerStepThrough]
            set
            {
                m_shipTo4 = value;
            }
        }

        public string ShipToAddress5
        {
            [DebuggerStepThrough]
            get
            {
                return m_shipTo5;
            }

            [DebuggerStepThrough]
            set
            {
                m_shipTo5 = value;
            }
        }

        public string ShipToAddress6
        {
            [DebuggerStepThrough]
            get
            {
                return m_shipTo6;
            }

            [DebuggerStepThrough]
            set
            {
                m_shipTo6 = value;
            }
        }

        /// <summary>
        /// Setting null clears the date; DateTime equality compares ticks only, so equal ticks with
        /// Utc and Local kinds count as equal in Equals.
        /// </summary>
        public DateTime? ShipDate
        {
            [DebuggerStepThrough]
            get
            {
                return m_shipDate;
            }

            [DebuggerStepThrough]
            set
            {
                m_shipDate = value;
            }
        }

        /// <summary>
        /// No rule here ties OrderDate to ShipDate, so a ship date before the order date is stored
        /// as given.
        /// </summary>
        public DateTime? OrderDate
        {
            [DebuggerStepThrough]
            get
            {
                return m_orderDate;
            }

            [DebuggerStepThrough]
            set
            {
                m_orderDate = value;
            }
        }

        /// <summary>
        /// Like Printed and Cleared, this flag changes only through its setter; no method in this
        /// class sets it.
        /// </summary>
        public bool Emailed
        {
            [DebuggerStepThrough]
            get
            {
                return m_emailed;
            }

            [DebuggerStepThrough]
            set
            {
                m_emailed = value;
            }
        }

        public double DiscountPercent
        {
            [DebuggerStepThrough]
            get
            {
                return m_discPer;
            }

            [DebuggerStepThrough]
            set
            {
                m_discPer = value;
            }
        }

        public short NetDay
        {
            [DebuggerStepThrough]
            get
            {
                return m_netDay;
            }

            [DebuggerStepThrough]
            set
            {
                m_netDay = value;
            }
        }

        public short DiscountDay
        {
            [DebuggerStepThrough]
            get
            {
                return m_discDay;
            }

            [DebuggerStepThrough]
            set
            {
                m_discDay = value;
            }
        }

        /// <summary>
        /// Set independently; nothing here recomputes it from other fields or checks it against
        /// DiscountPercent.
        /// </summary>
        public double Total
        {
            [DebuggerStepThrough]
            get
            {
                return m_total;
            }

            [DebuggerStepThrough]
            set
            {
                m_total = value;
            }
        }

        public int JournalID
        {
            [DebuggerStepThrough]
            get
            {
                return m_jourId;
            }

            [DebuggerStepThrough]
            set
            {
                m_jourId = value;
            }
        }

        public string Shipper
        {
            [DebuggerStepThrough]
            get
            {
                return m_shipper;
            }

            [DebuggerStepThrough]
            set
            {
                m_shipper = value;
            }
        }

        public bool IsQuote
        {
            [DebuggerStepThrough]
            get
            {
                return m_quote;
            }

            [DebuggerStepThrough]
            set
            {
                m_quote = value;
            }
        }

        public bool IsImport
        {
            [DebuggerStepThrough]
            get
            {
                return m_import;
            }

            [DebuggerStepThrough]
            set
            {
                m_import = value;
            }
        }

        public int CurrencyId
        {
            [DebuggerStepThrough]
            get
            {
                return m_currncyId;
            }

            [DebuggerStepThrough]
            set
            {
                m_currncyId = value;
            }
        }

        public double ExchangeRate
        {
            [DebuggerStepThrough]
            get
            {
                return m_exchRate;
            }

            [DebuggerStepThrough]
            set
            {
                m_exchRate = value;
            }
        }

        public bool IsPrepaid
        {
            [DebuggerStepThrough]
            get
            {
                return m_prePaid;
            }

            [DebuggerStepThrough]
            set
            {
                m_prePaid = value;
            }
        }

        public int PaidJor
        {
            [DebuggerStepThrough]
            get
            {
                return m_paidJor;
            }

            [DebuggerStepThrough]
            set
            {
                m_paidJor = value;
            }
        }

        public short PaymentType
        {
            [DebuggerStepThrough]
            get
            {
                return m_pdType;
            }

            [DebuggerStepThrough]
            set
            {
                m_pdType = value;
            }
        }

        public string CardName
        {
            [DebuggerStepThrough]
            get
            {
                return m_crdName;
            }

            [DebuggerStepThrough]
            set
            {
                m_crdName = value;
            }
        }

        public int AccountNum
        {
            [DebuggerStepThrough]
            get
            {
                return m_acctNum;
            }

            [DebuggerStepThrough]
            set
            {
                m_acctNum = value;
            }
        }

        public int DepartmentID
        {
            [DebuggerStepThrough]
            get
            {
                return m_depId;
            }

            [DebuggerStepThrough]
            set
            {
                m_depId = value;
            }
        }

        public bool Cleared
        {
            [DebuggerStepThrough]
            get
            {
                return m_cleared;
            }

            [DebuggerStepThrough]
            set
            {
                m_cleared = value;
            }
        }

        public int ChequeID
        {
            [DebuggerStepThrough]
            get
            {
                return m_chqId;
            }

            [DebuggerStepThrough]
            set
            {
                m_chqId = value;
            }
        }

        public int InvLocationID
        {
            [DebuggerStepThrough]
            get
            {
                return m_invLocId;
            }

            [DebuggerStepThrough]
            set
            {
                m_invLocId = value;
            }
        }

        public bool IsRmBPLst
        {
            [DebuggerStepThrough]
            get
            {
                return m_rmBPLst;
            }

            [DebuggerStepThrough]
            set
            {
                m_rmBPLst = value;
            }
        }

        public short LanguagePref
        {
            [DebuggerStepThrough]
            get
            {
                return m_langPref;
            }

            [DebuggerStepThrough]
            set
            {
                m_langPref = value;
            }
        }

        public bool Printed
        {
            [DebuggerStepThrough]
            get
            {
                return m_printed;
            }

            [DebuggerStepThrough]
            set
            {
                m_printed = value;
            }
        }

        public string Address1
        {
            [DebuggerStepThrough]
            get
            {
                return m_address1;
            }

            [DebuggerStepThrough]
            set
            {
                m_address1 = value;
            }
        }

        #endregion // Properties

        #region Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        /// <summary>
        /// Built fresh on every read with a fixed 0, so it reflects neither ID nor any other field,
        /// and two reads return distinct instances.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<uint>(0);
            }
        }

        #endregion // Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        #region Overriden System.Object methods

        public override bool Equals(object o)
        {
            // Fields here are compared only when base.Equals accepts o; if base.Equals rejects o,
            // none of the forty-one checks run.
            if (!base.Equals(o))
                return false;

            // Only reached after base.Equals returned true; a non-null object of another type
            // would make this cast throw InvalidCastException.
            OrderQuotesDHO that = (OrderQuotesDHO)o;
            // Each check boxes both values and calls object.Equals, so ints, shorts and bools
            // compare by value, at the cost of one allocation per boxed value.
            if (!object.Equals(this.m_id, that.m_id))
                return false;
            if (!object.Equals(this.m_aparId, that.m_aparId))
                return false;
            // Strings compare ordinally and case-sensitively; two nulls are equal, but null
            // against an empty string is not.
            if (!object.Equals(this.m_number, that.m_number))
                return false;
            if (!object.Equals(this.m_name, that.m_name))
                return false;
            if (!object.Equals(this.m_user, that.m_user))
                return false;
            if (!object.Equals(this.m_address2, that.m_address2))
                return false;
            if (!object.Equals(this.m_address3, that.m_address3))
                return false;
            if (!object.Equals(this.m_address4, that.m_address4))
                return false;
            if (!object.Equals(this.m_address5, that.m_address5))
                return false;
            if (!object.Equals(this.m_shipTo1, that.m_shipTo1))
                return false;
            if (!object.Equals(this.m_shipTo2, that.m_shipTo2))
                return false;
            if (!object.Equals(this.m_shipTo3, that.m_shipTo3))
                return false;
            if (!object.Equals(this.m_shipTo4, that.m_shipTo4))
                return false;
            if (!object.Equals(this.m_shipTo5, that.m_shipTo5))
                return false;
            if (!object.Equals(this.m_shipTo6, that.m_shipTo6))
                return false;
            // Empty nullable dates box to null, so two unset dates match and an unset date never
            // matches a set one.
            if (!object.Equals(this.m_shipDate, that.m_shipDate))
                return false;
            if (!object.Equals(this.m_orderDate, that.m_orderDate))
                return false;
            if (!object.Equals(this.m_emailed, that.m_emailed))
                return false;
            // Doubles such as DiscountPercent, Total and ExchangeRate compare exactly through
            // Double.Equals, where NaN equals NaN and 0.0 equals -0.0; 0.1 + 0.2 against 0.3
            // fails.
            if (!object.Equals(this.m_discPer, that.m_discPer))
                return false;
            if (!object.Equals(this.m_netDay, that.m_netDay))
                return false;
            if (!object.Equals(this.m_discDay, that.m_discDay))
                return false;
            if (!object.Equals(this.m_total, that.m_total))
                return false;
            if (!object.Equals(this.m_jourId, that.m_jourId))
                return false;
            if (!object.Equals(this.m_shipper, that.m_shipper))
                return false;
            if (!object.Equals(this.m_quote, that.m_quote))
                return false;
            if (!object.Equals(this.m_import, that.m_import))
                return false;
            if (!object.Equals(this.m_currncyId, that.m_currncyId))
                return false;
            if (!object.Equals(this.m_exchRate, that.m_exchRate))
                return false;
            if (!object.Equals(this.m_prePaid, that.m_prePaid))
                return false;
            if (!object.Equals(this.m_paidJor, that.m_paidJor))
                return false;
            if (!object.Equals(this.m_pdType, that.m_pdType))
                return false;
            if (!object.Equals(this.m_crdName, that.m_crdName))
                return false;
            if (!object.Equals(this.m_acctNum, that.m_acctNum))
                return false;
            if (!object.Equals(this.m_depId, that.m_depId))
                return false;
            if (!object.Equals(this.m_cleared, that.m_cleared))
                return false;
            if (!object.Equals(this.m_chqId, that.m_chqId))
                return false;
            if (!object.Equals(this.m_invLocId, that.m_invLocId))
                return false;
            if (!object.Equals(this.m_rmBPLst, that.m_rmBPLst))
                return false;
            if (!object.Equals(this.m_langPref, that.m_langPref))
                return false;
            if (!object.Equals(this.m_printed, that.m_printed))
                return false;
            // Checked last only because its field is declared last; the order of checks affects
            // speed, not the result.
            if (!object.Equals(this.m_address1, that.m_address1))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Fields here play no part, so two instances Equals tells apart by, say, Total get the
            // same hash if their base parts hash alike; editing these fields never changes the
            // hash.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // Any copying is left to base.Clone; the cast throws InvalidCastException if
            // base.Clone returns another type.
            OrderQuotesDHO clone = (OrderQuotesDHO)(base.Clone());
            return clone;
        }

        #endregion // Overriden System.Object methods
    }
}
