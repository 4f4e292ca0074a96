/*
 * Holds one record's column values as plain fields behind get/set properties, identified by an
 * integer Id, and builds on SimplyDHO for cloning, equality and revisions. Every property reads or
 * writes its backing field directly with no checks, so any value, including null for the strings,
 * is stored exactly as given. Key wraps the current Id in a new KeyInfo<int> on each read, so the
 * key follows any later change to Id. Equals defers to the base first and then compares each field
 * declared here with object.Equals, while GetHashCode and Clone add nothing beyond what the base
 * returns. CreateNewRevision hands back a new AuditStampRevision on every call.
 */
namespace Sage.Simply.DataAccess
{
    using System.Diagnostics;
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataTypes;
    using System.Data.SqlTypes;
    
    /// <summary>
    /// Marking the class serializable lets the runtime's formatter-based serialization write out
    /// its private fields by name, including the ones declared below, so renaming or retyping a
    /// field changes that serialized form and data saved earlier may no longer load. The fields
    /// here are primitives, strings or nullable DateTime values, all of which the runtime can
    /// serialize.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class ITRecDHO : SimplyDHO
    {
        
        #region Private Data Members
        
        /// <summary>
        /// No constructor here assigns this or most other fields. Boolean fields like this one
        /// start false, numeric fields start at 0 and the nullable dates start at null, until a
        /// setter or a caller changes them.
        /// </summary>
        private bool m_cashAccnt;
        
        private bool m_cashTrans;
        
        private bool m_challan;
        
        /// <summary>
        /// Integer id fields such as this one start at 0 when unset, and nothing in this class
        /// checks their sign or range before storing them.
        /// </summary>
        private int m_chqId;
        
        /// <summary>
        /// String fields start as string.Empty rather than null, so a freshly built object returns
        /// empty text from its getters. The setters do not guard against null, though, so null can
        /// still be stored later, and Equals then treats null and empty as different values.
        /// </summary>
        private string m_comment = string.Empty;
        
        private int m_curIdUsed;
        
        private bool m_data;
        
        /// <summary>
        /// Stored as a double, so fractional amounts are binary approximations. Equals compares
        /// these fields exactly, so an amount reached as 0.1 + 0.2 counts as different from one set
        /// to 0.3.
        /// </summary>
        private double m_discAmt;
        
        private bool m_discBfTax;
        
        /// <summary>
        /// A short holds -32768 to 32767. Assigning it from an int needs an explicit cast, which
        /// wraps silently in the default unchecked context; for example, (short)40000 gives -25536.
        /// </summary>
        private short m_discDay;
        
        /// <summary>
        /// Kept apart from m_discAmt. No code in this class derives one from the other, so setting
        /// one leaves the other unchanged.
        /// </summary>
        private double m_discPer;
        
        private bool m_dSProc;
        
        private bool m_emailed;
        
        /// <summary>
        /// Stored as given, with no check against zero or negative values. Nothing in this class
        /// uses it in any arithmetic.
        /// </summary>
        private double m_exchRate;
        
        private double m_freight;
        
        private bool m_fromImp;
        
        private bool m_fromPO;
        
        /// <summary>
        /// This is the only field a constructor can set and the only one that Key reads. It stays 0
        /// when the parameterless constructor is used and Id is never assigned.
        /// </summary>
        private int m_id;
        
        private double m_invAmt;
        
        private int m_invLocId;
        
        private int m_jourId;
        
        private short m_journal;
        
        /// <summary>
        /// Backs the JournalDate property even though the name differs. A null value means no date
        /// has been set, and it stays null after either constructor.
        /// </summary>
        private System.Nullable<System.DateTime> m_journal1;
        
        private bool m_lUCleared;
        
        private short m_netDay;
        
        private short m_ordType;
        
        private int m_origPPId;
        
        private bool m_paidByWeb;
        
        private bool m_pdByCash;
        
        private bool m_pdbyCC;
        
        private int m_pPId;
        
        private bool m_prePaid;
        
        private double m_prePAmt;
        
        private bool m_printed;
        
        private bool m_pSPrintd;
        
        private bool m_pSRmBPLst;
        
        /// <summary>
        /// Backs the Reference property and starts as string.Empty like the other string fields.
        /// </summary>
        private string m_ref = string.Empty;
        
        private bool m_reversal;
        
        private bool m_reversed;
        
        private bool m_rmBPLst;
        
        /// <summary>
        /// Independent of m_soldBy1: one is an int and the other is a string, and setting either
        /// leaves the other unchanged.
        /// </summary>
        private int m_soldBy;
        
        private string m_soldBy1 = string.Empty;
        
        private string m_source1 = string.Empty;
        
        private string m_source2 = string.Empty;
        
        private string m_source3 = string.Empty;
        
        private bool m_storeDuty;
        
        private bool m_trfLoc;
        
        private short m_tsfIn;
        
        private bool m_useMCurr;
        
        private string m_user = string.Empty;
        
        /// <summary>
        /// Backs the Using property. Because it is nullable, Equals treats two unset values as
        /// equal and an unset value as different from any date.
        /// </summary>
        private System.Nullable<System.DateTime> m_using;
        
        private int m_venCusId;
        
        /// <summary>
        /// Unlike the other fields, this one has no m_ prefix. It backs BillingBossDataId and, like
        /// every other field here, takes part in the comparison in Equals and in the serialized
        /// form.
        /// </summary>
        private int BBDataId;
        
        #endregion
        
        #region Public Constructors

        /// <summary>
        /// Creates a new instance of this DHO with no key.
        /// </summary>
        public ITRecDHO() : 
                base()
        {
        }
        
        /// <param name="id">(System.Int32)</param>
        public ITRecDHO(int id) : 
                base()
        {
            // Only the Id is taken from the caller. Every other field keeps its default, so the
            // new object has a meaningful Key but otherwise empty data.
            m_id = id;
        }
        #endregion
        
        #region Public Fields
        
        /// <summary>
        /// Each property below passes straight through to one field: the getter returns it and the
        /// setter overwrites it, with no validation, change notice or side effect in this class.
        /// DebuggerStepThrough makes the debugger step over these accessors instead of into them.
        /// </summary>
        public bool CashAccnt
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_cashAccnt;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_cashAccnt = value;
            }
        }
        
        public bool CashTrans
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_cashTrans;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_cashTrans = value;
            }
        }
        
        public bool Challan
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_challan;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_challan = value;
            }
        }
        
        public int ChqId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_chqId;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_chqId = value;
            }
        }
        
        /// <summary>
        /// Accepts null as well as text. A null set here is returned as null, not as the empty
        /// string the field started with.
        /// </summary>
        public string Comment
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_comment;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_comment = value;
            }
        }
        
        public int CurIdUsed
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_curIdUsed;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_curIdUsed = value;
            }
        }
        
        public bool Data
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_data;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_data = value;
            }
        }
        
        /// <summary>
        /// Holds an amount on its own. Nothing here recalculates it from DiscPer or InvAmt when
        /// those change.
        /// </summary>
        public double DiscAmt
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_discAmt;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_discAmt = value;
            }
        }
        
        public bool DiscBfTax
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_discBfTax;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_discBfTax = value;
            }
        }
        
        public short DiscDay
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_discDay;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_discDay = value;
            }
        }
        
        public double DiscPer
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_discPer;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_discPer = value;
            }
        }
        
        public bool DSProc
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_dSProc;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_dSProc = value;
            }
        }
        
        public bool Emailed
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_emailed;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_emailed = value;
            }
        }
        
        /// <summary>
        /// Stored and returned unchanged. A value of 0 or a negative rate is accepted, since no
        /// code here divides by it or checks it.
        /// </summary>
        public double ExchRate
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_exchRate;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_exchRate = value;
            }
        }
        
        public double Freight
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_freight;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_freight = value;
            }
        }
        
        public bool FromImp
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_fromImp;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_fromImp = value;
            }
        }
        
        public bool FromPO
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_fromPO;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_fromPO = value;
            }
        }
        
        /// <summary>
        /// Changing Id changes what Key returns on its next read, because Key builds its KeyInfo
        /// from this value each time.
        /// </summary>
        public int Id
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_id;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_id = value;
            }
        }
        
        public double InvAmt
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_invAmt;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_invAmt = value;
            }
        }
        
        public int InvLocId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_invLocId;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_invLocId = value;
            }
        }
        
        public int JourId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_jourId;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_jourId = value;
            }
        }
        
        public short Journal
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_journal;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_journal = value;
            }
        }
        
        /// <summary>
        /// Reads and writes m_journal1, so the property name and the field name differ. Assigning
        /// null clears the date.
        /// </summary>
        public System.Nullable<System.DateTime> JournalDate
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_journal1;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_journal1 = value;
            }
        }
        
        public bool LUCleared
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_lUCleared;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_lUCleared = value;
            }
        }
        
        public short NetDay
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_netDay;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_netDay = value;
            }
        }
        
        public short OrdType
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_ordType;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_ordType = value;
            }
        }
        
        public int OrigPPId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_origPPId;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_origPPId = value;
            }
        }
        
        public bool PaidByWeb
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_paidByWeb;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_paidByWeb = value;
            }
        }
        
        /// <summary>
        /// This flag and PdbyCC are separate fields. Nothing here makes them exclusive, so both can
        /// be true at the same time.
        /// </summary>
        public bool PdByCash
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_pdByCash;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_pdByCash = value;
            }
        }
        
        public bool PdbyCC
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_pdbyCC;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_pdbyCC = value;
            }
        }
        
        public int PPId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_pPId;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_pPId = value;
            }
        }
        
        public bool PrePaid
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_prePaid;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_prePaid = value;
            }
        }
        
        public double PrePAmt
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_prePAmt;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_prePAmt = value;
            }
        }
        
        public bool Printed
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_printed;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_printed = value;
            }
        }
        
        public bool PSPrintd
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_pSPrintd;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_pSPrintd = value;
            }
        }
        
        public bool PSRmBPLst
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_pSRmBPLst;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_pSRmBPLst = value;
            }
        }
        
        public string Reference
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_ref;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_ref = value;
            }
        }
        
        /// <summary>
        /// Reversal and Reversed are stored in separate fields. Setting one does not change the
        /// other.
        /// </summary>
        public bool Reversal
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_reversal;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_reversal = value;
            }
        }
        
        public bool Reversed
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_reversed;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_reversed = value;
            }
        }
        
        public bool RmBPLst
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_rmBPLst;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_rmBPLst = value;
            }
        }
        
        public int SoldBy
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_soldBy;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_soldBy = value;
            }
        }
        
        /// <summary>
        /// Separate from SoldBy: this is a string stored in m_soldBy1, and the two values are not
        /// kept in step.
        /// </summary>
        public string SoldByPerson
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_soldBy1;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_soldBy1 = value;
            }
        }
        
        public string Source1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_source1;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_source1 = value;
            }
        }
        
        public string Source2
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_source2;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_source2 = value;
            }
        }
        
        public string Source3
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_source3;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_source3 = value;
            }
        }
        
        public bool StoreDuty
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_storeDuty;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_storeDuty = value;
            }
        }
        
        public bool TrfLoc
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_trfLoc;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_trfLoc = value;
            }
        }
        
        public short TsfIn
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_tsfIn;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_tsfIn = value;
            }
        }
        
        public bool UseMCurr
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_useMCurr;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_useMCurr = value;
            }
        }
        
        public string User
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_user;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_user = value;
            }
        }
        
        /// <summary>
        /// A nullable date backed by m_using; setting null clears it.
        /// </summary>
        public System.Nullable<System.DateTime> Using
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_using;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_using = value;
            }
        }
        
        public int VenCusId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return m_venCusId;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                m_venCusId = value;
            }
        }
        
        /// <summary>
        /// Backed by BBDataId, so a search by field name has to use that name rather than one
        /// derived from this property.
        /// </summary>
        public int BillingBossDataId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return BBDataId;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                BBDataId = value;
            }
        }
        #endregion
        #region Key Info
        
        /// <summary>
        /// Overrides the base key with a KeyInfo&lt;int&gt; built from Id. For an object made with
        /// the parameterless constructor and never given an Id, the key wraps 0.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            get
            {
                // A new key object is created on every read, so two reads give separate instances,
                // each built from the Id at the time of that call.
                return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(Id);
            }
        }
        #endregion
        #region IClonable
        
        /// <summary>
        /// The clone is whatever base.Clone produces. This override does no copying of its own and
        /// only narrows the result to this type.
        /// </summary>
        public override object Clone()
        {
            // The cast throws InvalidCastException unless base.Clone returns an ITRecDHO, so this
            // succeeds only when the base produces an instance of the runtime type.
            ITRecDHO obj = ((ITRecDHO)(base.Clone()));
            return obj;
        }
        
        #endregion

        

        #region Object Overrides

        /// <summary>
        /// Two objects are equal only if the base comparison succeeds and every field declared in
        /// this class then matches. The first mismatch short-circuits the rest of the chain.
        /// </summary>
        public override bool Equals(object o)
        {
            // The base check runs first and decides the null and type cases. A false result there
            // ends the comparison before any cast is attempted.
            if (!base.Equals(o))
            {
                return false;
            }

            // This cast is reached only after base.Equals has returned true for o.
            ITRecDHO other = ((ITRecDHO)(o));
            // object.Equals boxes each value and calls its Equals method. Strings compare by
            // content and case-sensitively, and nullable dates treat two nulls as equal. For
            // doubles, Double.Equals counts NaN as equal to NaN, which the == operator would not,
            // and counts 0.0 as equal to -0.0.
            if (!object.Equals(this.m_cashAccnt, other.m_cashAccnt) || 
                !object.Equals(this.m_cashTrans, other.m_cashTrans) || 
                !object.Equals(this.m_challan, other.m_challan) || 
                !object.Equals(this.m_chqId, other.m_chqId) || 
                !object.Equals(this.m_comment, other.m_comment) || 
                !object.Equals(this.m_curIdUsed, other.m_curIdUsed) || 
                !object.Equals(this.m_data, other.m_data) || 
                !object.Equals(this.m_discAmt, other.m_discAmt) || 
                !object.Equals(this.m_discBfTax, other.m_discBfTax) || 
                !object.Equals(this.m_discDay, other.m_discDay) || 
                !object.Equals(this.m_discPer, other.m_discPer) || 
                !object.Equals(this.m_dSProc, other.m_dSProc) || 
                !object.Equals(this.m_emailed, other.m_emailed) || 
                !object.Equals(this.m_exchRate, other.m_exchRate) || 
                !object.Equals(this.m_freight, other.m_freight) || 
                !object.Equals(this.m_fromImp, other.m_fromImp) || 
                !object.Equals(this.m_fromPO, other.m_fromPO) || 
                !object.Equals(this.m_id, other.m_id) || 
                !object.Equals(this.m_invAmt, other.m_invAmt) || 
                !object.Equals(this.m_invLocId, other.m_invLocId) || 
                !object.Equals(this.m_jourId, other.m_jourId) || 
                !object.Equals(this.m_journal, other.m_journal) || 
                !object.Equals(this.m_journal1, other.m_journal1) || 
                !object.Equals(this.m_lUCleared, other.m_lUCleared) || 
                !object.Equals(this.m_netDay, other.m_netDay) || 
                !object.Equals(this.m_ordType, other.m_ordType) || 
                !object.Equals(this.m_origPPId, other.m_origPPId) || 
                !object.Equals(this.m_paidByWeb, other.m_paidByWeb) || 
                !object.Equals(this.m_pdByCash, other.m_pdByCash) || 
                !object.Equals(this.m_pdbyCC, other.m_pdbyCC) || 
                !object.Equals(this.m_pPId, other.m_pPId) || 
                !object.Equals(this.m_prePaid, other.m_prePaid) || 
                !object.Equals(this.m_prePAmt, other.m_prePAmt) || 
                !object.Equals(this.m_printed, other.m_printed) || 
                !object.Equals(this.m_pSPrintd, other.m_pSPrintd) || 
                !object.Equals(this.m_pSRmBPLst, other.m_pSRmBPLst) || 
                !object.Equals(this.m_ref, other.m_ref) || 
                !object.Equals(this.m_reversal, other.m_reversal) || 
                !object.Equals(this.m_reversed, other.m_reversed) || 
                !object.Equals(this.m_rmBPLst, other.m_rmBPLst) || 
                !object.Equals(this.m_soldBy, other.m_soldBy) || 
                !object.Equals(this.m_soldBy1, other.m_soldBy1) || 
                !object.Equals(this.m_source1, other.m_source1) || 
                !object.Equals(this.m_source2, other.m_source2) || 
                !object.Equals(this.m_source3, other.m_source3) || 
                !object.Equals(this.m_storeDuty, other.m_storeDuty) || 
                !object.Equals(this.m_trfLoc, other.m_trfLoc) || 
                !object.Equals(this.m_tsfIn, other.m_tsfIn) || 
                !object.Equals(this.m_useMCurr, other.m_useMCurr) || 
                !object.Equals(this.m_user, other.m_user) || 
                !object.Equals(this.m_using, other.m_using) || 
                !object.Equals(this.m_venCusId, other.m_venCusId) || 
                !object.Equals(this.BBDataId, other.BBDataId))
            {
                // Any single differing field makes the objects unequal, even when Id matches. For
                // example, Printed being true on one object and false on the other is enough.
                return false;
            }
            // Reached only when the base check and every listed field agree.
            return true;
        }
        
        /// <summary>
        /// The hash is taken from the base class alone, and this override mixes in none of the
        /// fields declared here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        #endregion

        
        /// <summary>
        /// Each call returns a fresh AuditStampRevision, so every caller gets its own instance
        /// rather than a shared one.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
    }
}
