using System;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
namespace Sage.Simply.Domain.Entities
{
	
    /// <summary>
    /// Recurring payroll entry. It wraps a RcEntryPayrollDHO, and every property reads and writes
    /// that DHO through the change-tracking Pre/PostPropertySet pair. The header fields come from
    /// RcEntryHeader.
    /// </summary>
    public class RcEntryPayroll : RcEntryHeader
    {

        #region Constants and Variables
        /// <summary>
        /// This field specifies the length of RcEntryName.
        /// </summary>
         public const int LENGTH_RC_ENTRY_NAME = 40;

        #endregion
		#region Constructors
		/// <summary>
        /// Use this constructor to create a new instance of RcEntryPayroll
        /// </summary>
        public RcEntryPayroll()
		{
            // Every constructor sets MergeUpdates, so each instance merges by the per-field rules
            // in Merge however it was built.
            MergeRule = TableMergeRule.MergeUpdates;
		}
		/// <summary>
		/// Use this constructor to create a RcEntryPayroll instance that is a child of
		/// the given parent.  
		/// (e.g. RcEntryPayroll rcEntryPayroll = new RcEntryPayroll(myRcEntryHeader, "RcEntryPayroll");)
		/// Generally, this constructor here for data binding scenarios where the parent
		/// object is declared in a *.designer.cs file.  It would not be
		/// used programmatically.
		/// </summary>
		public RcEntryPayroll(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {	
             MergeRule = TableMergeRule.MergeUpdates;
				
		}
		/// <summary>
		/// Use this constructor to create a RcEntryPayroll instance that is a child of
		/// the given parent and that is wrapping the given RcEntryPayroll DHO.
		/// (e.g. RcEntryPayroll rcEntryPayroll = new RcEntryPayroll(myRcEntryHeader, "RcEntryPayroll", rcEntryPayrollDHO);)
		/// Generally, this constructor is used internally by the domain framework.
		/// </summary>
		public RcEntryPayroll(ITracksChanges parent, string parentPropertyName,
			RcEntryPayrollDHO dho): base(parent, parentPropertyName)
        {
			// The DHO is set before the merge rule so that the wrapped data is in place first.
			SetDHO(dho);
             MergeRule = TableMergeRule.MergeUpdates;
	
		}
		#region RcEntryPayroll constructor
		
		/// <summary>
		/// This constructor matches the keys defined for the entity
		/// <see cref="RcEntryPayroll" /> in order for you to use the
		/// domain model to add new data or for you to retrieve existing data.
		/// i.e. RcEntryPayroll rcEntryPayroll = 
		/// 	new RcEntryPayroll(primaryKeys)
		/// </summary>
		public RcEntryPayroll( int id )
		{

			// MyDHO casts base.DHO, so this relies on the base constructor having made a DHO,
			// presumably through CreateDHO. Only the ID is set, and Load reads that ID.
			MyDHO.ID = id;
              MergeRule = TableMergeRule.MergeUpdates;
			
		}
				
		#endregion
		#region RcEntryPayroll properties
		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Convenience property for the DHO this entity wraps.
		/// </summary>
		protected RcEntryPayrollDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (RcEntryPayrollDHO)base.DHO; }
		}

