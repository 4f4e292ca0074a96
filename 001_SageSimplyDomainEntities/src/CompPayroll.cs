/*
 * Holds one company's payroll settings as a change-tracked entity: each property reads and writes
 * a CompPayrollDHO data holder, and loading, deleting and counting go through CompPayrollDLO using
 * ConnectionManager's global operation. The static Instance getter caches one object keyed by
 * CompId 1, loads it, and registers it with CompanySettingsManager. PurgeSetting unregisters and
 * drops that cache, and SetInstance replaces it with a clone. Every setter brackets the
 * data-holder write with PrePropertySet and PostPropertySet, and does so only when the value
 * changes. Merge reconciles this object with a copy read from storage, field by field, and throws
 * when a local edit conflicts with a stored change. The static helpers rethrow DatabaseException
 * inside a transaction and otherwise hand it to DomainExceptionHandler, returning their default
 * value.
 */
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;


namespace Sage.Simply.Domain.Entities
{
    public class CompPayroll : CompanySetting
    {
        #region Singleton pattern
        /// <summary>
        /// Cached settings object shared through Instance. It stays null until the first read of
        /// Instance, PurgeSetting returns it to null, and SetInstance overwrites it.
        /// </summary>
        private static CompPayroll m_instance;

        /// <summary>
        /// Creates the object lazily on first read, so the first caller pays for the load and any
        /// failure surfaces there. Later reads return the same object until PurgeSetting or
        /// SetInstance changes the cache.
        /// </summary>
        public static CompPayroll Instance
        {
            get
            {
                if (m_instance == null)
                {
                    // The int constructor writes CompId 1 straight into the data holder, so the
                    // cached object is always the row keyed by 1.
                    m_instance = new CompPayroll(1);
                    // LoadSetting runs before registration, so the manager is never handed an
                    // object that failed to load.
                    try
                    {
                        m_instance.LoadSetting();
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);
                    }
                    catch
                    {
                        // Clearing the field before rethrowing means the next read of Instance
                        // builds and loads a fresh object instead of returning the failed one. The
                        // bare throw keeps the original exception and its stack.
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Read-only alias with no storage of its own. It always returns PrntChqAddr, so changing
        /// that property changes this value too.
        /// </summary>
        public bool PrntDDStubAddr
        {
            get { return PrntChqAddr; }
        }

        /// <summary>
        /// Acts on the cached m_instance, not necessarily on this object. After the call, the next
        /// read of Instance reloads from storage and registers again.
        /// </summary>
        public override void PurgeSetting()
        {
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            m_instance = null;
        }

        /// <summary>
        /// The argument is cast to CompPayroll, so any other ICompanySetting throws
        /// InvalidCastException. A null argument passes the cast and then fails at Clone. The cache
        /// holds the value Clone returns, not the argument itself, and no register or unregister
        /// call is made here.
        /// </summary>
        public override void SetInstance(ICompanySetting ICompanySetting)
        {
            m_instance = (CompPayroll)((CompPayroll)ICompanySetting).Clone();
        }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Every constructor sets MergeRule to the same value, so all CompPayroll objects share
        /// that rule however they were built.
        /// </summary>
        public CompPayroll()
        {
            MergeRule = TableMergeRule.UseLastWithoutMerging;
        }

        /// <summary>
        /// Used when this object is owned by a parent entity. The parent and property name are
        /// handed to the base class for its change tracking.
        /// </summary>
        public CompPayroll(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.UseLastWithoutMerging;
        }

        /// <summary>
        /// Construct a new instance of this class with the data held in the given DHO object.
        /// </summary>
        /// <param name="dho">The CompPayrollDHO object holding data for this business object.</param>
        public CompPayroll(ITracksChanges parent, string parentPropertyName, CompPayrollDHO dho) : base(parent, parentPropertyName)
        {
            // The supplied holder is installed before MergeRule is set, so the object starts with
            // that holder's values and not default ones.
            SetDHO(dho);
            MergeRule = TableMergeRule.UseLastWithoutMerging;
        }

        /// <summary>
        /// Constructs a new instance and initializes the primary key of the new object to the specified value.
        /// </summary>
        /// <param name="compId">An integer value, the primary key of a CompPayroll object in persistent storage.</param>
        public CompPayroll(int compId)
        {
            // The key goes straight into the data holder rather than through the CompId setter. No
            // PrePropertySet or PostPropertySet fires, and the key is not recorded as a change.
            MyDHO.CompId = compId;
            MergeRule = TableMergeRule.UseLastWithoutMerging;
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Casts the base class's generic holder to the payroll-specific type. If a holder of
        /// another type were ever installed, every property would throw InvalidCastException.
        /// </summary>
        protected CompPayrollDHO MyDHO
        {
            [DebuggerStepThrough] get { return (CompPayrollDHO)DHO; }
        }

        /// <summary>
        /// The key is a single int, which is the same value exposed as CompId.
        /// </summary>
        public KeyInfo<int> Key
        {
            [DebuggerStepThrough] get { return (KeyInfo<int>)MyDHO.Key; }
        }

        /// <summary>
        /// The base class reaches storage through this one shared data-layer object, not a
        /// per-instance one.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return CompPayrollDLO.Instance; }
        }
        
        /// <summary>
        /// The object's CompId
        /// </summary>
        public virtual int CompId
        {
            [DebuggerStepThrough] get { return MyDHO.CompId; }
            // Same pattern as every setter below. Assigning the current value is a no-op, so no
            // notifications fire and nothing is marked changed. PrePropertySet gets both the old
            // and the new value before the write. The finally block makes PostPropertySet run even
            // if the write throws.
            set
            {
                // A key change made here is tracked like any other field, unlike the int
                // constructor and ResetAsAddedInternal, which write the key straight into the
                // holder.
                if (CompId != value)
                {
                    PrePropertySet("CompId", CompId, value);
                    try
                    {
                        MyDHO.CompId = value;
                    }
                    finally
                    {
                        PostPropertySet("CompId", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the rate for the Employer Health tax
        /// </summary>
        public virtual double EHTRate
        {
            [DebuggerStepThrough] get { return MyDHO.EHTRate; }
            set
            {
                // Doubles are compared exactly. Assigning 0.1 + 0.2 when the stored value is 0.3
                // counts as a change, because the two differ in the last bit.
                if (EHTRate != value)
                {
                    PrePropertySet("EHTRate", EHTRate, value);
                    try
                    {
                        MyDHO.EHTRate = value;
                    }
                    finally
                    {
                        PostPropertySet("EHTRate", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Specifies if you use the Expense Payable accounts when posting Payroll
        /// </summary>
        public virtual bool UseExpenseGroup
        {
            [DebuggerStepThrough] get { return MyDHO.UseExpenseGroup; }
            set
            {
                // Bool settings only trigger notifications when they actually flip between true
                // and false.
                if (UseExpenseGroup != value)
                {
                    PrePropertySet("UseExpenseGroup", UseExpenseGroup, value);
                    try
                    {
                        MyDHO.UseExpenseGroup = value;
                    }
                    finally
                    {
                        PostPropertySet("UseExpenseGroup", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the rate for the federal unemployment insurance (FUI) tax
        /// </summary>
        public virtual double FUTARate
        {
            [DebuggerStepThrough] get { return MyDHO.FUTARate; }
            set
            {
                // Because NaN != NaN is always true, assigning NaN over a stored NaN passes this
                // check and raises notifications every time.
                if (FUTARate != value)
                {
                    PrePropertySet("FUTARate", FUTARate, value);
                    try
                    {
                        MyDHO.FUTARate = value;
                    }
                    finally
                    {
                        PostPropertySet("FUTARate", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Quebec Health &amp; Social
        /// </summary>
        public virtual double LstQHSFRt
        {
            [DebuggerStepThrough] get { return MyDHO.LstQHSFRt; }
            set
            {
                // No range is enforced, so negative or very large rates are stored as given.
                if (LstQHSFRt != value)
                {
                    PrePropertySet("LstQHSFRt", LstQHSFRt, value);
                    try
                    {
                        MyDHO.LstQHSFRt = value;
                    }
                    finally
                    {
                        PostPropertySet("LstQHSFRt", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the last rate for the State Unemployment (SUTA) tax
        /// </summary>
        public virtual double LstSUTARt
        {
            [DebuggerStepThrough] get { return MyDHO.LstSUTARt; }
            set
            {
                // Independent of SUTARate, so updating one does not update the other.
                if (LstSUTARt != value)
                {
                    PrePropertySet("LstSUTARt", LstSUTARt, value);
                    try
                    {
                        MyDHO.LstSUTARt = value;
                    }
                    finally
                    {
                        PostPropertySet("LstSUTARt", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Print cheque address on cheque or Print second address on stub  True / False  
        /// </summary>
        public virtual bool PrntChqAddr
        {
            [DebuggerStepThrough] get { return MyDHO.PrntChqAddr; }
            set
            {
                // Changing this also changes what PrntDDStubAddr returns, although no notification
                // is raised under that alias's name.
                if (PrntChqAddr != value)
                {
                    PrePropertySet("PrntChqAddr", PrntChqAddr, value);
                    try
                    {
                        MyDHO.PrntChqAddr = value;
                    }
                    finally
                    {
                        PostPropertySet("PrntChqAddr", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Project Distribution method of the employee
        /// </summary>
        public virtual ProjAllocMethod ProjDistMethod
        {
            [DebuggerStepThrough] get { return MyDHO.ProjDistMethod; }
            set
            {
                // Enum values are compared by their underlying integer. Any integer cast to
                // ProjAllocMethod is stored without checking that it is a named member.
                if (ProjDistMethod != value)
                {
                    PrePropertySet("ProjDistMethod", ProjDistMethod, value);
                    try
                    {
                        MyDHO.ProjDistMethod = value;
                    }
                    finally
                    {
                        PostPropertySet("ProjDistMethod", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Nullable date. Null to null is no change, and null to any date (or the reverse) is a
        /// change.
        /// </summary>
        public virtual DateTime? SUTAChng
        {
            [DebuggerStepThrough] get { return MyDHO.SUTAChng; }
            set
            {
                // DateTime equality compares only ticks. Two values with the same ticks but
                // different Kind count as equal, so the write is skipped.
                if (SUTAChng != value)
                {
                    PrePropertySet("SUTAChng", SUTAChng, value);
                    try
                    {
                        MyDHO.SUTAChng = value;
                    }
                    finally
                    {
                        PostPropertySet("SUTAChng", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the rate for State Unemployment (SUTA) taxation
        /// </summary>
        public virtual double SUTARate
        {
            [DebuggerStepThrough] get { return MyDHO.SUTARate; }
            set
            {
                if (SUTARate != value)
                {
                    PrePropertySet("SUTARate", SUTARate, value);
                    try
                    {
                        MyDHO.SUTARate = value;
                    }
                    finally
                    {
                        PostPropertySet("SUTARate", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Plain flag. No other property reads or changes it.
        /// </summary>
        public virtual bool TrackQTip
        {
            [DebuggerStepThrough] get { return MyDHO.TrackQTip; }
            set
            {
                if (TrackQTip != value)
                {
                    PrePropertySet("TrackQTip", TrackQTip, value);
                    try
                    {
                        MyDHO.TrackQTip = value;
                    }
                    finally
                    {
                        PostPropertySet("TrackQTip", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// First of five lettered groups, A to E. Each group has a double amount, a nullable date,
        /// a bool flag and an int. The setters don't link them, so setting a flag leaves the amount
        /// and date untouched.
        /// </summary>
        public virtual double UDExpABalFwd
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpABalFwd; }
            set
            {
                if (UDExpABalFwd != value)
                {
                    PrePropertySet("UDExpABalFwd", UDExpABalFwd, value);
                    try
                    {
                        MyDHO.UDExpABalFwd = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpABalFwd", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Nullable, so a group can hold an amount with no date.
        /// </summary>
        public virtual DateTime? UDExpABalFwdDate
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpABalFwdDate; }
            set
            {
                if (UDExpABalFwdDate != value)
                {
                    PrePropertySet("UDExpABalFwdDate", UDExpABalFwdDate, value);
                    try
                    {
                        MyDHO.UDExpABalFwdDate = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpABalFwdDate", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Only this group's flag. The other groups have their own flags, and this setter does not
        /// touch them.
        /// </summary>
        public virtual bool UDExpABalFwdIsUsed
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpABalFwdIsUsed; }
            set
            {
                if (UDExpABalFwdIsUsed != value)
                {
                    PrePropertySet("UDExpABalFwdIsUsed", UDExpABalFwdIsUsed, value);
                    try
                    {
                        MyDHO.UDExpABalFwdIsUsed = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpABalFwdIsUsed", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Int compare is exact, so any change, including to 0, is tracked.
        /// </summary>
        public virtual int UDExpAPA
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpAPA; }
            set
            {
                if (UDExpAPA != value)
                {
                    PrePropertySet("UDExpAPA", UDExpAPA, value);
                    try
                    {
                        MyDHO.UDExpAPA = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpAPA", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Group B starts here and follows the same four-field layout and setter pattern as group
        /// A.
        /// </summary>
        public virtual double UDExpBBalFwd
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpBBalFwd; }
            set
            {
                if (UDExpBBalFwd != value)
                {
                    PrePropertySet("UDExpBBalFwd", UDExpBBalFwd, value);
                    try
                    {
                        MyDHO.UDExpBBalFwd = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpBBalFwd", value);
                    }
                }
            }
        }
        
        public virtual DateTime? UDExpBBalFwdDate
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpBBalFwdDate; }
            set
            {
                if (UDExpBBalFwdDate != value)
                {
                    PrePropertySet("UDExpBBalFwdDate", UDExpBBalFwdDate, value);
                    try
                    {
                        MyDHO.UDExpBBalFwdDate = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpBBalFwdDate", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Independent of group A's flag even when both hold the same value.
        /// </summary>
        public virtual bool UDExpBBalFwdIsUsed
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpBBalFwdIsUsed; }
            set
            {
                if (UDExpBBalFwdIsUsed != value)
                {
                    PrePropertySet("UDExpBBalFwdIsUsed", UDExpBBalFwdIsUsed, value);
                    try
                    {
                        MyDHO.UDExpBBalFwdIsUsed = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpBBalFwdIsUsed", value);
                    }
                }
            }
        }
        
        public virtual int UDExpBPA
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpBPA; }
            set
            {
                if (UDExpBPA != value)
                {
                    PrePropertySet("UDExpBPA", UDExpBPA, value);
                    try
                    {
                        MyDHO.UDExpBPA = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpBPA", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Group C amount, tracked the same way as groups A and B.
        /// </summary>
        public virtual double UDExpCBalFwd
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpCBalFwd; }
            set
            {
                if (UDExpCBalFwd != value)
                {
                    PrePropertySet("UDExpCBalFwd", UDExpCBalFwd, value);
                    try
                    {
                        MyDHO.UDExpCBalFwd = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpCBalFwd", value);
                    }
                }
            }
        }
        
        public virtual DateTime? UDExpCBalFwdDate
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpCBalFwdDate; }
            set
            {
                if (UDExpCBalFwdDate != value)
                {
                    PrePropertySet("UDExpCBalFwdDate", UDExpCBalFwdDate, value);
                    try
                    {
                        MyDHO.UDExpCBalFwdDate = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpCBalFwdDate", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Group C's flag.
        /// </summary>
        public virtual bool UDExpCBalFwdIsUsed
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpCBalFwdIsUsed; }
            set
            {
                if (UDExpCBalFwdIsUsed != value)
                {
                    PrePropertySet("UDExpCBalFwdIsUsed", UDExpCBalFwdIsUsed, value);
                    try
                    {
                        MyDHO.UDExpCBalFwdIsUsed = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpCBalFwdIsUsed", value);
                    }
                }
            }
        }
        
        public virtual int UDExpCPA
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpCPA; }
            set
            {
                if (UDExpCPA != value)
                {
                    PrePropertySet("UDExpCPA", UDExpCPA, value);
                    try
                    {
                        MyDHO.UDExpCPA = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpCPA", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Group D amount.
        /// </summary>
        public virtual double UDExpDBalFwd
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpDBalFwd; }
            set
            {
                if (UDExpDBalFwd != value)
                {
                    PrePropertySet("UDExpDBalFwd", UDExpDBalFwd, value);
                    try
                    {
                        MyDHO.UDExpDBalFwd = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpDBalFwd", value);
                    }
                }
            }
        }
        
        public virtual DateTime? UDExpDBalFwdDate
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpDBalFwdDate; }
            set
            {
                if (UDExpDBalFwdDate != value)
                {
                    PrePropertySet("UDExpDBalFwdDate", UDExpDBalFwdDate, value);
                    try
                    {
                        MyDHO.UDExpDBalFwdDate = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpDBalFwdDate", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Group D's flag.
        /// </summary>
        public virtual bool UDExpDBalFwdIsUsed
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpDBalFwdIsUsed; }
            set
            {
                if (UDExpDBalFwdIsUsed != value)
                {
                    PrePropertySet("UDExpDBalFwdIsUsed", UDExpDBalFwdIsUsed, value);
                    try
                    {
                        MyDHO.UDExpDBalFwdIsUsed = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpDBalFwdIsUsed", value);
                    }
                }
            }
        }
        
        public virtual int UDExpDPA
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpDPA; }
            set
            {
                if (UDExpDPA != value)
                {
                    PrePropertySet("UDExpDPA", UDExpDPA, value);
                    try
                    {
                        MyDHO.UDExpDPA = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpDPA", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Group E amount, the last lettered group.
        /// </summary>
        public virtual double UDExpEBalFwd
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpEBalFwd; }
            set
            {
                if (UDExpEBalFwd != value)
                {
                    PrePropertySet("UDExpEBalFwd", UDExpEBalFwd, value);
                    try
                    {
                        MyDHO.UDExpEBalFwd = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpEBalFwd", value);
                    }
                }
            }
        }
        
        public virtual DateTime? UDExpEBalFwdDate
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpEBalFwdDate; }
            set
            {
                if (UDExpEBalFwdDate != value)
                {
                    PrePropertySet("UDExpEBalFwdDate", UDExpEBalFwdDate, value);
                    try
                    {
                        MyDHO.UDExpEBalFwdDate = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpEBalFwdDate", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Group E's flag.
        /// </summary>
        public virtual bool UDExpEBalFwdIsUsed
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpEBalFwdIsUsed; }
            set
            {
                if (UDExpEBalFwdIsUsed != value)
                {
                    PrePropertySet("UDExpEBalFwdIsUsed", UDExpEBalFwdIsUsed, value);
                    try
                    {
                        MyDHO.UDExpEBalFwdIsUsed = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpEBalFwdIsUsed", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Last field of group E. After this come the UICDef and WcbDef settings.
        /// </summary>
        public virtual int UDExpEPA
        {
            [DebuggerStepThrough] get { return MyDHO.UDExpEPA; }
            set
            {
                if (UDExpEPA != value)
                {
                    PrePropertySet("UDExpEPA", UDExpEPA, value);
                    try
                    {
                        MyDHO.UDExpEPA = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpEPA", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the rate for Unemployment Insurance and Employment Development Tax taxation
        /// </summary>
        public virtual double UICDef
        {
            // Stored as a double with no range check, like the other rate fields.
            [DebuggerStepThrough] get { return MyDHO.UICDef; }
            set
            {
                if (UICDef != value)
                {
                    PrePropertySet("UICDef", UICDef, value);
                    try
                    {
                        MyDHO.UICDef = value;
                    }
                    finally
                    {
                        PostPropertySet("UICDef", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the rate for the Worker's Compensation (WorkCover or WCB) tax
        /// </summary>
        public virtual double WcbDef
        {
            // Last property. Merge reconciles the same properties in this same declaration order.
            [DebuggerStepThrough] get { return MyDHO.WcbDef; }
            set
            {
                if (WcbDef != value)
                {
                    PrePropertySet("WcbDef", WcbDef, value);
                    try
                    {
                        MyDHO.WcbDef = value;
                    }
                    finally
                    {
                        PostPropertySet("WcbDef", value);
                    }
                }
            }
        }
        #endregion
        #region DOMAIN METHODS
        /// <summary>
        /// Goes straight to the data layer using the global operation, without this object's key. A
        /// DatabaseException is not caught here, unlike in the static helpers below.
        /// </summary>
        public override int LockNextPID()
        {
            return CompPayrollDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Same delegation as LockNextPID, with no exception handling, so a database failure
        /// reaches the caller unchanged.
        /// </summary>
        public override int GetNextPID()
        {
            return CompPayrollDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// The answer comes from the data layer and does not depend on this object's field values.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return CompPayrollDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns a new, unloaded object with MergeRule set. It is not the cached Instance and is
        /// not registered.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new CompPayroll();
        }

        /// <summary>
        /// Supplies the payroll-specific holder type that MyDHO casts to. Returning another type
        /// would break every property.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new CompPayrollDHO();
        }

        /// <summary>
        /// Load the calling object from the database, using the primary keys in the calling object.
        /// </summary>
        /// <returns><code>true</code> if the object was able to load, <code>false</code> otherwise.</returns>
        public override bool Load()
        {
            // Reloads using the CompId currently in the holder. The empty-name PostPropertySet
            // runs only when the load succeeds. Load(int) also raises it on success.
            bool loaded = Load(MyDHO.CompId);
            if (loaded)
                PostPropertySet("", null);
            return loaded;
        }

        public bool LoadWithChildren(int compId)
        {
            // Wraps the int in the single-int key type that the base overload expects.
            return this.LoadWithChildren(new KeyInfo<int>(compId));
        }

        /// <summary>
        /// For simple types, resets the entity values back to the state in which it was loaded from disk.  For referenced
        /// entities, the entity reference back to the state at the time of load.  Does not affect dependent sets.
        /// </summary>
        public override void RejectChanges()
        {
            // Adds nothing to the base reset. It is kept as an override point.
            base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // Runs after the base reset so the key is not put back by it. Zeroing goes straight to
            // the holder, so no property notification fires for CompId.
            MyDHO.CompId = 0;
        }

        #region MERGING
        /// <summary>
        /// For each field: if the stored value equals the value at load time, the local value
        /// stays. If they differ, an unmodified field takes the stored value, and a modified field
        /// throws unless the local value already equals the stored one. Fields are handled in
        /// order, so a throw leaves earlier fields already updated.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null argument, or an object that is not a CompPayroll, both end here and throw
            // with "none" as the field name.
            CompPayroll disk = fromDisk as CompPayroll;

            if (disk == null)
                throw new MergePropertyException(typeof(CompPayroll).Name, "none", this, null);


            object origValue;
            bool isModified;

            // GetOriginalFieldValue reports whether the field was edited since load and returns
            // its original value. For an unedited field, the current value stands in as the
            // original.
            isModified = this.GetOriginalFieldValue("CompId", out origValue);
            if (!isModified)
                origValue = CompId;

            // If storage still holds the original value, storage has not changed and the local
            // value, edited or not, is kept.
            if (!object.Equals(origValue, disk.CompId))
            {
                // If the local edit already matches storage, there is no conflict and the
                // assignment below is a no-op. Only a differing local edit throws.
                if (isModified && !object.Equals(CompId, disk.CompId))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "CompId", CompId, disk.CompId);
                else
                    CompId = disk.CompId;
            }

            // Example: loaded 2.0, user sets 2.5, storage now 3.0. Modified is true, 2.0 differs
            // from 3.0 and 2.5 differs from 3.0, so this throws. Had the user not edited it, 3.0
            // would be taken.
            isModified = this.GetOriginalFieldValue("EHTRate", out origValue);
            if (!isModified)
                origValue = EHTRate;

            if (!object.Equals(origValue, disk.EHTRate))
            {
                if (isModified && !object.Equals(EHTRate, disk.EHTRate))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "EHTRate", EHTRate, disk.EHTRate);
                else
                    EHTRate = disk.EHTRate;
            }

            // Values taken from storage go through the property setter, so they raise the same
            // notifications as a user edit.
            isModified = this.GetOriginalFieldValue("UseExpenseGroup", out origValue);
            if (!isModified)
                origValue = UseExpenseGroup;

            if (!object.Equals(origValue, disk.UseExpenseGroup))
            {
                if (isModified && !object.Equals(UseExpenseGroup, disk.UseExpenseGroup))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UseExpenseGroup", UseExpenseGroup, disk.UseExpenseGroup);
                else
                    UseExpenseGroup = disk.UseExpenseGroup;
            }

            // Boxed doubles are compared by value through object.Equals, with the same exactness
            // as the setter.
            isModified = this.GetOriginalFieldValue("FUTARate", out origValue);
            if (!isModified)
                origValue = FUTARate;

            if (!object.Equals(origValue, disk.FUTARate))
            {
                if (isModified && !object.Equals(FUTARate, disk.FUTARate))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "FUTARate", FUTARate, disk.FUTARate);
                else
                    FUTARate = disk.FUTARate;
            }

            isModified = this.GetOriginalFieldValue("LstQHSFRt", out origValue);
            if (!isModified)
                origValue = LstQHSFRt;

            if (!object.Equals(origValue, disk.LstQHSFRt))
            {
                if (isModified && !object.Equals(LstQHSFRt, disk.LstQHSFRt))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "LstQHSFRt", LstQHSFRt, disk.LstQHSFRt);
                else
                    LstQHSFRt = disk.LstQHSFRt;
            }

            isModified = this.GetOriginalFieldValue("LstSUTARt", out origValue);
            if (!isModified)
                origValue = LstSUTARt;

            if (!object.Equals(origValue, disk.LstSUTARt))
            {
                if (isModified && !object.Equals(LstSUTARt, disk.LstSUTARt))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "LstSUTARt", LstSUTARt, disk.LstSUTARt);
                else
                    LstSUTARt = disk.LstSUTARt;
            }

            // Taking the stored value here also changes PrntDDStubAddr, since that property reads
            // this one.
            isModified = this.GetOriginalFieldValue("PrntChqAddr", out origValue);
            if (!isModified)
                origValue = PrntChqAddr;

            if (!object.Equals(origValue, disk.PrntChqAddr))
            {
                if (isModified && !object.Equals(PrntChqAddr, disk.PrntChqAddr))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "PrntChqAddr", PrntChqAddr, disk.PrntChqAddr);
                else
                    PrntChqAddr = disk.PrntChqAddr;
            }

            // Enum values compare by underlying integer, as in the setter.
            isModified = this.GetOriginalFieldValue("ProjDistMethod", out origValue);
            if (!isModified)
                origValue = ProjDistMethod;

            if (!object.Equals(origValue, disk.ProjDistMethod))
            {
                if (isModified && !object.Equals(ProjDistMethod, disk.ProjDistMethod))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "ProjDistMethod", ProjDistMethod, disk.ProjDistMethod);
                else
                    ProjDistMethod = disk.ProjDistMethod;
            }

            // Two nulls are equal, so a date that stayed null both locally and in storage is left
            // alone.
            isModified = this.GetOriginalFieldValue("SUTAChng", out origValue);
            if (!isModified)
                origValue = SUTAChng;

            if (!object.Equals(origValue, disk.SUTAChng))
            {
                if (isModified && !object.Equals(SUTAChng, disk.SUTAChng))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "SUTAChng", SUTAChng, disk.SUTAChng);
                else
                    SUTAChng = disk.SUTAChng;
            }

            isModified = this.GetOriginalFieldValue("SUTARate", out origValue);
            if (!isModified)
                origValue = SUTARate;

            if (!object.Equals(origValue, disk.SUTARate))
            {
                if (isModified && !object.Equals(SUTARate, disk.SUTARate))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "SUTARate", SUTARate, disk.SUTARate);
                else
                    SUTARate = disk.SUTARate;
            }

            isModified = this.GetOriginalFieldValue("TrackQTip", out origValue);
            if (!isModified)
                origValue = TrackQTip;

            if (!object.Equals(origValue, disk.TrackQTip))
            {
                if (isModified && !object.Equals(TrackQTip, disk.TrackQTip))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "TrackQTip", TrackQTip, disk.TrackQTip);
                else
                    TrackQTip = disk.TrackQTip;
            }

            // Each of the five lettered groups is merged field by field. A conflict in a later
            // field of a group can throw after earlier fields of the same group were already taken
            // from storage.
            isModified = this.GetOriginalFieldValue("UDExpABalFwd", out origValue);
            if (!isModified)
                origValue = UDExpABalFwd;

            if (!object.Equals(origValue, disk.UDExpABalFwd))
            {
                if (isModified && !object.Equals(UDExpABalFwd, disk.UDExpABalFwd))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpABalFwd", UDExpABalFwd, disk.UDExpABalFwd);
                else
                    UDExpABalFwd = disk.UDExpABalFwd;
            }

            isModified = this.GetOriginalFieldValue("UDExpABalFwdDate", out origValue);
            if (!isModified)
                origValue = UDExpABalFwdDate;

            if (!object.Equals(origValue, disk.UDExpABalFwdDate))
            {
                if (isModified && !object.Equals(UDExpABalFwdDate, disk.UDExpABalFwdDate))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpABalFwdDate", UDExpABalFwdDate, disk.UDExpABalFwdDate);
                else
                    UDExpABalFwdDate = disk.UDExpABalFwdDate;
            }

            isModified = this.GetOriginalFieldValue("UDExpABalFwdIsUsed", out origValue);
            if (!isModified)
                origValue = UDExpABalFwdIsUsed;

            if (!object.Equals(origValue, disk.UDExpABalFwdIsUsed))
            {
                if (isModified && !object.Equals(UDExpABalFwdIsUsed, disk.UDExpABalFwdIsUsed))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpABalFwdIsUsed", UDExpABalFwdIsUsed, disk.UDExpABalFwdIsUsed);
                else
                    UDExpABalFwdIsUsed = disk.UDExpABalFwdIsUsed;
            }

            isModified = this.GetOriginalFieldValue("UDExpAPA", out origValue);
            if (!isModified)
                origValue = UDExpAPA;

            if (!object.Equals(origValue, disk.UDExpAPA))
            {
                if (isModified && !object.Equals(UDExpAPA, disk.UDExpAPA))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpAPA", UDExpAPA, disk.UDExpAPA);
                else
                    UDExpAPA = disk.UDExpAPA;
            }

            isModified = this.GetOriginalFieldValue("UDExpBBalFwd", out origValue);
            if (!isModified)
                origValue = UDExpBBalFwd;

            if (!object.Equals(origValue, disk.UDExpBBalFwd))
            {
                if (isModified && !object.Equals(UDExpBBalFwd, disk.UDExpBBalFwd))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpBBalFwd", UDExpBBalFwd, disk.UDExpBBalFwd);
                else
                    UDExpBBalFwd = disk.UDExpBBalFwd;
            }

            isModified = this.GetOriginalFieldValue("UDExpBBalFwdDate", out origValue);
            if (!isModified)
                origValue = UDExpBBalFwdDate;

            if (!object.Equals(origValue, disk.UDExpBBalFwdDate))
            {
                if (isModified && !object.Equals(UDExpBBalFwdDate, disk.UDExpBBalFwdDate))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpBBalFwdDate", UDExpBBalFwdDate, disk.UDExpBBalFwdDate);
                else
                    UDExpBBalFwdDate = disk.UDExpBBalFwdDate;
            }

            isModified = this.GetOriginalFieldValue("UDExpBBalFwdIsUsed", out origValue);
            if (!isModified)
                origValue = UDExpBBalFwdIsUsed;

            if (!object.Equals(origValue, disk.UDExpBBalFwdIsUsed))
            {
                if (isModified && !object.Equals(UDExpBBalFwdIsUsed, disk.UDExpBBalFwdIsUsed))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpBBalFwdIsUsed", UDExpBBalFwdIsUsed, disk.UDExpBBalFwdIsUsed);
                else
                    UDExpBBalFwdIsUsed = disk.UDExpBBalFwdIsUsed;
            }

            isModified = this.GetOriginalFieldValue("UDExpBPA", out origValue);
            if (!isModified)
                origValue = UDExpBPA;

            if (!object.Equals(origValue, disk.UDExpBPA))
            {
                if (isModified && !object.Equals(UDExpBPA, disk.UDExpBPA))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpBPA", UDExpBPA, disk.UDExpBPA);
                else
                    UDExpBPA = disk.UDExpBPA;
            }

            isModified = this.GetOriginalFieldValue("UDExpCBalFwd", out origValue);
            if (!isModified)
                origValue = UDExpCBalFwd;

            if (!object.Equals(origValue, disk.UDExpCBalFwd))
            {
                if (isModified && !object.Equals(UDExpCBalFwd, disk.UDExpCBalFwd))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpCBalFwd", UDExpCBalFwd, disk.UDExpCBalFwd);
                else
                    UDExpCBalFwd = disk.UDExpCBalFwd;
            }

            isModified = this.GetOriginalFieldValue("UDExpCBalFwdDate", out origValue);
            if (!isModified)
                origValue = UDExpCBalFwdDate;

            if (!object.Equals(origValue, disk.UDExpCBalFwdDate))
            {
                if (isModified && !object.Equals(UDExpCBalFwdDate, disk.UDExpCBalFwdDate))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpCBalFwdDate", UDExpCBalFwdDate, disk.UDExpCBalFwdDate);
                else
                    UDExpCBalFwdDate = disk.UDExpCBalFwdDate;
            }

            isModified = this.GetOriginalFieldValue("UDExpCBalFwdIsUsed", out origValue);
            if (!isModified)
                origValue = UDExpCBalFwdIsUsed;

            if (!object.Equals(origValue, disk.UDExpCBalFwdIsUsed))
            {
                if (isModified && !object.Equals(UDExpCBalFwdIsUsed, disk.UDExpCBalFwdIsUsed))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpCBalFwdIsUsed", UDExpCBalFwdIsUsed, disk.UDExpCBalFwdIsUsed);
                else
                    UDExpCBalFwdIsUsed = disk.UDExpCBalFwdIsUsed;
            }

            isModified = this.GetOriginalFieldValue("UDExpCPA", out origValue);
            if (!isModified)
                origValue = UDExpCPA;

            if (!object.Equals(origValue, disk.UDExpCPA))
            {
                if (isModified && !object.Equals(UDExpCPA, disk.UDExpCPA))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpCPA", UDExpCPA, disk.UDExpCPA);
                else
                    UDExpCPA = disk.UDExpCPA;
            }

            isModified = this.GetOriginalFieldValue("UDExpDBalFwd", out origValue);
            if (!isModified)
                origValue = UDExpDBalFwd;

            if (!object.Equals(origValue, disk.UDExpDBalFwd))
            {
                if (isModified && !object.Equals(UDExpDBalFwd, disk.UDExpDBalFwd))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpDBalFwd", UDExpDBalFwd, disk.UDExpDBalFwd);
                else
                    UDExpDBalFwd = disk.UDExpDBalFwd;
            }

            isModified = this.GetOriginalFieldValue("UDExpDBalFwdDate", out origValue);
            if (!isModified)
                origValue = UDExpDBalFwdDate;

            if (!object.Equals(origValue, disk.UDExpDBalFwdDate))
            {
                if (isModified && !object.Equals(UDExpDBalFwdDate, disk.UDExpDBalFwdDate))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpDBalFwdDate", UDExpDBalFwdDate, disk.UDExpDBalFwdDate);
                else
                    UDExpDBalFwdDate = disk.UDExpDBalFwdDate;
            }

            isModified = this.GetOriginalFieldValue("UDExpDBalFwdIsUsed", out origValue);
            if (!isModified)
                origValue = UDExpDBalFwdIsUsed;

            if (!object.Equals(origValue, disk.UDExpDBalFwdIsUsed))
            {
                if (isModified && !object.Equals(UDExpDBalFwdIsUsed, disk.UDExpDBalFwdIsUsed))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpDBalFwdIsUsed", UDExpDBalFwdIsUsed, disk.UDExpDBalFwdIsUsed);
                else
                    UDExpDBalFwdIsUsed = disk.UDExpDBalFwdIsUsed;
            }

            isModified = this.GetOriginalFieldValue("UDExpDPA", out origValue);
            if (!isModified)
                origValue = UDExpDPA;

            if (!object.Equals(origValue, disk.UDExpDPA))
            {
                if (isModified && !object.Equals(UDExpDPA, disk.UDExpDPA))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpDPA", UDExpDPA, disk.UDExpDPA);
                else
                    UDExpDPA = disk.UDExpDPA;
            }

            isModified = this.GetOriginalFieldValue("UDExpEBalFwd", out origValue);
            if (!isModified)
                origValue = UDExpEBalFwd;

            if (!object.Equals(origValue, disk.UDExpEBalFwd))
            {
                if (isModified && !object.Equals(UDExpEBalFwd, disk.UDExpEBalFwd))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpEBalFwd", UDExpEBalFwd, disk.UDExpEBalFwd);
                else
                    UDExpEBalFwd = disk.UDExpEBalFwd;
            }

            isModified = this.GetOriginalFieldValue("UDExpEBalFwdDate", out origValue);
            if (!isModified)
                origValue = UDExpEBalFwdDate;

            if (!object.Equals(origValue, disk.UDExpEBalFwdDate))
            {
                if (isModified && !object.Equals(UDExpEBalFwdDate, disk.UDExpEBalFwdDate))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpEBalFwdDate", UDExpEBalFwdDate, disk.UDExpEBalFwdDate);
                else
                    UDExpEBalFwdDate = disk.UDExpEBalFwdDate;
            }

            isModified = this.GetOriginalFieldValue("UDExpEBalFwdIsUsed", out origValue);
            if (!isModified)
                origValue = UDExpEBalFwdIsUsed;

            if (!object.Equals(origValue, disk.UDExpEBalFwdIsUsed))
            {
                if (isModified && !object.Equals(UDExpEBalFwdIsUsed, disk.UDExpEBalFwdIsUsed))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpEBalFwdIsUsed", UDExpEBalFwdIsUsed, disk.UDExpEBalFwdIsUsed);
                else
                    UDExpEBalFwdIsUsed = disk.UDExpEBalFwdIsUsed;
            }

            isModified = this.GetOriginalFieldValue("UDExpEPA", out origValue);
            if (!isModified)
                origValue = UDExpEPA;

            if (!object.Equals(origValue, disk.UDExpEPA))
            {
                if (isModified && !object.Equals(UDExpEPA, disk.UDExpEPA))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UDExpEPA", UDExpEPA, disk.UDExpEPA);
                else
                    UDExpEPA = disk.UDExpEPA;
            }

            // Same exact double comparison as the other rates.
            isModified = this.GetOriginalFieldValue("UICDef", out origValue);
            if (!isModified)
                origValue = UICDef;

            if (!object.Equals(origValue, disk.UICDef))
            {
                if (isModified && !object.Equals(UICDef, disk.UICDef))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "UICDef", UICDef, disk.UICDef);
                else
                    UICDef = disk.UICDef;
            }

            // Last per-field block. Any property not listed in this method is never reconciled
            // from storage.
            isModified = this.GetOriginalFieldValue("WcbDef", out origValue);
            if (!isModified)
                origValue = WcbDef;

            if (!object.Equals(origValue, disk.WcbDef))
            {
                if (isModified && !object.Equals(WcbDef, disk.WcbDef))
                    throw new MergePropertyException(typeof(CompPayroll).Name, "WcbDef", WcbDef, disk.WcbDef);
                else
                    WcbDef = disk.WcbDef;
            }

            // The field checks above throw on any conflict whatever throwIfMergeRequired is set
            // to. The flag only reaches this call, which runs after every field has been handled.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
        #endregion

        /// <summary>
        /// Creates an instance of the same type as the calling instance and initializes it based on the values in the database.
        /// </summary>
        /// <returns>An instance of the same type as the instance it was called on.</returns>
        protected override Entity NewBasedOnCurrent()
        {
            // Builds a separate object and fills it from storage using this object's key, leaving
            // this object's possibly edited values untouched.
            CompPayroll newCompPayroll = new CompPayroll();
            newCompPayroll.LoadByKey(DHO.Key);
            return newCompPayroll;
        }

        /// <summary>
        /// Loads the calling instance with the data stored in persistent storage with the given key value.
        /// </summary>
        /// <param name="keyInfo">A compound key value object identifying the object to be loaded.</param>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Uses the same base Load overload as LoadExists, which its documentation says raises
            // an exception when no record matches. Unlike Load(int), it raises no PostPropertySet.
            Load(keyInfo);
        }

        #endregion

        #region STATICS
        #region DeleteAll
        /// <summary>
        /// Removes all of the records from the database for the CompPayroll business object.
        /// </summary>
        /// <returns>Number of records removed.</returns>
        public static int DeleteAll()
        {
            // Starts at 0, so if the exception handler returns without throwing, the caller gets
            // 0, the same result as an empty table.
            int recordsAffected = 0;
            try
            {
                // Only DatabaseException is intercepted. Any other exception type propagates
                // unchanged.
                recordsAffected = CompPayrollDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Inside a transaction the error is rethrown so the surrounding transaction code
                // can see it. Outside one, DomainExceptionHandler decides what happens.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(e);
            }

            return recordsAffected;
        }
        #endregion

        #region CountAll
        /// <summary>
        /// Gets the number of all <see cref="CompPayroll"/> objects in
        /// persistent storage.
        /// </summary>
        /// <returns>Total number of <see cref="CompPayroll"/></returns>
        public static long CountAll()
        {
            // Defaults to 0, so a handled failure outside a transaction reads as a zero count.
            long recordCount = 0;
            try
            {
                recordCount = CompPayrollDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Same policy as DeleteAll: rethrow inside a transaction, otherwise hand off to
                // DomainExceptionHandler.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(e);
            }
            return recordCount;
        }
        #endregion

        #region DoesAnyExist

        /// <summary>
        /// Determines whether CompPayroll objects exist in persistent storage.
        /// </summary>
        /// <returns>True if CompPayroll exist, otherwise false.</returns>
        public static bool DoesAnyExist()
        {
            // Defaults to false, so a handled failure outside a transaction reads as no records.
            bool doesExist = false;
            try
            {
                doesExist = CompPayrollDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(e);
            }

            return doesExist;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes the <see cref="CompPayroll"/>entry 
        /// with the given identity from persistent storage.
        /// </summary>
        /// <param name="compId">An integer value, the primary key of a <see cref="CompPayroll"/> object in persistent storage.</param>
        public static void Delete(int compId)
        {
            try
            {
                // Deletes by key, wrapping the single int in a one-element key array. No object is
                // loaded first.
                CompPayrollDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(compId) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Outside a transaction, a handled failure returns silently, so the caller cannot
                // tell whether the delete happened.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(e);
            }
        }
        #endregion
        #region Load
        /// <summary>
        /// Attempts to populate a <see cref="CompPayroll"/> instance
        /// from storage.
        /// </summary>
        /// <param name="compId">An integer value, the primary key of a <see cref="CompPayroll"/> object in persistent storage.</param>
        /// <returns><code>true</code> if entity was successfully loaded, <code>false</code> otherwise.</returns>
        public bool Load(int compId)
        {
            // TryLoad returns false instead of throwing when nothing matches. Only on true does
            // the empty-name, null-value PostPropertySet fire.
            bool loaded = TryLoad(new KeyInfo<int>(compId));
            if (loaded)
                PostPropertySet("", null);
            return loaded;
        }

        /// <summary>
        /// Loads a <see cref="CompPayroll"/> instance from storage, or raises
        /// an exception if instance cannot be found.
        /// </summary>
        /// <param name="compId">An integer value, the primary key of a <see cref="CompPayroll"/> object in persistent storage.</param>
        public void LoadExists(int compId)
        {
            // The base Load is documented to throw when the record is missing, so reaching the
            // next line means the load succeeded. The notification is therefore raised without a
            // check.
            Load(new KeyInfo<int>(compId));
            PostPropertySet("", null);
        }
        #endregion

        #region DoesExist
        /// <summary>
        /// Determines whether a CompPayroll with the supplied key parts exists in the database.
        /// </summary>
        /// <param name="compId">An integer value, the primary key of a CompPayroll object in persistent storage.</param>
        /// <returns><code>bool</code> storage for indicating whether or not the object exists.</returns>
        public static bool DoesExist(int compId)
        {
            bool doesExist = false;

            try
            {
                // The existence check goes through the shared Entity helper with this type's data
                // layer, so it needs no instance.
                doesExist = Entity.DoesEntityExist(new KeyInfo<int>(compId), CompPayrollDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(e);
            }
            
            // Stays false if a database error was handled outside a transaction.
            return doesExist;
        }
        #endregion
        #region Delete

        /// <summary>
        /// Deletes every row the filter matches, with the same transaction-dependent error policy
        /// as the other statics.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                CompPayrollDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(e);
            }
        }
        #endregion

        #region EVENTS
        /// <summary>
        /// Fired when a <see cref="CompPayroll"/> has been saved in persistent storage.
        /// </summary>
        public static event SavedEventHandler CompPayrollSaved
        {
            // Handlers are stored by the base class under typeof(CompPayroll), so they apply to
            // every CompPayroll object, the cached one included, not to a single instance.
            add { 
                AddStaticSavedEventHandler(value, typeof(CompPayroll)); 
            }
            remove { 
                // Removal uses the same type key. A handler stays subscribed until it is removed
                // here.
                RemoveStaticSavedEventHandler(value, typeof(CompPayroll)); 
            }
        }

        /// <summary>
        /// Fired when a <see cref="CompPayroll"/> has been deleted from persistent storage.
        /// </summary>
        public static event DeletedEventHandler CompPayrollDeleted
        {
            // Delete handlers are kept under the same type key as saved handlers, but through a
            // separate base method.
            add { 
                AddStaticDeletedEventHandler(value, typeof(CompPayroll)); 
            }
            remove { 
                // Mirrors the add accessor for delete handlers.
                RemoveStaticDeletedEventHandler(value, typeof(CompPayroll)); 
            }
        }
        #endregion

        #endregion
    }
}
