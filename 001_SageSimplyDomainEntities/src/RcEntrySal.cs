using System;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
	public class RcEntrySal : RcEntryHeader
	{
		/// <summary>
		/// Maximum lengths checked by the ValidateStringLength attributes on the matching string
		/// properties.
		/// </summary>
		public const int LENGTH_RC_ENTRY_NAME = 40;
		public const int LENGTH_COMMENT = 100;
		public const int LENGTH_CONTACT = 52;
		public const int LENGTH_ADDRESS1 = 75;
		public const int LENGTH_ADDRESS2 = 75;
		public const int LENGTH_ADDRESS3 = 75;
		public const int LENGTH_ADDRESS4 = 75;
		public const int LENGTH_SHIP_TO1 = 75;
		public const int LENGTH_SHIP_TO2 = 75;
		public const int LENGTH_SHIP_TO3 = 75;
		public const int LENGTH_SHIP_TO4 = 75;
		public const int LENGTH_SHIP_TO5 = 75;
		public const int LENGTH_SHIP_TO6 = 75;
		public const int LENGTH_SHIPPER = 20;
		public const int LENGTH_CC_NAME = 13;
		public const int LENGTH_ONE_TM_NAME = 52;

		private RcEntrySalLineList m_salAccountLines;
		
		public RcEntrySal()
		{
			// Every constructor sets the same merge rule, so saves merge original and current
			// values whatever way the entity was created.
			MergeRule = TableMergeRule.MergeOriginalsAndCurrents;
		}

		/// <summary>This constructor is used by the framework as a 'essential' part of the design pattern.</summary>
		/// <param name="parent">The TracksChanges to add this Entity to.</param>
		/// <param name="parentPropertyName">The property's name on the parent to add this to.</param>
		public RcEntrySal(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.MergeOriginalsAndCurrents;
		}

		/// <summary>This constructor is a required part of the design in the framework.</summary>
		/// <param name="parent">The TracksChanges to add this Entity to.</param>
		/// <param name="parentPropertyName">The property's name on the parent to add this to.</param>
		/// <param name="dho">A dho to attach</param>
		public RcEntrySal(ITracksChanges parent, string parentPropertyName, RcEntrySalDHO dho)
			: base(parent, parentPropertyName)
		{
			// The supplied DHO is attached before the merge rule is set. AttachToDataSource also
			// clears any cached child wrapper.
			SetDHO(dho);

			MergeRule = TableMergeRule.MergeOriginalsAndCurrents;
		}

        public RcEntrySal(int id) : base()
		{
			// The ID is written straight to the DHO without PrePropertySet/PostPropertySet, so
			// setting it is not tracked as a change.
			MyDHO.ID = id;			//@@id
            MergeRule = TableMergeRule.MergeOriginalsAndCurrents;
		}

		#region Properties

		/// <summary>Gets the dho associated with this Entity (if any).</summary>
		protected RcEntrySalDHO MyDHO 														
		{
			[DebuggerStepThrough]
			get { return (RcEntrySalDHO) DHO; }
		}
	
		/// <summary>Gets the key that identifies the row this entity corresponds to in the database.</summary>
		public KeyInfo<int> Key						
		{ 
			[DebuggerStepThrough]
			get { return (KeyInfo<int>) MyDHO.Key; } 
		}

		/// <summary>Gets whether this Entity has a child.</summary>
		protected override bool HasAChild					
		{ 
			// Returning true tells the framework this entity has child rows, namely
			// SalAccountLines.
			get { return true; } 
		}
		
		/// <summary>Gets the DLO that can retrieve database rows for this DHO. This is here to help the framework</summary>
		protected override EntityDLO DLO
		{
			// A single shared DLO instance serves all RcEntrySal entities.
			get { return RcEntrySalDLO.Instance; }
		}


		/// <summary>
		/// The length limit is enforced by validation, not by the setter. A longer name can be
		/// assigned and is reported only when Validate runs.
		/// </summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_RC_ENTRY_NAME)]
		public override string RcEntryName
		{
			get { return base.RcEntryName; }
			set { base.RcEntryName = value; }
		}
		/// <summary>Gets/sets the value for the CusId attribute.</summary>
		public virtual int CusId
		{
			[DebuggerStepThrough]
			get { return MyDHO.CusId; }
			set
			{
				// The setter pattern used by every property: an unchanged value is ignored, so no
				// change events fire and the entity is not marked modified. PostPropertySet runs
				// in the finally block, so it is called even when the DHO assignment throws.
				if (CusId != value)
				{
					// The old value is read through the getter before the DHO is written, so
					// PrePropertySet sees the value being replaced.
					PrePropertySet("CusId", CusId, value);
					try { MyDHO.CusId = value; }
                    finally { PostPropertySet("CusId", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the Comment attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_COMMENT)]
		public virtual string Comment
		{
			[DebuggerStepThrough]
			get { return MyDHO.Comment; }
			set
			{
				if (Comment != value)
				{
					PrePropertySet("Comment", Comment, value);
					try { MyDHO.Comment = value; }
                    finally { PostPropertySet("Comment", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the Contact attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_CONTACT)]
		public virtual string Contact
		{
			[DebuggerStepThrough]
			get { return MyDHO.Contact; }
			set
			{
				if (Contact != value)
				{
					PrePropertySet("Contact", Contact, value);
					try { MyDHO.Contact = value; }
                    finally { PostPropertySet("Contact", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the Address1 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_ADDRESS1)]
		public virtual string Address1
		{
			[DebuggerStepThrough]
			get { return MyDHO.Address1; }
			set
			{
				if (Address1 != value)
				{
					PrePropertySet("Address1", Address1, value);
					try { MyDHO.Address1 = value; }
                    finally { PostPropertySet("Address1", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the Address2 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_ADDRESS2)]
		public virtual string Address2
		{
			[DebuggerStepThrough]
			get { return MyDHO.Address2; }
			set
			{
				if (Address2 != value)
				{
					PrePropertySet("Address2", Address2, value);
					try { MyDHO.Address2 = value; }
                    finally { PostPropertySet("Address2", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the Address3 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_ADDRESS3)]
		public virtual string Address3
		{
			[DebuggerStepThrough]
			get { return MyDHO.Address3; }
			set
			{
				if (Address3 != value)
				{
					PrePropertySet("Address3", Address3, value);
					try { MyDHO.Address3 = value; }
                    finally { PostPropertySet("Address3", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the Address4 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_ADDRESS4)]
		public virtual string Address4
		{
			[DebuggerStepThrough]
			get { return MyDHO.Address4; }
			set
			{
				if (Address4 != value)
				{
					PrePropertySet("Address4", Address4, value);
					try { MyDHO.Address4 = value; }
                    finally { PostPropertySet("Address4", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the ShipTo1 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_SHIP_TO1)]
		public virtual string ShipTo1
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShipTo1; }
			set
			{
				if (ShipTo1 != value)
				{
					PrePropertySet("ShipTo1", ShipTo1, value);
					try { MyDHO.ShipTo1 = value; }
                    finally { PostPropertySet("ShipTo1", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the ShipTo2 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_SHIP_TO2)]
		public virtual string ShipTo2
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShipTo2; }
			set
			{
				if (ShipTo2 != value)
				{
					PrePropertySet("ShipTo2", ShipTo2, value);
					try { MyDHO.ShipTo2 = value; }
                    finally { PostPropertySet("ShipTo2", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the ShipTo3 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_SHIP_TO3)]
		public virtual string ShipTo3
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShipTo3; }
			set
			{
				if (ShipTo3 != value)
				{
					PrePropertySet("ShipTo3", ShipTo3, value);
					try { MyDHO.ShipTo3 = value; }
                    finally { PostPropertySet("ShipTo3", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the ShipTo4 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_SHIP_TO4)]
		public virtual string ShipTo4
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShipTo4; }
			set
			{
				if (ShipTo4 != value)
				{
					PrePropertySet("ShipTo4", ShipTo4, value);
					try { MyDHO.ShipTo4 = value; }
                    finally { PostPropertySet("ShipTo4", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the ShipTo5 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_SHIP_TO5)]
		public virtual string ShipTo5
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShipTo5; }
			set
			{
				if (ShipTo5 != value)
				{
					PrePropertySet("ShipTo5", ShipTo5, value);
					try { MyDHO.ShipTo5 = value; }
                    finally { PostPropertySet("ShipTo5", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the ShipTo6 attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_SHIP_TO6)]
		public virtual string ShipTo6
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShipTo6; }
			set
			{
				if (ShipTo6 != value)
				{
					PrePropertySet("ShipTo6", ShipTo6, value);
					try { MyDHO.ShipTo6 = value; }
                    finally { PostPropertySet("ShipTo6", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the CashSale attribute.</summary>
		public virtual bool CashSale
		{
			[DebuggerStepThrough]
			get { return MyDHO.CashSale; }
			set
			{
				if (CashSale != value)
				{
					PrePropertySet("CashSale", CashSale, value);
					try { MyDHO.CashSale = value; }
                    finally { PostPropertySet("CashSale", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the OneTime attribute.</summary>
		public virtual bool OneTime
		{
			[DebuggerStepThrough]
			get { return MyDHO.OneTime; }
			set
			{
				if (OneTime != value)
				{
					PrePropertySet("OneTime", OneTime, value);
					try { MyDHO.OneTime = value; }
                    finally { PostPropertySet("OneTime", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the Comment1 attribute.</summary>
		public virtual bool Comment1
		{
			[DebuggerStepThrough]
			get { return MyDHO.Comment1; }
			set
			{
				if (Comment1 != value)
				{
					PrePropertySet("Comment1", Comment1, value);
					try { MyDHO.Comment1 = value; }
                    finally { PostPropertySet("Comment1", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the ShipTo attribute.</summary>
		public virtual bool ShipTo
		{
			[DebuggerStepThrough]
			get { return MyDHO.ShipTo; }
			set
			{
				if (ShipTo != value)
				{
					PrePropertySet("ShipTo", ShipTo, value);
					try { MyDHO.ShipTo = value; }
                    finally { PostPropertySet("ShipTo", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the SO attribute.</summary>
		public virtual bool SO
		{
			[DebuggerStepThrough]
			get { return MyDHO.SO; }
			set
			{
				if (SO != value)
				{
					PrePropertySet("SO", SO, value);
					try { MyDHO.SO = value; }
                    finally { PostPropertySet("SO", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the Quote attribute.</summary>
		public virtual bool Quote
		{
			[DebuggerStepThrough]
			get { return MyDHO.Quote; }
			set
			{
				if (Quote != value)
				{
					PrePropertySet("Quote", Quote, value);
					try { MyDHO.Quote = value; }
                    finally { PostPropertySet("Quote", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the PdByCash attribute.</summary>
		public virtual bool PdByCash
		{
			[DebuggerStepThrough]
			get { return MyDHO.PdByCash; }
			set
			{
				if (PdByCash != value)
				{
					PrePropertySet("PdByCash", PdByCash, value);
					try { MyDHO.PdByCash = value; }
                    finally { PostPropertySet("PdByCash", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the PdByCC attribute.</summary>
		public virtual bool PdByCC
		{
			[DebuggerStepThrough]
			get { return MyDHO.PdByCC; }
			set
			{
				if (PdByCC != value)
				{
					PrePropertySet("PdByCC", PdByCC, value);
					try { MyDHO.PdByCC = value; }
                    finally { PostPropertySet("PdByCC", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the DiscPer attribute.</summary>
		public virtual double DiscPer
		{
			[DebuggerStepThrough]
			get { return MyDHO.DiscPer; }
			set
			{
				if (DiscPer != value)
				{
					PrePropertySet("DiscPer", DiscPer, value);
					try { MyDHO.DiscPer = value; }
                    finally { PostPropertySet("DiscPer", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the DiscDay attribute.</summary>
		public virtual short DiscDay
		{
			[DebuggerStepThrough]
			get { return MyDHO.DiscDay; }
			set
			{
				if (DiscDay != value)
				{
					PrePropertySet("DiscDay", DiscDay, value);
					try { MyDHO.DiscDay = value; }
                    finally { PostPropertySet("DiscDay", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the NetDay attribute.</summary>
		public virtual short NetDay
		{
			[DebuggerStepThrough]
			get { return MyDHO.NetDay; }
			set
			{
				if (NetDay != value)
				{
					PrePropertySet("NetDay", NetDay, value);
					try { MyDHO.NetDay = value; }
                    finally { PostPropertySet("NetDay", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the DiscAmt attribute.</summary>
		public virtual double DiscAmt
		{
			[DebuggerStepThrough]
			get { return MyDHO.DiscAmt; }
			set
			{
				if (DiscAmt != value)
				{
					PrePropertySet("DiscAmt", DiscAmt, value);
					try { MyDHO.DiscAmt = value; }
                    finally { PostPropertySet("DiscAmt", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the Shipper attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_SHIPPER)]
		public virtual string Shipper
		{
			[DebuggerStepThrough]
			get { return MyDHO.Shipper; }
			set
			{
				if (Shipper != value)
				{
					PrePropertySet("Shipper", Shipper, value);
					try { MyDHO.Shipper = value; }
                    finally { PostPropertySet("Shipper", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the CCName attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_CC_NAME)]
		public virtual string CCName
		{
			[DebuggerStepThrough]
			get { return MyDHO.CCName; }
			set
			{
				if (CCName != value)
				{
					PrePropertySet("CCName", CCName, value);
					try { MyDHO.CCName = value; }
                    finally { PostPropertySet("CCName", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the UseFCurr attribute.</summary>
		public virtual bool UseFCurr
		{
			[DebuggerStepThrough]
			get { return MyDHO.UseFCurr; }
			set
			{
				if (UseFCurr != value)
				{
					PrePropertySet("UseFCurr", UseFCurr, value);
					try { MyDHO.UseFCurr = value; }
                    finally { PostPropertySet("UseFCurr", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the CurrncyId attribute.</summary>
		public virtual int CurrncyId
		{
			[DebuggerStepThrough]
			get { return MyDHO.CurrncyId; }
			set
			{
				if (CurrncyId != value)
				{
					PrePropertySet("CurrncyId", CurrncyId, value);
					try { MyDHO.CurrncyId = value; }
                    finally { PostPropertySet("CurrncyId", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the ExchRate attribute.</summary>
		public virtual double ExchRate
		{
			[DebuggerStepThrough]
			get { return MyDHO.ExchRate; }
			set
			{
				if (ExchRate != value)
				{
					PrePropertySet("ExchRate", ExchRate, value);
					try { MyDHO.ExchRate = value; }
                    finally { PostPropertySet("ExchRate", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the BankActId attribute.</summary>
		public virtual int BankActId
		{
			[DebuggerStepThrough]
			get { return MyDHO.BankActId; }
			set
			{
				if (BankActId != value)
				{
					PrePropertySet("BankActId", BankActId, value);
					try { MyDHO.BankActId = value; }
                    finally { PostPropertySet("BankActId", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the OneTmName attribute.</summary>
		[ValidateStringLength(MaxLength = RcEntrySal.LENGTH_ONE_TM_NAME)]
		public virtual string OneTmName
		{
			[DebuggerStepThrough]
			get { return MyDHO.OneTmName; }
			set
			{
				if (OneTmName != value)
				{
					PrePropertySet("OneTmName", OneTmName, value);
					try { MyDHO.OneTmName = value; }
                    finally { PostPropertySet("OneTmName", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the BankDptId attribute.</summary>
		public virtual int BankDptId
		{
			[DebuggerStepThrough]
			get { return MyDHO.BankDptId; }
			set
			{
				if (BankDptId != value)
				{
					PrePropertySet("BankDptId", BankDptId, value);
					try { MyDHO.BankDptId = value; }
                    finally { PostPropertySet("BankDptId", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the PaidByWeb attribute.</summary>
		public virtual bool PaidByWeb
		{
			[DebuggerStepThrough]
			get { return MyDHO.PaidByWeb; }
			set
			{
				if (PaidByWeb != value)
				{
					PrePropertySet("PaidByWeb", PaidByWeb, value);
					try { MyDHO.PaidByWeb = value; }
                    finally { PostPropertySet("PaidByWeb", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the SoldBy attribute.</summary>
		public virtual int SoldBy
		{
			[DebuggerStepThrough]
			get { return MyDHO.SoldBy; }
			set
			{
				if (SoldBy != value)
				{
					PrePropertySet("SoldBy", SoldBy, value);
					try { MyDHO.SoldBy = value; }
                    finally { PostPropertySet("SoldBy", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the AlocToAll attribute.</summary>
		public virtual bool AlocToAll
		{
			[DebuggerStepThrough]
			get { return MyDHO.AlocToAll; }
			set
			{
				if (AlocToAll != value)
				{
					PrePropertySet("AlocToAll", AlocToAll, value);
					try { MyDHO.AlocToAll = value; }
                    finally { PostPropertySet("AlocToAll", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the InvLocId attribute.</summary>
		public virtual int InvLocId
		{
			[DebuggerStepThrough]
			get { return MyDHO.InvLocId; }
			set
			{
				if (InvLocId != value)
				{
					PrePropertySet("InvLocId", InvLocId, value);
					try { MyDHO.InvLocId = value; }
                    finally { PostPropertySet("InvLocId", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the TmplType attribute.</summary>
		public virtual short TmplType
		{
			[DebuggerStepThrough]
			get { return MyDHO.TmplType; }
			set
			{
				if (TmplType != value)
				{
					PrePropertySet("TmplType", TmplType, value);
					try { MyDHO.TmplType = value; }
                    finally { PostPropertySet("TmplType", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the AddrId attribute.</summary>
		public virtual int AddrId
		{
			[DebuggerStepThrough]
			get { return MyDHO.AddrId; }
			set
			{
				if (AddrId != value)
				{
					PrePropertySet("AddrId", AddrId, value);
					try { MyDHO.AddrId = value; }
                    finally { PostPropertySet("AddrId", value); }
				}
			}
		}
		

		/// <summary>Gets/sets the value for the LangPref attribute.</summary>
		public virtual short LangPref
		{
			[DebuggerStepThrough]
			get { return MyDHO.LangPref; }
			set
			{
				if (LangPref != value)
				{
					PrePropertySet("LangPref", LangPref, value);
					try { MyDHO.LangPref = value; }
                    finally { PostPropertySet("LangPref", value); }
				}
			}
		}
		
		
		/// <summary>The list of child RcEntrySalLines</summary>
		public virtual RcEntrySalLineList SalAccountLines
		{
			// The child list wrapper is created once and cached. DetachFromWrappers clears it so
			// it is rebuilt over whichever DHO is attached at the time.
			get
			{
			    if (m_salAccountLines == null)
				{
					//Call the default constructor because if the list has been declared as added or deleted we do not want to load
					m_salAccountLines = new RcEntrySalLineList(MyDHO.SalAccountLines);
					// Parent info is set before any load so that changes to the lines are reported
					// against this entity under the "SalAccountLines" property name.
					m_salAccountLines.SetParentInfo(this, "SalAccountLines");

                    // lazy load unless 'added', or if eager loading.
                    if (!IsAdded && !MyDHO.SalAccountLines.HasAnyDataBeenLoaded)
					    m_salAccountLines.LoadAll();
				}

				return m_salAccountLines;
			}
		}

		#endregion
		
		#region Methods (Override)

		/// <summary>Locks the database for the "NextPID" (i.e. AutoIncrement) value given the DLO for this entity.</summary>
		public override int LockNextPID()
		{
			// Locking and reading the next ID both go through the global operation, so they share
			// the connection used by the other static operations.
			return RcEntrySalDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		/// <summary>Gets the database "NextPID" (i.e. AutoIncrement) value given the DLO for this entity.</summary>
		public override int GetNextPID()
		{
			return RcEntrySalDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		
        /// <summary>Gets whether the entity's loaded statuses have been update externally.</summary>
		public override bool IsStatusChanged()
		{
			return RcEntrySalDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}


		public override SimplyEntity CreateInstance()
		{
			return new RcEntrySal();
		}

        protected override EntityDHO CreateDHO() 
        {
            return new RcEntrySalDHO();
        }
		
		/// <summary>Loads this instance.</summary>
		/// <returns>true if it was loaded, else false</returns>
		public override bool Load()
		{
			// Load by the ID already held in the DHO. A default-constructed instance holds
			// whatever ID the DHO starts with, so set the ID first, for example through the int
			// constructor.
			bool loadSuccess = Load(MyDHO.ID);			//@@id

			// An empty property name with a null value signals that the whole entity changed, not
			// a single field. It is sent only when a row was actually found.
			if (loadSuccess)
				PostPropertySet("", null);

			return loadSuccess;
		}


        /// <summary>Loads the RcEntrySal specified into this Entity and loads all of its children.</summary>
		/// <param name="id">The key of RcEntrySal to load.</param>
		/// <returns>true if it was loaded, else false</returns>
		public bool LoadWithChildren(int id)
		{ 
			// Wraps the int ID in the key type the base loader expects.
			return LoadWithChildren(new KeyInfo<int>(id)); 
		}

		#region Children Handling for IPersistable

        public override void RejectChanges()
        {
            base.RejectChanges();
            // Lines are rolled back only when they were loaded. This runs after the base rollback,
            // and uses the SalAccountLines getter, which does not reload lines already loaded.
            if (MyDHO.HasSalAccountLinesBeenLoaded)
            {
                SalAccountLines.RejectChanges();
            }

        }
        
		/// <summary>Saves the RcEntrySal to the database (overridden from the base class).</summary>
		/// <param name="mergeRule">The merge rule to save with, default is MergeOriginalAndCurrent</param>
		/// <param name="dbOperation">Indicates the active database operation for the save.</param>
		protected override void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation)
		{	
			base.SaveInternal(mergeRule, dbOperation);

			// The header is saved first and the lines second. Lines are saved only if they were
			// loaded, so an untouched lazy list is never read from the database just to be written
			// back.
			if (MyDHO.HasSalAccountLinesBeenLoaded) SalAccountLines.SaveForParent(dbOperation);
		}


        /// <summary>Indicates that Add/Modified/Deleted state of this object have been saved.</summary>
		public override void AcceptChanges()
        {
			// Children accept their changes before the base clears this entity's own state. Lines
			// that were never loaded have no pending state and are skipped.
			PrepareToAcceptChanges();

            if (MyDHO.HasSalAccountLinesBeenLoaded) SalAccountLines.AcceptChanges();

			base.AcceptChanges();
        }
		
		/// <summary>Deletes the RcEntrySal from the database (overridden from the base class).</summary>
		/// <param name="dbOperation">Indicates the active database operation for the save.</param>
		protected override void DeleteInternal(DbOperationContext dbOperation)
		{
			// Children . . . .  
			RcEntrySalLineDLO.Instance.DeleteForParent(MyDHO, dbOperation);

			base.DeleteInternal(dbOperation);
		}


        /// <summary>Marks the object entity as deleted, if it is not new.  New objects cannot be marked for deletion.</summary>
        public override void MarkAsDeleted()
        {
            // Loaded lines are marked deleted before the header so that the whole tree carries the
            // deleted state. Unloaded lines are left alone. DeleteInternal removes them by parent
            // anyway.
            if (MyDHO.HasSalAccountLinesBeenLoaded) SalAccountLines.MarkAsDeleted();
            base.MarkAsDeleted();
        }

		
		public override bool LoadChildren()
		{
		    // Reading SalAccountLines here loads the lines if they are not loaded yet. The loop
		    // stops at the first line whose own children fail to load and reports false. With no
		    // lines it returns true.
		    foreach (RcEntrySalLine item in SalAccountLines)
			    if (!item.LoadChildren())
				    return false;
			return true;
		}

		#endregion


		#region Validation

		/// <summary>Validates the RcEntrySal.</summary>
		/// <param name="problemList">The list of problems to put the validation errors (if any) into.</param>
		/// <returns>Whether the validation succeeded or not.</returns>
		public override bool Validate(ValidationProblemList problemList)
		{
			// The category check avoids building the debug message when entity logging is off.
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Entity))
				Log.Debug(LogCategory.Entity, "Validating entire RcEntrySal");

			// Only loaded lines are validated, so validating never forces a lazy load. Line
			// problems are added to the same list before the header's own checks run.
			if (MyDHO.HasSalAccountLinesBeenLoaded)
                SalAccountLines.Validate(problemList);

			// The result reflects the base validation only. Line problems are reported through
			// problemList, not through the return value.
			return base.Validate(problemList);
		}

		#endregion


		#region Merge Methods

		// CAREFUL.  These methods are used by the Merge methods and they need to stay in synch!
		private void DetachFromWrappers()
		{
			// Dropping the cached wrapper forces SalAccountLines to rebuild around the newly
			// attached DHO. A stale wrapper would keep editing the old DHO's lines. Every child
			// wrapper field added later must be cleared here as well.
			m_salAccountLines = null;
		}

		/// <summary>Attach the entity to the data source.</summary>
		/// <param name="dho">The DHO to attach</param>
		protected override void AttachToDataSource(EntityDHO dho)
		{
			// Wrappers are cleared before the base attaches the new DHO, so nothing can read the
			// old list in between.
			DetachFromWrappers();
			base.AttachToDataSource(dho);
		}

		/// <summary>Detach the entity from the data source.</summary>
		protected override void DetachFromDataSource()
		{
			// Wrappers are cleared before the base detaches, for the same reason as attaching.
			DetachFromWrappers();
			base.DetachFromDataSource();
		}

        protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			// Clearing the ID turns this into a new row. A fresh key is assigned on save instead
			// of overwriting the row it was copied from.
			if (DHO != null)
				MyDHO.ID = 0;		//@@id
            // DHO can be null at this point, so it is checked before reading the loaded flag.
            // Loaded lines are reset as added too, so they are inserted with the new header.
            if (DHO != null && MyDHO.HasSalAccountLinesBeenLoaded)
            {
                SalAccountLines.ResetAsAdded();
            }
		}

		/// <summary>Copies the non-DHO attributes from one object to another (i.e all those not in MyDHO).</summary>
		/// <param name="target">The object to copy this object's data to.</param>
		protected override void CopyNonDHOFieldsInChildrenTo(object target)
		{
			RcEntrySal targetObj = target as RcEntrySal;
			// The as-cast yields null both for a null target and for a target of another type, so
			// both raise this ArgumentException.
			if (targetObj == null)
				throw new ArgumentException("Parameter Target is null", "target");

			base.CopyNonDHOFieldsInChildrenTo(target);

			// Copy all the children's data also
			if (DHO != null && MyDHO.HasSalAccountLinesBeenLoaded)
            {
                // Reading targetObj.SalAccountLines may trigger that target's own lazy load if its
                // list was not yet created.
                for (int i = 0; i < SalAccountLines.Count; ++i)
				    SalAccountLines[i].CopyNonDHOFieldsTo(targetObj.SalAccountLines[i]);
            }
		
		}
	
		/// <summary>Does a merge with the passed object (from disk)</summary>
		/// <param name="fromDisk">The object from disk. It must be the same type as 'this'.</param>
		/// <param name="throwIfMergeRequired">Indicates whether a MergeException should be thrown if the merge requires that attributes change.
		/// This is particularly used to recurse the merge without messing up the tree.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired) 
		{
			// The merge compares field by field against an object of this exact type. Any other
			// type, or null, fails the cast and is reported as a merge exception instead of being
			// merged.
			RcEntrySal fromDiskObj = fromDisk as RcEntrySal;

			if (fromDiskObj == null)
			{
				// This object wasn't of the expected type so worst case there is a bug in the code!
				throw new MergePropertyException("RcEntrySal", "none", this, null);
			}

			//All of the attribute-level merging is centralized in a non-generated method
			bool validOriginal;
			object originalObj;

			// Three-way merge rule, repeated for every field below. The original value is the one
			// loaded before local edits. If it differs from the disk value, the field was changed
			// elsewhere. If this instance also changed it (its current value differs from disk), a
			// MergePropertyException is thrown. Otherwise the disk value is copied in. Example:
			// original 5, current 5, disk 7 gives 7. Original 5, current 6, disk 7 throws.
			// Original 5, current 7, disk 7 sets 7 again with no conflict.
			validOriginal = GetOriginalFieldValue("ID", out originalObj);		//@@id
			// With no recorded original, the current value stands in as the original. The disk
			// value then wins whenever it differs, and the conflict check below cannot fire
			// because validOriginal is false.
			if (!validOriginal)
				originalObj = ID;
			if (!object.Equals(originalObj, fromDiskObj.ID))
			{
				// Only a field that was edited locally to a value different from disk counts as a
				// conflict. If both sides reached the same value, the assignment below goes ahead.
				if (validOriginal && !object.Equals(this.ID, fromDiskObj.ID))
					throw new MergePropertyException("RcEntrySal", "ID", this.ID, fromDiskObj.ID);
				// Assigning through the property, not the DHO, makes the merge go through
				// PrePropertySet/PostPropertySet, so the change is tracked like a user edit.
				ID = fromDiskObj.ID;
			}
			validOriginal = GetOriginalFieldValue("NextDue", out originalObj);
			if (!validOriginal)
				originalObj = NextDue;
			if (!object.Equals(originalObj, fromDiskObj.NextDue))
			{
				if (validOriginal && !object.Equals(this.NextDue, fromDiskObj.NextDue))
					throw new MergePropertyException("RcEntrySal", "NextDue", this.NextDue, fromDiskObj.NextDue);
				NextDue = fromDiskObj.NextDue;
			}
			validOriginal = GetOriginalFieldValue("RcEntryName", out originalObj);
			if (!validOriginal)
				originalObj = RcEntryName;
			if (!object.Equals(originalObj, fromDiskObj.RcEntryName))
			{
				if (validOriginal && !object.Equals(this.RcEntryName, fromDiskObj.RcEntryName))
					throw new MergePropertyException("RcEntrySal", "RcEntryName", this.RcEntryName, fromDiskObj.RcEntryName);
				RcEntryName = fromDiskObj.RcEntryName;
			}
			validOriginal = GetOriginalFieldValue("LastPosted", out originalObj);
			if (!validOriginal)
				originalObj = LastPosted;
			if (!object.Equals(originalObj, fromDiskObj.LastPosted))
			{
				if (validOriginal && !object.Equals(this.LastPosted, fromDiskObj.LastPosted))
					throw new MergePropertyException("RcEntrySal", "LastPosted", this.LastPosted, fromDiskObj.LastPosted);
				LastPosted = fromDiskObj.LastPosted;
			}
			validOriginal = GetOriginalFieldValue("EndOfMonth", out originalObj);
			if (!validOriginal)
				originalObj = EndOfMonth;
			if (!object.Equals(originalObj, fromDiskObj.EndOfMonth))
			{
				if (validOriginal && !object.Equals(this.EndOfMonth, fromDiskObj.EndOfMonth))
					throw new MergePropertyException("RcEntrySal", "EndOfMonth", this.EndOfMonth, fromDiskObj.EndOfMonth);
				EndOfMonth = fromDiskObj.EndOfMonth;
			}
			validOriginal = GetOriginalFieldValue("Frequency", out originalObj);
			if (!validOriginal)
				originalObj = Frequency;
			if (!object.Equals(originalObj, fromDiskObj.Frequency))
			{
				if (validOriginal && !object.Equals(this.Frequency, fromDiskObj.Frequency))
					throw new MergePropertyException("RcEntrySal", "Frequency", this.Frequency, fromDiskObj.Frequency);
				Frequency = fromDiskObj.Frequency;
			}
			validOriginal = GetOriginalFieldValue("CusId", out originalObj);
			if (!validOriginal)
				originalObj = CusId;
			if (!object.Equals(originalObj, fromDiskObj.CusId))
			{
				if (validOriginal && !object.Equals(this.CusId, fromDiskObj.CusId))
					throw new MergePropertyException("RcEntrySal", "CusId", this.CusId, fromDiskObj.CusId);
				CusId = fromDiskObj.CusId;
			}
			validOriginal = GetOriginalFieldValue("Comment", out originalObj);
			if (!validOriginal)
				originalObj = Comment;
			if (!object.Equals(originalObj, fromDiskObj.Comment))
			{
				if (validOriginal && !object.Equals(this.Comment, fromDiskObj.Comment))
					throw new MergePropertyException("RcEntrySal", "Comment", this.Comment, fromDiskObj.Comment);
				Comment = fromDiskObj.Comment;
			}
			validOriginal = GetOriginalFieldValue("Contact", out originalObj);
			if (!validOriginal)
				originalObj = Contact;
			if (!object.Equals(originalObj, fromDiskObj.Contact))
			{
				if (validOriginal && !object.Equals(this.Contact, fromDiskObj.Contact))
					throw new MergePropertyException("RcEntrySal", "Contact", this.Contact, fromDiskObj.Contact);
				Contact = fromDiskObj.Contact;
			}
			validOriginal = GetOriginalFieldValue("Address1", out originalObj);
			if (!validOriginal)
				originalObj = Address1;
			if (!object.Equals(originalObj, fromDiskObj.Address1))
			{
				if (validOriginal && !object.Equals(this.Address1, fromDiskObj.Address1))
					throw new MergePropertyException("RcEntrySal", "Address1", this.Address1, fromDiskObj.Address1);
				Address1 = fromDiskObj.Address1;
			}
			validOriginal = GetOriginalFieldValue("Address2", out originalObj);
			if (!validOriginal)
				originalObj = Address2;
			if (!object.Equals(originalObj, fromDiskObj.Address2))
			{
				if (validOriginal && !object.Equals(this.Address2, fromDiskObj.Address2))
					throw new MergePropertyException("RcEntrySal", "Address2", this.Address2, fromDiskObj.Address2);
				Address2 = fromDiskObj.Address2;
			}
			validOriginal = GetOriginalFieldValue("Address3", out originalObj);
			if (!validOriginal)
				originalObj = Address3;
			if (!object.Equals(originalObj, fromDiskObj.Address3))
			{
				if (validOriginal && !object.Equals(this.Address3, fromDiskObj.Address3))
					throw new MergePropertyException("RcEntrySal", "Address3", this.Address3, fromDiskObj.Address3);
				Address3 = fromDiskObj.Address3;
			}
			validOriginal = GetOriginalFieldValue("Address4", out originalObj);
			if (!validOriginal)
				originalObj = Address4;
			if (!object.Equals(originalObj, fromDiskObj.Address4))
			{
				if (validOriginal && !object.Equals(this.Address4, fromDiskObj.Address4))
					throw new MergePropertyException("RcEntrySal", "Address4", this.Address4, fromDiskObj.Address4);
				Address4 = fromDiskObj.Address4;
			}
			validOriginal = GetOriginalFieldValue("ShipTo1", out originalObj);
			if (!validOriginal)
				originalObj = ShipTo1;
			if (!object.Equals(originalObj, fromDiskObj.ShipTo1))
			{
				if (validOriginal && !object.Equals(this.ShipTo1, fromDiskObj.ShipTo1))
					throw new MergePropertyException("RcEntrySal", "ShipTo1", this.ShipTo1, fromDiskObj.ShipTo1);
				ShipTo1 = fromDiskObj.ShipTo1;
			}
			validOriginal = GetOriginalFieldValue("ShipTo2", out originalObj);
			if (!validOriginal)
				originalObj = ShipTo2;
			if (!object.Equals(originalObj, fromDiskObj.ShipTo2))
			{
				if (validOriginal && !object.Equals(this.ShipTo2, fromDiskObj.ShipTo2))
					throw new MergePropertyException("RcEntrySal", "ShipTo2", this.ShipTo2, fromDiskObj.ShipTo2);
				ShipTo2 = fromDiskObj.ShipTo2;
			}
			validOriginal = GetOriginalFieldValue("ShipTo3", out originalObj);
			if (!validOriginal)
				originalObj = ShipTo3;
			if (!object.Equals(originalObj, fromDiskObj.ShipTo3))
			{
				if (validOriginal && !object.Equals(this.ShipTo3, fromDiskObj.ShipTo3))
					throw new MergePropertyException("RcEntrySal", "ShipTo3", this.ShipTo3, fromDiskObj.ShipTo3);
				ShipTo3 = fromDiskObj.ShipTo3;
			}
			validOriginal = GetOriginalFieldValue("ShipTo4", out originalObj);
			if (!validOriginal)
				originalObj = ShipTo4;
			if (!object.Equals(originalObj, fromDiskObj.ShipTo4))
			{
				if (validOriginal && !object.Equals(this.ShipTo4, fromDiskObj.ShipTo4))
					throw new MergePropertyException("RcEntrySal", "ShipTo4", this.ShipTo4, fromDiskObj.ShipTo4);
				ShipTo4 = fromDiskObj.ShipTo4;
			}
			validOriginal = GetOriginalFieldValue("ShipTo5", out originalObj);
			if (!validOriginal)
				originalObj = ShipTo5;
			if (!object.Equals(originalObj, fromDiskObj.ShipTo5))
			{
				if (validOriginal && !object.Equals(this.ShipTo5, fromDiskObj.ShipTo5))
					throw new MergePropertyException("RcEntrySal", "ShipTo5", this.ShipTo5, fromDiskObj.ShipTo5);
				ShipTo5 = fromDiskObj.ShipTo5;
			}
			validOriginal = GetOriginalFieldValue("ShipTo6", out originalObj);
			if (!validOriginal)
				originalObj = ShipTo6;
			if (!object.Equals(originalObj, fromDiskObj.ShipTo6))
			{
				if (validOriginal && !object.Equals(this.ShipTo6, fromDiskObj.ShipTo6))
					throw new MergePropertyException("RcEntrySal", "ShipTo6", this.ShipTo6, fromDiskObj.ShipTo6);
				ShipTo6 = fromDiskObj.ShipTo6;
			}
			validOriginal = GetOriginalFieldValue("CashSale", out originalObj);
			if (!validOriginal)
				originalObj = CashSale;
			if (!object.Equals(originalObj, fromDiskObj.CashSale))
			{
				if (validOriginal && !object.Equals(this.CashSale, fromDiskObj.CashSale))
					throw new MergePropertyException("RcEntrySal", "CashSale", this.CashSale, fromDiskObj.CashSale);
				CashSale = fromDiskObj.CashSale;
			}
			validOriginal = GetOriginalFieldValue("OneTime", out originalObj);
			if (!validOriginal)
				originalObj = OneTime;
			if (!object.Equals(originalObj, fromDiskObj.OneTime))
			{
				if (validOriginal && !object.Equals(this.OneTime, fromDiskObj.OneTime))
					throw new MergePropertyException("RcEntrySal", "OneTime", this.OneTime, fromDiskObj.OneTime);
				OneTime = fromDiskObj.OneTime;
			}
			validOriginal = GetOriginalFieldValue("Comment1", out originalObj);
			if (!validOriginal)
				originalObj = Comment1;
			if (!object.Equals(originalObj, fromDiskObj.Comment1))
			{
				if (validOriginal && !object.Equals(this.Comment1, fromDiskObj.Comment1))
					throw new MergePropertyException("RcEntrySal", "Comment1", this.Comment1, fromDiskObj.Comment1);
				Comment1 = fromDiskObj.Comment1;
			}
			validOriginal = GetOriginalFieldValue("ShipTo", out originalObj);
			if (!validOriginal)
				originalObj = ShipTo;
			if (!object.Equals(originalObj, fromDiskObj.ShipTo))
			{
				if (validOriginal && !object.Equals(this.ShipTo, fromDiskObj.ShipTo))
					throw new MergePropertyException("RcEntrySal", "ShipTo", this.ShipTo, fromDiskObj.ShipTo);
				ShipTo = fromDiskObj.ShipTo;
			}
			validOriginal = GetOriginalFieldValue("SO", out originalObj);
			if (!validOriginal)
				originalObj = SO;
			if (!object.Equals(originalObj, fromDiskObj.SO))
			{
				if (validOriginal && !object.Equals(this.SO, fromDiskObj.SO))
					throw new MergePropertyException("RcEntrySal", "SO", this.SO, fromDiskObj.SO);
				SO = fromDiskObj.SO;
			}
			validOriginal = GetOriginalFieldValue("Quote", out originalObj);
			if (!validOriginal)
				originalObj = Quote;
			if (!object.Equals(originalObj, fromDiskObj.Quote))
			{
				if (validOriginal && !object.Equals(this.Quote, fromDiskObj.Quote))
					throw new MergePropertyException("RcEntrySal", "Quote", this.Quote, fromDiskObj.Quote);
				Quote = fromDiskObj.Quote;
			}
			validOriginal = GetOriginalFieldValue("PdByCash", out originalObj);
			if (!validOriginal)
				originalObj = PdByCash;
			if (!object.Equals(originalObj, fromDiskObj.PdByCash))
			{
				if (validOriginal && !object.Equals(this.PdByCash, fromDiskObj.PdByCash))
					throw new MergePropertyException("RcEntrySal", "PdByCash", this.PdByCash, fromDiskObj.PdByCash);
				PdByCash = fromDiskObj.PdByCash;
			}
			validOriginal = GetOriginalFieldValue("PdByCC", out originalObj);
			if (!validOriginal)
				originalObj = PdByCC;
			if (!object.Equals(originalObj, fromDiskObj.PdByCC))
			{
				if (validOriginal && !object.Equals(this.PdByCC, fromDiskObj.PdByCC))
					throw new MergePropertyException("RcEntrySal", "PdByCC", this.PdByCC, fromDiskObj.PdByCC);
				PdByCC = fromDiskObj.PdByCC;
			}
			validOriginal = GetOriginalFieldValue("DiscPer", out originalObj);
			if (!validOriginal)
				originalObj = DiscPer;
			if (!object.Equals(originalObj, fromDiskObj.DiscPer))
			{
				if (validOriginal && !object.Equals(this.DiscPer, fromDiskObj.DiscPer))
					throw new MergePropertyException("RcEntrySal", "DiscPer", this.DiscPer, fromDiskObj.DiscPer);
				DiscPer = fromDiskObj.DiscPer;
			}
			validOriginal = GetOriginalFieldValue("DiscDay", out originalObj);
			if (!validOriginal)
				originalObj = DiscDay;
			if (!object.Equals(originalObj, fromDiskObj.DiscDay))
			{
				if (validOriginal && !object.Equals(this.DiscDay, fromDiskObj.DiscDay))
					throw new MergePropertyException("RcEntrySal", "DiscDay", this.DiscDay, fromDiskObj.DiscDay);
				DiscDay = fromDiskObj.DiscDay;
			}
			validOriginal = GetOriginalFieldValue("NetDay", out originalObj);
			if (!validOriginal)
				originalObj = NetDay;
			if (!object.Equals(originalObj, fromDiskObj.NetDay))
			{
				if (validOriginal && !object.Equals(this.NetDay, fromDiskObj.NetDay))
					throw new MergePropertyException("RcEntrySal", "NetDay", this.NetDay, fromDiskObj.NetDay);
				NetDay = fromDiskObj.NetDay;
			}
			validOriginal = GetOriginalFieldValue("DiscAmt", out originalObj);
			if (!validOriginal)
				originalObj = DiscAmt;
			if (!object.Equals(originalObj, fromDiskObj.DiscAmt))
			{
				if (validOriginal && !object.Equals(this.DiscAmt, fromDiskObj.DiscAmt))
					throw new MergePropertyException("RcEntrySal", "DiscAmt", this.DiscAmt, fromDiskObj.DiscAmt);
				DiscAmt = fromDiskObj.DiscAmt;
			}
			validOriginal = GetOriginalFieldValue("Shipper", out originalObj);
			if (!validOriginal)
				originalObj = Shipper;
			if (!object.Equals(originalObj, fromDiskObj.Shipper))
			{
				if (validOriginal && !object.Equals(this.Shipper, fromDiskObj.Shipper))
					throw new MergePropertyException("RcEntrySal", "Shipper", this.Shipper, fromDiskObj.Shipper);
				Shipper = fromDiskObj.Shipper;
			}
			validOriginal = GetOriginalFieldValue("CCName", out originalObj);
			if (!validOriginal)
				originalObj = CCName;
			if (!object.Equals(originalObj, fromDiskObj.CCName))
			{
				if (validOriginal && !object.Equals(this.CCName, fromDiskObj.CCName))
					throw new MergePropertyException("RcEntrySal", "CCName", this.CCName, fromDiskObj.CCName);
				CCName = fromDiskObj.CCName;
			}
			validOriginal = GetOriginalFieldValue("UseFCurr", out originalObj);
			if (!validOriginal)
				originalObj = UseFCurr;
			if (!object.Equals(originalObj, fromDiskObj.UseFCurr))
			{
				if (validOriginal && !object.Equals(this.UseFCurr, fromDiskObj.UseFCurr))
					throw new MergePropertyException("RcEntrySal", "UseFCurr", this.UseFCurr, fromDiskObj.UseFCurr);
				UseFCurr = fromDiskObj.UseFCurr;
			}
			validOriginal = GetOriginalFieldValue("CurrncyId", out originalObj);
			if (!validOriginal)
				originalObj = CurrncyId;
			if (!object.Equals(originalObj, fromDiskObj.CurrncyId))
			{
				if (validOriginal && !object.Equals(this.CurrncyId, fromDiskObj.CurrncyId))
					throw new MergePropertyException("RcEntrySal", "CurrncyId", this.CurrncyId, fromDiskObj.CurrncyId);
				CurrncyId = fromDiskObj.CurrncyId;
			}
			validOriginal = GetOriginalFieldValue("ExchRate", out originalObj);
			if (!validOriginal)
				originalObj = ExchRate;
			if (!object.Equals(originalObj, fromDiskObj.ExchRate))
			{
				if (validOriginal && !object.Equals(this.ExchRate, fromDiskObj.ExchRate))
					throw new MergePropertyException("RcEntrySal", "ExchRate", this.ExchRate, fromDiskObj.ExchRate);
				ExchRate = fromDiskObj.ExchRate;
			}
			validOriginal = GetOriginalFieldValue("BankActId", out originalObj);
			if (!validOriginal)
				originalObj = BankActId;
			if (!object.Equals(originalObj, fromDiskObj.BankActId))
			{
				if (validOriginal && !object.Equals(this.BankActId, fromDiskObj.BankActId))
					throw new MergePropertyException("RcEntrySal", "BankActId", this.BankActId, fromDiskObj.BankActId);
				BankActId = fromDiskObj.BankActId;
			}
			validOriginal = GetOriginalFieldValue("OneTmName", out originalObj);
			if (!validOriginal)
				originalObj = OneTmName;
			if (!object.Equals(originalObj, fromDiskObj.OneTmName))
			{
				if (validOriginal && !object.Equals(this.OneTmName, fromDiskObj.OneTmName))
					throw new MergePropertyException("RcEntrySal", "OneTmName", this.OneTmName, fromDiskObj.OneTmName);
				OneTmName = fromDiskObj.OneTmName;
			}
			validOriginal = GetOriginalFieldValue("BankDptId", out originalObj);
			if (!validOriginal)
				originalObj = BankDptId;
			if (!object.Equals(originalObj, fromDiskObj.BankDptId))
			{
				if (validOriginal && !object.Equals(this.BankDptId, fromDiskObj.BankDptId))
					throw new MergePropertyException("RcEntrySal", "BankDptId", this.BankDptId, fromDiskObj.BankDptId);
				BankDptId = fromDiskObj.BankDptId;
			}
			validOriginal = GetOriginalFieldValue("PaidByWeb", out originalObj);
			if (!validOriginal)
				originalObj = PaidByWeb;
			if (!object.Equals(originalObj, fromDiskObj.PaidByWeb))
			{
				if (validOriginal && !object.Equals(this.PaidByWeb, fromDiskObj.PaidByWeb))
					throw new MergePropertyException("RcEntrySal", "PaidByWeb", this.PaidByWeb, fromDiskObj.PaidByWeb);
				PaidByWeb = fromDiskObj.PaidByWeb;
			}
			validOriginal = GetOriginalFieldValue("SoldBy", out originalObj);
			if (!validOriginal)
				originalObj = SoldBy;
			if (!object.Equals(originalObj, fromDiskObj.SoldBy))
			{
				if (validOriginal && !object.Equals(this.SoldBy, fromDiskObj.SoldBy))
					throw new MergePropertyException("RcEntrySal", "SoldBy", this.SoldBy, fromDiskObj.SoldBy);
				SoldBy = fromDiskObj.SoldBy;
			}
			validOriginal = GetOriginalFieldValue("AlocToAll", out originalObj);
			if (!validOriginal)
				originalObj = AlocToAll;
			if (!object.Equals(originalObj, fromDiskObj.AlocToAll))
			{
				if (validOriginal && !object.Equals(this.AlocToAll, fromDiskObj.AlocToAll))
					throw new MergePropertyException("RcEntrySal", "AlocToAll", this.AlocToAll, fromDiskObj.AlocToAll);
				AlocToAll = fromDiskObj.AlocToAll;
			}
			validOriginal = GetOriginalFieldValue("InvLocId", out originalObj);
			if (!validOriginal)
				originalObj = InvLocId;
			if (!object.Equals(originalObj, fromDiskObj.InvLocId))
			{
				if (validOriginal && !object.Equals(this.InvLocId, fromDiskObj.InvLocId))
					throw new MergePropertyException("RcEntrySal", "InvLocId", this.InvLocId, fromDiskObj.InvLocId);
				InvLocId = fromDiskObj.InvLocId;
			}
			validOriginal = GetOriginalFieldValue("TmplType", out originalObj);
			if (!validOriginal)
				originalObj = TmplType;
			if (!object.Equals(originalObj, fromDiskObj.TmplType))
			{
				if (validOriginal && !object.Equals(this.TmplType, fromDiskObj.TmplType))
					throw new MergePropertyException("RcEntrySal", "TmplType", this.TmplType, fromDiskObj.TmplType);
				TmplType = fromDiskObj.TmplType;
			}
			validOriginal = GetOriginalFieldValue("AddrId", out originalObj);
			if (!validOriginal)
				originalObj = AddrId;
			if (!object.Equals(originalObj, fromDiskObj.AddrId))
			{
				if (validOriginal && !object.Equals(this.AddrId, fromDiskObj.AddrId))
					throw new MergePropertyException("RcEntrySal", "AddrId", this.AddrId, fromDiskObj.AddrId);
				AddrId = fromDiskObj.AddrId;
			}
			validOriginal = GetOriginalFieldValue("LangPref", out originalObj);
			if (!validOriginal)
				originalObj = LangPref;
			if (!object.Equals(originalObj, fromDiskObj.LangPref))
			{
				if (validOriginal && !object.Equals(this.LangPref, fromDiskObj.LangPref))
					throw new MergePropertyException("RcEntrySal", "LangPref", this.LangPref, fromDiskObj.LangPref);
				LangPref = fromDiskObj.LangPref;
			}
			
			// Handle any special merging
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

        /// <summary>Returns a new instance of this object with its current state preserved.</summary>
		/// <returns>The new instance of this object with its current state preserved.</returns>
		protected override Entity NewBasedOnCurrent()
		{
			RcEntrySal retVal = new RcEntrySal();
			// The copy is loaded from the database by this entity's key. It therefore reflects the
			// stored row, not unsaved edits on this instance.
			retVal.LoadByKey(DHO.Key);
			return retVal;
		}
		#endregion

		#region Load Methods
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			Load(keyInfo);
		}
		#endregion

		#endregion

		#region Methods (Static)
		
	    #region Methods (Specialty)


        /// <summary>
        /// Deletes all RcEntrySal objects.
        /// </summary>
        /// <returns>The number of objects deleted.</returns>
        public static int DeleteAll()
        {
			int count = 0;
			try
			{
				// All operations in this region run on the connection manager's global operation,
				// not on a caller-supplied context.
				count = RcEntrySalDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db_exception)
			{
				// Inside a transaction the database error is rethrown so the transaction owner can
				// roll back. Outside one it goes to the shared domain handler, and the default
				// count of 0 is returned.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(db_exception);
			}
            return count;
        }


        /// <summary>
        /// Gets the count of all RcEntrySal objects.
        /// </summary>
        /// <returns>The number of objects in the database.</returns>
        public static long CountAll()
        {
			long count = 0;
			try
			{
				count = RcEntrySalDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db_exception)
			{
				// Same rule as DeleteAll. Outside a transaction a failure is handled centrally and
				// 0 is returned, so 0 can mean either "none" or "handled error".
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(db_exception);
			}
            return count;
        }


        /// <summary>
        /// Determine Given Default Filter If Any Returns A Non Zero Count
        /// </summary>
        /// <returns>Boolean</returns>
        public static bool DoesAnyExist()
        {
			bool exists = false;
			try
			{
				exists = RcEntrySalDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db_exception)
			{
				// Outside a transaction a database failure is handled centrally and false is
				// returned, which looks the same as "none exist".
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(db_exception);
			}
			return exists;
        }

        /// <summary>
        /// Delete: 
        ///    delete one or one from the dho based on the input parameter(s).
        /// </summary>
		/// <param name="id">The key of RcEntrySal to delete.</param>
		public static void Delete(int id)
		{
			try
			{
				// The key array holds a single key, so only the row with this ID is targeted.
				RcEntrySalDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<int>(id)}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db_exception)
			{
				// Inside a transaction the error propagates. Outside one it is handled centrally
				// and the method returns normally, even though the key may not have been deleted.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(db_exception);
			}
		}

		/// <summary>
        /// Load: 
        ///    Load one or one from the dho based on the input parameter(s).
        /// </summary>
		/// <param name="id">The key of RcEntrySal to load.</param>
		/// <returns>true if it was loaded, else false</returns>
		public bool Load(int id)
		{
			// TryLoad reports a missing row as false instead of failing. The change notification
			// is raised only on success.
			bool loadSuccess = TryLoad(new KeyInfo<int>(id));

			if (loadSuccess)
				PostPropertySet("", null);

			return loadSuccess;
		}
	
		/// <summary>
        /// Load: 
        ///    Load one or one from the dho based on the input parameter(s).
        /// </summary>
		/// <param name="id">The key of RcEntrySal to load.</param>
		public void LoadExists(int id)
		{
			// Unlike Load(int), the result of the load is not checked here. The caller is expected
			// to know the row exists, and the change notification is raised regardless.
			Load(new KeyInfo<int>(id));
			PostPropertySet("", null);
		}
		/// <summary>
        /// Does Exist: 
        ///    Does Exist one or one from the dho based on the input parameter(s).
        /// </summary>
		/// <param name="id">The key of RcEntrySal to check for existence.</param>
		/// <returns></returns>
		public static bool DoesExist(int id)
		{
			bool exists = false;
			try
			{
				exists = DoesEntityExist(new KeyInfo<int>(id), RcEntrySalDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db_exception)
			{
				// Outside a transaction a failed lookup is handled centrally and reported as
				// false, the same as a missing row.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(db_exception);
			}
			return exists;
		}
		

        /// <summary>
        /// Delete: 
        ///    delete all or one from the data source based on the input filter.
        /// </summary>
		/// <param name="filter">The entity filter</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				RcEntrySalDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db_exception)
			{
				// Same transaction rule as the other static operations. Outside a transaction a
				// failed filtered delete returns normally.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(db_exception);
			}
		}
     
	    #endregion
	
		#endregion

		#region Events (Static)

		// These are used to notify things outside of the business tier that certain events involving this objject have happened
		/// <summary>Occurs when a RcEntrySal has been saved anywhere in the system.</summary>
		public static event SavedEventHandler RcEntrySalSaved									
		{
			// Subscriptions are keyed by type, so handlers fire for a save of any RcEntrySal
			// instance, not for one object only.
			add { AddStaticSavedEventHandler(value, typeof(RcEntrySal)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(RcEntrySal)); }
		}
		/// <summary>Occurs when a RcEntrySal has been deleted anywhere in the system.</summary>
		public static event DeletedEventHandler RcEntrySalDeleted									
		{
			add { AddStaticDeletedEventHandler(value, typeof(RcEntrySal)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(RcEntrySal)); }
		}

		#endregion
	}
}