		/// <summary>
		/// The KeyInfo<> object for this Entity that contains the primary or alternate key and values.
		/// </summary>
		public KeyInfo<int> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<int>)MyDHO.Key; }
		}
		
		/// <summary>
		/// DataLogicObject for RcEntryPayroll.
		/// </summary>
		protected override EntityDLO DLO
		{
			// One shared DLO serves every instance, and the static methods below use the same one.
			get { return RcEntryPayrollDLO.Instance; }
		}
		
        /// <summary>
        /// Gets or sets the value of the public property 'RcEntryName'.
        /// Raises PropertySetting and PropertySet events.
        /// </summary>
		[ValidateStringLength(MaxLength = 40)]
		public override string RcEntryName
        {
            get { return base.RcEntryName; }
            set { base.RcEntryName = value; }
        }
		/// <summary>
		/// Gets or sets the value of the public property 'EmpId'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Int32 EmpId
		{
			[DebuggerStepThrough]
			get { return MyDHO.EmpId; }
			set
			{
			    // The setter returns early when the value is unchanged, so setting the same value
			    // raises no events and leaves nothing marked changed.
			    if( EmpId != value)
			    {
					// PrePropertySet gets the old and the new value before the DHO is written. The
					// finally block then makes sure PostPropertySet runs even if the write throws.
					// Every setter in this class follows this pattern.
					PrePropertySet("EmpId", EmpId, value);
			        try
			        {
						MyDHO.EmpId = value;
			        }
			        finally
			        {
						PostPropertySet("EmpId", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'PrdEnd'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.DateTime? PrdEnd
		{
			[DebuggerStepThrough]
			get { return MyDHO.PrdEnd; }
			set
			{
			    if( PrdEnd != value)
			    {
					PrePropertySet("PrdEnd", PrdEnd, value);
			        try
			        {
						MyDHO.PrdEnd = value;
			        }
			        finally
			        {
						PostPropertySet("PrdEnd", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'Auto'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean Auto
		{
			[DebuggerStepThrough]
			get { return MyDHO.Auto; }
			set
			{
			    if( Auto != value)
			    {
					PrePropertySet("Auto", Auto, value);
			        try
			        {
						MyDHO.Auto = value;
			        }
			        finally
			        {
						PostPropertySet("Auto", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'Que'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean Que
		{
			[DebuggerStepThrough]
			get { return MyDHO.Que; }
			set
			{
			    if( Que != value)
			    {
					PrePropertySet("Que", Que, value);
			        try
			        {
						MyDHO.Que = value;
			        }
			        finally
			        {
						PostPropertySet("Que", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'DistMth'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Int16 DistMth
		{
			[DebuggerStepThrough]
			get { return MyDHO.DistMth; }
			set
			{
			    if( DistMth != value)
			    {
					PrePropertySet("DistMth", DistMth, value);
			        try
			        {
						MyDHO.DistMth = value;
			        }
			        finally
			        {
						PostPropertySet("DistMth", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'BankActId'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Int32 BankActId
		{
			[DebuggerStepThrough]
			get { return MyDHO.BankActId; }
			set
			{
			    if( BankActId != value)
			    {
					PrePropertySet("BankActId", BankActId, value);
			        try
			        {
						MyDHO.BankActId = value;
			        }
			        finally
			        {
						PostPropertySet("BankActId", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'AcctDptId'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Int32 AcctDptId
		{
			[DebuggerStepThrough]
			get { return MyDHO.AcctDptId; }
			set
			{
			    if( AcctDptId != value)
			    {
					PrePropertySet("AcctDptId", AcctDptId, value);
			        try
			        {
						MyDHO.AcctDptId = value;
			        }
			        finally
			        {
						PostPropertySet("AcctDptId", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpA'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double UDExpA
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpA; }
			set
			{
			    if( UDExpA != value)
			    {
					PrePropertySet("UDExpA", UDExpA, value);
			        try
			        {
						MyDHO.UDExpA = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpA", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpB'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double UDExpB
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpB; }
			set
			{
			    if( UDExpB != value)
			    {
					PrePropertySet("UDExpB", UDExpB, value);
			        try
			        {
						MyDHO.UDExpB = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpB", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpC'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double UDExpC
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpC; }
			set
			{
			    if( UDExpC != value)
			    {
					PrePropertySet("UDExpC", UDExpC, value);
			        try
			        {
						MyDHO.UDExpC = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpC", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpD'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double UDExpD
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpD; }
			set
			{
			    if( UDExpD != value)
			    {
					PrePropertySet("UDExpD", UDExpD, value);
			        try
			        {
						MyDHO.UDExpD = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpD", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpE'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double UDExpE
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpE; }
			set
			{
			    if( UDExpE != value)
			    {
					PrePropertySet("UDExpE", UDExpE, value);
			        try
			        {
						MyDHO.UDExpE = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpE", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpA1'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean UDExpA1
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpA1; }
			set
			{
			    if( UDExpA1 != value)
			    {
					PrePropertySet("UDExpA1", UDExpA1, value);
			        try
			        {
						MyDHO.UDExpA1 = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpA1", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpB1'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean UDExpB1
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpB1; }
			set
			{
			    if( UDExpB1 != value)
			    {
					PrePropertySet("UDExpB1", UDExpB1, value);
			        try
			        {
						MyDHO.UDExpB1 = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpB1", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpC1'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean UDExpC1
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpC1; }
			set
			{
			    if( UDExpC1 != value)
			    {
					PrePropertySet("UDExpC1", UDExpC1, value);
			        try
			        {
						MyDHO.UDExpC1 = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpC1", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpD1'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean UDExpD1
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpD1; }
			set
			{
			    if( UDExpD1 != value)
			    {
					PrePropertySet("UDExpD1", UDExpD1, value);
			        try
			        {
						MyDHO.UDExpD1 = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpD1", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'UDExpE1'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean UDExpE1
		{
			[DebuggerStepThrough]
			get { return MyDHO.UDExpE1; }
			set
			{
			    if( UDExpE1 != value)
			    {
					PrePropertySet("UDExpE1", UDExpE1, value);
			        try
			        {
						MyDHO.UDExpE1 = value;
			        }
			        finally
			        {
						PostPropertySet("UDExpE1", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntHrs'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntHrs
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntHrs; }
			set
			{
			    if( EntHrs != value)
			    {
					PrePropertySet("EntHrs", EntHrs, value);
			        try
			        {
						MyDHO.EntHrs = value;
			        }
			        finally
			        {
						PostPropertySet("EntHrs", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntHrs1'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean EntHrs1
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntHrs1; }
			set
			{
			    if( EntHrs1 != value)
			    {
					PrePropertySet("EntHrs1", EntHrs1, value);
			        try
			        {
						MyDHO.EntHrs1 = value;
			        }
			        finally
			        {
						PostPropertySet("EntHrs1", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntEarnA'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntEarnA
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntEarnA; }
			set
			{
			    if( EntEarnA != value)
			    {
					PrePropertySet("EntEarnA", EntEarnA, value);
			        try
			        {
						MyDHO.EntEarnA = value;
			        }
			        finally
			        {
						PostPropertySet("EntEarnA", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntEarnB'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntEarnB
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntEarnB; }
			set
			{
			    if( EntEarnB != value)
			    {
					PrePropertySet("EntEarnB", EntEarnB, value);
			        try
			        {
						MyDHO.EntEarnB = value;
			        }
			        finally
			        {
						PostPropertySet("EntEarnB", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntEarnC'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntEarnC
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntEarnC; }
			set
			{
			    if( EntEarnC != value)
			    {
					PrePropertySet("EntEarnC", EntEarnC, value);
			        try
			        {
						MyDHO.EntEarnC = value;
			        }
			        finally
			        {
						PostPropertySet("EntEarnC", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntEarnD'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntEarnD
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntEarnD; }
			set
			{
			    if( EntEarnD != value)
			    {
					PrePropertySet("EntEarnD", EntEarnD, value);
			        try
			        {
						MyDHO.EntEarnD = value;
			        }
			        finally
			        {
						PostPropertySet("EntEarnD", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntEarnE'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntEarnE
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntEarnE; }
			set
			{
			    if( EntEarnE != value)
			    {
					PrePropertySet("EntEarnE", EntEarnE, value);
			        try
			        {
						MyDHO.EntEarnE = value;
			        }
			        finally
			        {
						PostPropertySet("EntEarnE", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntReleA'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntReleA
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntReleA; }
			set
			{
			    if( EntReleA != value)
			    {
					PrePropertySet("EntReleA", EntReleA, value);
			        try
			        {
						MyDHO.EntReleA = value;
			        }
			        finally
			        {
						PostPropertySet("EntReleA", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntReleB'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntReleB
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntReleB; }
			set
			{
			    if( EntReleB != value)
			    {
					PrePropertySet("EntReleB", EntReleB, value);
			        try
			        {
						MyDHO.EntReleB = value;
			        }
			        finally
			        {
						PostPropertySet("EntReleB", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntReleC'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntReleC
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntReleC; }
			set
			{
			    if( EntReleC != value)
			    {
					PrePropertySet("EntReleC", EntReleC, value);
			        try
			        {
						MyDHO.EntReleC = value;
			        }
			        finally
			        {
						PostPropertySet("EntReleC", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntReleD'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntReleD
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntReleD; }
			set
			{
			    if( EntReleD != value)
			    {
					PrePropertySet("EntReleD", EntReleD, value);
			        try
			        {
						MyDHO.EntReleD = value;
			        }
			        finally
			        {
						PostPropertySet("EntReleD", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntReleE'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Double EntReleE
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntReleE; }
			set
			{
			    if( EntReleE != value)
			    {
					PrePropertySet("EntReleE", EntReleE, value);
			        try
			        {
						MyDHO.EntReleE = value;
			        }
			        finally
			        {
						PostPropertySet("EntReleE", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntitleA'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean EntitleA
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntitleA; }
			set
			{
			    if( EntitleA != value)
			    {
					PrePropertySet("EntitleA", EntitleA, value);
			        try
			        {
						MyDHO.EntitleA = value;
			        }
			        finally
			        {
						PostPropertySet("EntitleA", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntitleB'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean EntitleB
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntitleB; }
			set
			{
			    if( EntitleB != value)
			    {
					PrePropertySet("EntitleB", EntitleB, value);
			        try
			        {
						MyDHO.EntitleB = value;
			        }
			        finally
			        {
						PostPropertySet("EntitleB", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntitleC'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean EntitleC
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntitleC; }
			set
			{
			    if( EntitleC != value)
			    {
					PrePropertySet("EntitleC", EntitleC, value);
			        try
			        {
						MyDHO.EntitleC = value;
			        }
			        finally
			        {
						PostPropertySet("EntitleC", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntitleD'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean EntitleD
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntitleD; }
			set
			{
			    if( EntitleD != value)
			    {
					PrePropertySet("EntitleD", EntitleD, value);
			        try
			        {
						MyDHO.EntitleD = value;
			        }
			        finally
			        {
						PostPropertySet("EntitleD", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'EntitleE'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean EntitleE
		{
			[DebuggerStepThrough]
			get { return MyDHO.EntitleE; }
			set
			{
			    if( EntitleE != value)
			    {
					PrePropertySet("EntitleE", EntitleE, value);
			        try
			        {
						MyDHO.EntitleE = value;
			        }
			        finally
			        {
						PostPropertySet("EntitleE", value);
			        }
			    }
			}
		}
		/// <summary>
		/// Gets or sets the value of the public property 'DDeposit'.
		/// Raises PropertySetting and PropertySet events.
		/// </summary>
		public virtual System.Boolean DDeposit
		{
			[DebuggerStepThrough]
			get { return MyDHO.DDeposit; }
			set
			{
			    if( DDeposit != value)
			    {
					PrePropertySet("DDeposit", DDeposit, value);
			        try
			        {
						MyDHO.DDeposit = value;
			        }
			        finally
			        {
						PostPropertySet("DDeposit", value);
			        }
			    }
			}
		}


		#endregion
		#region Methods

		/// <summary>
		/// Implement and override this method to return the next available external key 
		/// for this entity for a table where the external key is a checkdigit pair.
		/// </summary>
		public override int LockNextPID()
		{
			// The key is locked through the shared global operation, so it shares that operation's
			// transaction scope with other data access made through it.
			return RcEntryPayrollDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		
		
		/// <summary>
		/// Implement and override this method to return the next available external key 
		/// for this entity.
		/// </summary>
		public override int GetNextPID()
		{
			return RcEntryPayrollDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Implement and override this method to indicate when the status has been 
		/// changed in RcEntryHeader. Default is false.
		/// </summary>
		public override bool IsStatusChanged()
		{
			return RcEntryPayrollDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		#region RcEntryPayroll methods
		
		/// <summary>
		/// Creates a new instance of RcEntryPayroll
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new RcEntryPayroll( );
		}
		/// <summary>
		/// Creates a new DHO for this RcEntryPayroll.
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new RcEntryPayrollDHO();
		}

		
		/// <summary>
		/// Performs a Load using the KeyValues defined in the DHO.
		/// </summary>
		public override bool Load()
		{
			// Loads by the ID already held in the DHO; for a new instance, that ID is 0 unless
			// set.
			bool ret = this.Load(MyDHO.ID);
			// PostPropertySet is then called a second time, since Load(int) already calls it on
			// success; the empty name and null value signal that the whole object changed.
			if(ret)
				PostPropertySet("", null);

			return ret;
		}
				
		
		/// <summary>
		/// Reload this Entity and all of its children given its ID specified in the VA code.
		/// </summary>
		public bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<int>(id));
		}
		/// <summary>
		/// Reject all changes to this Entity and its Children and return its
		/// values and children back to their pristine state.  If the Entity 
		/// doesn't exist, the Entity won't be reverted to its pristine state.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// A copy reset as added must not keep the old record's identity. ID 0 leaves it without a
		/// key, so the next save treats it as a new record.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
            base.ResetAsAddedInternal();

			MyDHO.ID = 0;
		}
		
		/// <summary>
		/// Merge the specified fromDisk instance into this instance, ensuring that they are for the
		/// same <see cref="RcEntryPayroll"/> (i.e. that primary key match) and information to be 
		/// merged is not conflictive.  The rules of merging are:
	    /// 1. The two records are for the same primary key
		/// 2. Only the fields that this instance has changed are merged in,
		///    the fromDisk only fields are ignored and left unchanged
	    /// 3. If the field has been changed in both, then the two values must
		///    be the identical or an exception is thrown.
		/// </summary>
		public override void Merge(Object fromDisk, bool throwIfMergeRequired)
		{
			// Merge needs the other object to be an RcEntryPayroll; anything else, null included,
			// makes the as-cast yield null and the merge is refused with a MergePropertyException
			// naming no field.
			RcEntryPayroll rcEntryPayroll = fromDisk as RcEntryPayroll;

			if( rcEntryPayroll == null )
			{
				throw new MergePropertyException("RcEntryPayroll","none",this, null);
			}
			object originalValue;
			bool orig_exists;


			// Each field below follows one rule. The value this instance held when it was loaded
			// is compared with the disk value. If they match, nothing is done. If they differ and
			// this instance has an original (it was changed locally) whose current value also
			// differs from disk, the edits clash and an exception is thrown. Otherwise the disk
			// value is copied in.
			orig_exists = this.GetOriginalFieldValue("ID", out originalValue);
			// When no original value is recorded, the current value stands in for it, so a field
			// never changed locally takes the disk value whenever the two differ.
			if (!orig_exists)
				originalValue = this.ID;
			if (!Object.Equals(originalValue, rcEntryPayroll.ID))
			{	
				// A recorded original that differs from disk while the current value already
				// equals disk is not a conflict; both sides reached the same value, so the else
				// branch reassigns it to the same thing.
				if (orig_exists && !Object.Equals(this.ID, rcEntryPayroll.ID))
					throw new MergePropertyException("RcEntryPayroll", "ID", this.ID, rcEntryPayroll.ID);
				else
					this.ID = rcEntryPayroll.ID;
			}
					


			// NextDue, RcEntryName, LastPosted, EndOfMonth and Frequency are inherited header
			// fields, yet they are merged here by the same rule as the payroll fields.
			orig_exists = this.GetOriginalFieldValue("NextDue", out originalValue);
			if (!orig_exists)
				originalValue = this.NextDue;
			if (!Object.Equals(originalValue, rcEntryPayroll.NextDue))
			{	
				if (orig_exists && !Object.Equals(this.NextDue, rcEntryPayroll.NextDue))
					throw new MergePropertyException("RcEntryPayroll", "NextDue", this.NextDue, rcEntryPayroll.NextDue);
				else
					this.NextDue = rcEntryPayroll.NextDue;
			}
					


			// RcEntryName goes through the overridden property, so the 40-character length rule
			// declared on it covers the merged value as well.
			orig_exists = this.GetOriginalFieldValue("RcEntryName", out originalValue);
			if (!orig_exists)
				originalValue = this.RcEntryName;
			if (!Object.Equals(originalValue, rcEntryPayroll.RcEntryName))
			{	
				if (orig_exists && !Object.Equals(this.RcEntryName, rcEntryPayroll.RcEntryName))
					throw new MergePropertyException("RcEntryPayroll", "RcEntryName", this.RcEntryName, rcEntryPayroll.RcEntryName);
				else
					this.RcEntryName = rcEntryPayroll.RcEntryName;
			}
					


			orig_exists = this.GetOriginalFieldValue("LastPosted", out originalValue);
			if (!orig_exists)
				originalValue = this.LastPosted;
			if (!Object.Equals(originalValue, rcEntryPayroll.LastPosted))
			{	
				if (orig_exists && !Object.Equals(this.LastPosted, rcEntryPayroll.LastPosted))
					throw new MergePropertyException("RcEntryPayroll", "LastPosted", this.LastPosted, rcEntryPayroll.LastPosted);
				else
					this.LastPosted = rcEntryPayroll.LastPosted;
			}
					


			orig_exists = this.GetOriginalFieldValue("EndOfMonth", out originalValue);
			if (!orig_exists)
				originalValue = this.EndOfMonth;
			if (!Object.Equals(originalValue, rcEntryPayroll.EndOfMonth))
			{	
				if (orig_exists && !Object.Equals(this.EndOfMonth, rcEntryPayroll.EndOfMonth))
					throw new MergePropertyException("RcEntryPayroll", "EndOfMonth", this.EndOfMonth, rcEntryPayroll.EndOfMonth);
				else
					this.EndOfMonth = rcEntryPayroll.EndOfMonth;
			}
					


			orig_exists = this.GetOriginalFieldValue("Frequency", out originalValue);
			if (!orig_exists)
				originalValue = this.Frequency;
			if (!Object.Equals(originalValue, rcEntryPayroll.Frequency))
			{	
				if (orig_exists && !Object.Equals(this.Frequency, rcEntryPayroll.Frequency))
					throw new MergePropertyException("RcEntryPayroll", "Frequency", this.Frequency, rcEntryPayroll.Frequency);
				else
					this.Frequency = rcEntryPayroll.Frequency;
			}
					


			// The payroll-specific fields start here and run in the same order as the properties.
			// The first conflict throws at once, so fields already merged stay merged and later
			// fields are left untouched.
			orig_exists = this.GetOriginalFieldValue("EmpId", out originalValue);
			if (!orig_exists)
				originalValue = this.EmpId;
			if (!Object.Equals(originalValue, rcEntryPayroll.EmpId))
			{	
				if (orig_exists && !Object.Equals(this.EmpId, rcEntryPayroll.EmpId))
					throw new MergePropertyException("RcEntryPayroll", "EmpId", this.EmpId, rcEntryPayroll.EmpId);
				else
					this.EmpId = rcEntryPayroll.EmpId;
			}
					


			orig_exists = this.GetOriginalFieldValue("PrdEnd", out originalValue);
			if (!orig_exists)
				originalValue = this.PrdEnd;
			// Nullable PrdEnd is boxed for Object.Equals, so two nulls count as equal, and null
			// versus a date counts as different.
			if (!Object.Equals(originalValue, rcEntryPayroll.PrdEnd))
			{	
				if (orig_exists && !Object.Equals(this.PrdEnd, rcEntryPayroll.PrdEnd))
					throw new MergePropertyException("RcEntryPayroll", "PrdEnd", this.PrdEnd, rcEntryPayroll.PrdEnd);
				else
					this.PrdEnd = rcEntryPayroll.PrdEnd;
			}
					


			orig_exists = this.GetOriginalFieldValue("Auto", out originalValue);
			if (!orig_exists)
				originalValue = this.Auto;
			if (!Object.Equals(originalValue, rcEntryPayroll.Auto))
			{	
				if (orig_exists && !Object.Equals(this.Auto, rcEntryPayroll.Auto))
					throw new MergePropertyException("RcEntryPayroll", "Auto", this.Auto, rcEntryPayroll.Auto);
				else
					this.Auto = rcEntryPayroll.Auto;
			}
					


			orig_exists = this.GetOriginalFieldValue("Que", out originalValue);
			if (!orig_exists)
				originalValue = this.Que;
			if (!Object.Equals(originalValue, rcEntryPayroll.Que))
			{	
				if (orig_exists && !Object.Equals(this.Que, rcEntryPayroll.Que))
					throw new MergePropertyException("RcEntryPayroll", "Que", this.Que, rcEntryPayroll.Que);
				else
					this.Que = rcEntryPayroll.Que;
			}
					


			orig_exists = this.GetOriginalFieldValue("DistMth", out originalValue);
			if (!orig_exists)
				originalValue = this.DistMth;
			if (!Object.Equals(originalValue, rcEntryPayroll.DistMth))
			{	
				if (orig_exists && !Object.Equals(this.DistMth, rcEntryPayroll.DistMth))
					throw new MergePropertyException("RcEntryPayroll", "DistMth", this.DistMth, rcEntryPayroll.DistMth);
				else
					this.DistMth = rcEntryPayroll.DistMth;
			}
					


			orig_exists = this.GetOriginalFieldValue("BankActId", out originalValue);
			if (!orig_exists)
				originalValue = this.BankActId;
			if (!Object.Equals(originalValue, rcEntryPayroll.BankActId))
			{	
				if (orig_exists && !Object.Equals(this.BankActId, rcEntryPayroll.BankActId))
					throw new MergePropertyException("RcEntryPayroll", "BankActId", this.BankActId, rcEntryPayroll.BankActId);
				else
					this.BankActId = rcEntryPayroll.BankActId;
			}
					


			orig_exists = this.GetOriginalFieldValue("AcctDptId", out originalValue);
			if (!orig_exists)
				originalValue = this.AcctDptId;
			if (!Object.Equals(originalValue, rcEntryPayroll.AcctDptId))
			{	
				if (orig_exists && !Object.Equals(this.AcctDptId, rcEntryPayroll.AcctDptId))
					throw new MergePropertyException("RcEntryPayroll", "AcctDptId", this.AcctDptId, rcEntryPayroll.AcctDptId);
				else
					this.AcctDptId = rcEntryPayroll.AcctDptId;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpA", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpA;
			// Double fields are compared exactly after boxing. Two values that differ only by
			// rounding, such as 0.1+0.2 and 0.3, count as different and can set off a conflict.
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpA))
			{	
				if (orig_exists && !Object.Equals(this.UDExpA, rcEntryPayroll.UDExpA))
					throw new MergePropertyException("RcEntryPayroll", "UDExpA", this.UDExpA, rcEntryPayroll.UDExpA);
				else
					this.UDExpA = rcEntryPayroll.UDExpA;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpB", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpB;
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpB))
			{	
				if (orig_exists && !Object.Equals(this.UDExpB, rcEntryPayroll.UDExpB))
					throw new MergePropertyException("RcEntryPayroll", "UDExpB", this.UDExpB, rcEntryPayroll.UDExpB);
				else
					this.UDExpB = rcEntryPayroll.UDExpB;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpC", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpC;
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpC))
			{	
				if (orig_exists && !Object.Equals(this.UDExpC, rcEntryPayroll.UDExpC))
					throw new MergePropertyException("RcEntryPayroll", "UDExpC", this.UDExpC, rcEntryPayroll.UDExpC);
				else
					this.UDExpC = rcEntryPayroll.UDExpC;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpD", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpD;
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpD))
			{	
				if (orig_exists && !Object.Equals(this.UDExpD, rcEntryPayroll.UDExpD))
					throw new MergePropertyException("RcEntryPayroll", "UDExpD", this.UDExpD, rcEntryPayroll.UDExpD);
				else
					this.UDExpD = rcEntryPayroll.UDExpD;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpE", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpE;
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpE))
			{	
				if (orig_exists && !Object.Equals(this.UDExpE, rcEntryPayroll.UDExpE))
					throw new MergePropertyException("RcEntryPayroll", "UDExpE", this.UDExpE, rcEntryPayroll.UDExpE);
				else
					this.UDExpE = rcEntryPayroll.UDExpE;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpA1", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpA1;
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpA1))
			{	
				if (orig_exists && !Object.Equals(this.UDExpA1, rcEntryPayroll.UDExpA1))
					throw new MergePropertyException("RcEntryPayroll", "UDExpA1", this.UDExpA1, rcEntryPayroll.UDExpA1);
				else
					this.UDExpA1 = rcEntryPayroll.UDExpA1;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpB1", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpB1;
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpB1))
			{	
				if (orig_exists && !Object.Equals(this.UDExpB1, rcEntryPayroll.UDExpB1))
					throw new MergePropertyException("RcEntryPayroll", "UDExpB1", this.UDExpB1, rcEntryPayroll.UDExpB1);
				else
					this.UDExpB1 = rcEntryPayroll.UDExpB1;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpC1", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpC1;
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpC1))
			{	
				if (orig_exists && !Object.Equals(this.UDExpC1, rcEntryPayroll.UDExpC1))
					throw new MergePropertyException("RcEntryPayroll", "UDExpC1", this.UDExpC1, rcEntryPayroll.UDExpC1);
				else
					this.UDExpC1 = rcEntryPayroll.UDExpC1;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpD1", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpD1;
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpD1))
			{	
				if (orig_exists && !Object.Equals(this.UDExpD1, rcEntryPayroll.UDExpD1))
					throw new MergePropertyException("RcEntryPayroll", "UDExpD1", this.UDExpD1, rcEntryPayroll.UDExpD1);
				else
					this.UDExpD1 = rcEntryPayroll.UDExpD1;
			}
					


			orig_exists = this.GetOriginalFieldValue("UDExpE1", out originalValue);
			if (!orig_exists)
				originalValue = this.UDExpE1;
			if (!Object.Equals(originalValue, rcEntryPayroll.UDExpE1))
			{	
				if (orig_exists && !Object.Equals(this.UDExpE1, rcEntryPayroll.UDExpE1))
					throw new MergePropertyException("RcEntryPayroll", "UDExpE1", this.UDExpE1, rcEntryPayroll.UDExpE1);
				else
					this.UDExpE1 = rcEntryPayroll.UDExpE1;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntHrs", out originalValue);
			if (!orig_exists)
				originalValue = this.EntHrs;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntHrs))
			{	
				if (orig_exists && !Object.Equals(this.EntHrs, rcEntryPayroll.EntHrs))
					throw new MergePropertyException("RcEntryPayroll", "EntHrs", this.EntHrs, rcEntryPayroll.EntHrs);
				else
					this.EntHrs = rcEntryPayroll.EntHrs;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntHrs1", out originalValue);
			if (!orig_exists)
				originalValue = this.EntHrs1;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntHrs1))
			{	
				if (orig_exists && !Object.Equals(this.EntHrs1, rcEntryPayroll.EntHrs1))
					throw new MergePropertyException("RcEntryPayroll", "EntHrs1", this.EntHrs1, rcEntryPayroll.EntHrs1);
				else
					this.EntHrs1 = rcEntryPayroll.EntHrs1;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntEarnA", out originalValue);
			if (!orig_exists)
				originalValue = this.EntEarnA;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntEarnA))
			{	
				if (orig_exists && !Object.Equals(this.EntEarnA, rcEntryPayroll.EntEarnA))
					throw new MergePropertyException("RcEntryPayroll", "EntEarnA", this.EntEarnA, rcEntryPayroll.EntEarnA);
				else
					this.EntEarnA = rcEntryPayroll.EntEarnA;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntEarnB", out originalValue);
			if (!orig_exists)
				originalValue = this.EntEarnB;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntEarnB))
			{	
				if (orig_exists && !Object.Equals(this.EntEarnB, rcEntryPayroll.EntEarnB))
					throw new MergePropertyException("RcEntryPayroll", "EntEarnB", this.EntEarnB, rcEntryPayroll.EntEarnB);
				else
					this.EntEarnB = rcEntryPayroll.EntEarnB;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntEarnC", out originalValue);
			if (!orig_exists)
				originalValue = this.EntEarnC;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntEarnC))
			{	
				if (orig_exists && !Object.Equals(this.EntEarnC, rcEntryPayroll.EntEarnC))
					throw new MergePropertyException("RcEntryPayroll", "EntEarnC", this.EntEarnC, rcEntryPayroll.EntEarnC);
				else
					this.EntEarnC = rcEntryPayroll.EntEarnC;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntEarnD", out originalValue);
			if (!orig_exists)
				originalValue = this.EntEarnD;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntEarnD))
			{	
				if (orig_exists && !Object.Equals(this.EntEarnD, rcEntryPayroll.EntEarnD))
					throw new MergePropertyException("RcEntryPayroll", "EntEarnD", this.EntEarnD, rcEntryPayroll.EntEarnD);
				else
					this.EntEarnD = rcEntryPayroll.EntEarnD;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntEarnE", out originalValue);
			if (!orig_exists)
				originalValue = this.EntEarnE;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntEarnE))
			{	
				if (orig_exists && !Object.Equals(this.EntEarnE, rcEntryPayroll.EntEarnE))
					throw new MergePropertyException("RcEntryPayroll", "EntEarnE", this.EntEarnE, rcEntryPayroll.EntEarnE);
				else
					this.EntEarnE = rcEntryPayroll.EntEarnE;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntReleA", out originalValue);
			if (!orig_exists)
				originalValue = this.EntReleA;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntReleA))
			{	
				if (orig_exists && !Object.Equals(this.EntReleA, rcEntryPayroll.EntReleA))
					throw new MergePropertyException("RcEntryPayroll", "EntReleA", this.EntReleA, rcEntryPayroll.EntReleA);
				else
					this.EntReleA = rcEntryPayroll.EntReleA;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntReleB", out originalValue);
			if (!orig_exists)
				originalValue = this.EntReleB;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntReleB))
			{	
				if (orig_exists && !Object.Equals(this.EntReleB, rcEntryPayroll.EntReleB))
					throw new MergePropertyException("RcEntryPayroll", "EntReleB", this.EntReleB, rcEntryPayroll.EntReleB);
				else
					this.EntReleB = rcEntryPayroll.EntReleB;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntReleC", out originalValue);
			if (!orig_exists)
				originalValue = this.EntReleC;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntReleC))
			{	
				if (orig_exists && !Object.Equals(this.EntReleC, rcEntryPayroll.EntReleC))
					throw new MergePropertyException("RcEntryPayroll", "EntReleC", this.EntReleC, rcEntryPayroll.EntReleC);
				else
					this.EntReleC = rcEntryPayroll.EntReleC;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntReleD", out originalValue);
			if (!orig_exists)
				originalValue = this.EntReleD;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntReleD))
			{	
				if (orig_exists && !Object.Equals(this.EntReleD, rcEntryPayroll.EntReleD))
					throw new MergePropertyException("RcEntryPayroll", "EntReleD", this.EntReleD, rcEntryPayroll.EntReleD);
				else
					this.EntReleD = rcEntryPayroll.EntReleD;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntReleE", out originalValue);
			if (!orig_exists)
				originalValue = this.EntReleE;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntReleE))
			{	
				if (orig_exists && !Object.Equals(this.EntReleE, rcEntryPayroll.EntReleE))
					throw new MergePropertyException("RcEntryPayroll", "EntReleE", this.EntReleE, rcEntryPayroll.EntReleE);
				else
					this.EntReleE = rcEntryPayroll.EntReleE;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntitleA", out originalValue);
			if (!orig_exists)
				originalValue = this.EntitleA;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntitleA))
			{	
				if (orig_exists && !Object.Equals(this.EntitleA, rcEntryPayroll.EntitleA))
					throw new MergePropertyException("RcEntryPayroll", "EntitleA", this.EntitleA, rcEntryPayroll.EntitleA);
				else
					this.EntitleA = rcEntryPayroll.EntitleA;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntitleB", out originalValue);
			if (!orig_exists)
				originalValue = this.EntitleB;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntitleB))
			{	
				if (orig_exists && !Object.Equals(this.EntitleB, rcEntryPayroll.EntitleB))
					throw new MergePropertyException("RcEntryPayroll", "EntitleB", this.EntitleB, rcEntryPayroll.EntitleB);
				else
					this.EntitleB = rcEntryPayroll.EntitleB;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntitleC", out originalValue);
			if (!orig_exists)
				originalValue = this.EntitleC;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntitleC))
			{	
				if (orig_exists && !Object.Equals(this.EntitleC, rcEntryPayroll.EntitleC))
					throw new MergePropertyException("RcEntryPayroll", "EntitleC", this.EntitleC, rcEntryPayroll.EntitleC);
				else
					this.EntitleC = rcEntryPayroll.EntitleC;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntitleD", out originalValue);
			if (!orig_exists)
				originalValue = this.EntitleD;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntitleD))
			{	
				if (orig_exists && !Object.Equals(this.EntitleD, rcEntryPayroll.EntitleD))
					throw new MergePropertyException("RcEntryPayroll", "EntitleD", this.EntitleD, rcEntryPayroll.EntitleD);
				else
					this.EntitleD = rcEntryPayroll.EntitleD;
			}
					


			orig_exists = this.GetOriginalFieldValue("EntitleE", out originalValue);
			if (!orig_exists)
				originalValue = this.EntitleE;
			if (!Object.Equals(originalValue, rcEntryPayroll.EntitleE))
			{	
				if (orig_exists && !Object.Equals(this.EntitleE, rcEntryPayroll.EntitleE))
					throw new MergePropertyException("RcEntryPayroll", "EntitleE", this.EntitleE, rcEntryPayroll.EntitleE);
				else
					this.EntitleE = rcEntryPayroll.EntitleE;
			}
					


			orig_exists = this.GetOriginalFieldValue("DDeposit", out originalValue);
			if (!orig_exists)
				originalValue = this.DDeposit;
			if (!Object.Equals(originalValue, rcEntryPayroll.DDeposit))
			{	
				if (orig_exists && !Object.Equals(this.DDeposit, rcEntryPayroll.DDeposit))
					throw new MergePropertyException("RcEntryPayroll", "DDeposit", this.DDeposit, rcEntryPayroll.DDeposit);
				else
					this.DDeposit = rcEntryPayroll.DDeposit;
			}
					

			// Runs after every field has merged cleanly, so any extra merge logic sees the fully
			// merged values. The throwIfMergeRequired flag is passed only to this call; the field
			// checks above ignore it.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		
		protected override Entity NewBasedOnCurrent( )
		{
			RcEntryPayroll rcEntryPayroll = new RcEntryPayroll();
			// The new instance is loaded from the store by this entity's key, so it holds the
			// values on disk and not this instance's unsaved edits. If the key does not exist,
			// base.Load decides what happens.
			rcEntryPayroll.LoadByKey(this.DHO.Key);
			return rcEntryPayroll;
		}
		
		private void LoadByKey( KeyInfoBase keyInfo )
		{
			base.Load( keyInfo );
		}

		#endregion
		#endregion

		#region Static Factory Methods

		#region RcEntryPayroll static factory methods

		/// <summary>
		/// Deletes all from the database.
		/// </summary>
		public static int DeleteAll()
		{
			int result = 0;
            try
            {
                result = RcEntryPayrollDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Inside a transaction the database error is rethrown so the caller can roll back.
                // Outside one, it is handed to the domain handler and the default result is
                // returned: 0, false or no action. The same pattern appears in each static method
                // below.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(ex);
            }
			
            // A result of 0 can mean that nothing was deleted or that the delete failed outside a
            // transaction.
            return result;
		}
		/// <summary>
		/// Returns a count of all from the database.
		/// </summary>
		public static long CountAll()
		{
			long result = 0;
            try
            {
                result = RcEntryPayrollDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(ex);
            }
			
            return result;
		}
		
        /// <summary>
		/// Returns whether or not any RcEntryPayroll exist in the database.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool doesExist = false;
			
            try
            {
                doesExist = RcEntryPayrollDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(ex);
            }
			
			return doesExist;		
		}
		/// <summary>
		/// Deletes the RcEntryPayroll(s) with the specific keys.
		/// </summary>
		public static void Delete(int id)
		{
            try
            {
                RcEntryPayrollDLO.Instance.DeleteKeys(
                    new KeyInfoBase[] { new KeyInfo<int>(id) },
                    ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(ex);
            }
		}

		/// <summary>
		///  Loads the RcEntryPayroll that has the specific keys.  
		///  Returns whether a record was found or not.
		/// </summary>
		public bool Load(int id)
		{
			bool result =
                this.TryLoad(new KeyInfo<int>(id));
			if(result)
				PostPropertySet("", null);
			return result;
		}
		/// <summary>
		/// Loads the RcEntryPayroll that has the specific keys.
		/// Throws an Exception if not found.
		/// </summary>
		public void LoadExists(int id)
		{
			// Unlike Load(int), this goes through base.Load, which throws when the record is
			// missing, so PostPropertySet below runs only after a successful load.
			base.Load( new KeyInfo<int>(id));
			PostPropertySet("", null);
		}
		
		/// <summary>
		/// Determines if a value is in the domain without loading it.
		/// </summary>
		public static bool DoesExist(int id)
		{
			bool doesExist = false;
            try
            {
                // Checks only that the key exists; nothing is loaded into an instance. Outside a
                // transaction, a database error gives false, the same as "not found".
                doesExist =
                    Entity.DoesEntityExist(
                        new KeyInfo<int>(id),
                        RcEntryPayrollDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(ex);
            }
			return doesExist;
		}
		
				
		/// <summary>
		/// Deletes the RcEntryPayroll(s) matching a filter.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
            try
            {
                // Which rows are deleted depends entirely on the filter. A database error outside
                // a transaction is handled silently, with no count returned.
                RcEntryPayrollDLO.Instance.Delete(filter,
                        ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(ex);
            }
		}		
                #region RcEntryPayroll events
        
		/// <summary>
		/// Implement to be notified when <see cref="RcEntryPayroll" /> is updated.
		/// </summary>
		public static event SavedEventHandler RcEntryPayrollSaved
		{
			// The handlers are registered against the type, not an instance, so one subscription
			// hears saves of every RcEntryPayroll. Handlers stay registered until they are
			// removed.
			add { AddStaticSavedEventHandler(value, typeof(RcEntryPayroll)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(RcEntryPayroll)); }
		}
		
        /// <summary>
		/// Implement to be notified when <see cref="RcEntryPayroll" /> is deleted.
		/// </summary>
		public static event DeletedEventHandler RcEntryPayrollDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(RcEntryPayroll) ); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(RcEntryPayroll) ); }
		}
		#endregion
		#endregion
		#endregion
    }
}
