using System;
using System.Data.SqlTypes;
using System.Security.Permissions;
using System.Data;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This is part of the CustomizeJournal class.
	/// </summary>
	public partial class CustomizeJournal : CompanySetting
	{
		#region Instance Fields
		/// <summary>
		/// Contains the maximum length for the DefJrTab property.
		/// </summary>
		public const int LENGTH_DEF_JR_TAB = 32;
		#endregion

		#region Static Props
		/// <summary>
		/// Holds the shared settings object; null until first read, and again after PurgeSetting or
		/// after a failed load.
		/// </summary>
		private static CustomizeJournal m_instance;
		public static CustomizeJournal Instance
		{
			get
			{
				if (m_instance == null)
				{
					// The shared instance always uses CompId 1, so there is one settings record
					// per company database.
					m_instance = new CustomizeJournal(1);
					try
					{
						// Loading comes before registration, so the settings manager never holds
						// an instance whose load failed.
						m_instance.LoadSetting();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch 
					{
						// Clearing the field before rethrowing means the next read of Instance
						// tries the load again instead of returning a half-loaded object.
						m_instance = null;
						throw;
					}
				}
				return m_instance;
			}
		}

		/// <summary>
		/// This method removes the setting from CompanySettings object immediately without waiting for commit/rollback.
		/// </summary>
		public override void PurgeSetting()
		{
			// Unregistering comes before clearing, because UnRegisterSetting is passed the current
			// m_instance; with the fields swapped it would receive null.
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			// The next read of Instance will load a fresh copy from the database.
			m_instance = null;
		}

		/// <summary>
		/// Sets the static instance for the CustomizeJournal class. This will clone the input instance and set it as the singleton instance.
		/// </summary>
		/// <param name="ICompanySetting">The instance to which to set the static instance.</param>
		public override void SetInstance(ICompanySetting ICompanySetting)
		{
			// A clone is stored rather than the argument itself, so later edits to the passed
			// object do not change the shared instance. A null or non-CustomizeJournal argument
			// throws here.
			m_instance = (CustomizeJournal)((CustomizeJournal)ICompanySetting).Clone();
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of CustomizeJournal class in New state. 
		/// </summary>
		public CustomizeJournal()
		{
			// With ServerWins, concurrent edits to the same record keep the database values by
			// default.
			this.MergeRule = TableMergeRule.ServerWins;
		}

		/// <summary>
		/// Creates a new instance of CustomizeJournal in the New state with a parent.
		/// </summary>
		public CustomizeJournal(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.ServerWins;
		}

		/// <summary>
		/// Create a new instance of CustomizeJournal given a 
		/// CustomizeJournalDHO and a parent. 
		/// </summary>
		/// <param name="parent">
		/// The ITracksChanges object that is the entity that contains this entity.
		/// </param>
		/// <param name="parentPropertyName">
		/// The name of the property on the parent for which this object was created.
		/// </param>
		/// <param name="dho">
		/// This is a CustomizeJournalDHO given to the newly 
		/// created CustomizeJournal object. 
		/// </param>
		public CustomizeJournal(ITracksChanges parent, string parentPropertyName, CustomizeJournalDHO dho)
			: base(parent, parentPropertyName)
		{
			// The DHO is set before MergeRule, so the rule is applied to the entity that already
			// holds the given data.
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.ServerWins;
		}		
		
		/// <summary>
		/// Create a new instance of CustomizeJournal with the given CompId.
		/// </summary>
		/// <param name="compId">
		/// Value for the CompId property in CustomizeJournalDHO.
		/// </param>
		public CustomizeJournal(int compId)
		{
			// Only the key is set here; the other fields keep their DHO defaults until a load.
			this.MyDHO.CompId = compId;
			this.MergeRule = TableMergeRule.ServerWins;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Narrows the base DHO to this entity's type. The cast throws if the base holds a
		/// different DHO type.
		/// </summary>
		protected new CustomizeJournalDHO MyDHO
		{
			[DebuggerStepThrough]
			get	{ return (CustomizeJournalDHO)base.DHO; }
		}

		/// <summary>
		/// Gets the current key for the entity.  The current key
		/// is the primary key as it currently exists in the DataSet. 
		/// </summary>
		public KeyInfo<int> Key
		{
			[DebuggerStepThrough]
			get	{ return (KeyInfo<int>)MyDHO.Key; }
		}
		
		/// <summary>
		/// All database access for this entity goes through the single CustomizeJournalDLO
		/// instance.
		/// </summary>
		protected override EntityDLO DLO
		{
			get	{ return CustomizeJournalDLO.Instance; }
		}			

		/// <summary>
		/// Get/set the value of the @comp_id column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual int CompId
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.CompId; 
			}
			// Changing the key on a loaded entity points it at a different row; Merge also uses
			// this setter to copy the key from disk.
			set
			{
				// No change.. ignore request.
				if(this.CompId == value)
					return;

				// PrePropertySet gets the old and new values before the DHO is changed, so
				// listeners can see both.
				PrePropertySet("CompId",this.CompId, value);
				try
				{
					MyDHO.CompId = value;
				}
				finally
				{
					// PostPropertySet runs in finally, so each PrePropertySet is matched by a
					// PostPropertySet even when the assignment throws.
					PostPropertySet("CompId", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hd_alloc_m column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HideGenAlloc
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HideGenAlloc; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HideGenAlloc == value)
					return;

				PrePropertySet("HideGenAlloc",this.HideGenAlloc, value);
				try
				{
					MyDHO.HideGenAlloc = value;
				}
				finally
				{
					PostPropertySet("HideGenAlloc", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hb_rch_inv column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HBRDepNo
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HBRDepNo; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HBRDepNo == value)
					return;

				PrePropertySet("HBRDepNo",this.HBRDepNo, value);
				try
				{
					MyDHO.HBRDepNo = value;
				}
				finally
				{
					PostPropertySet("HBRDepNo", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hb_rch_comm column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HBRComm
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HBRComm; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HBRComm == value)
					return;

				PrePropertySet("HBRComm",this.HBRComm, value);
				try
				{
					MyDHO.HBRComm = value;
				}
				finally
				{
					PostPropertySet("HBRComm", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hp_dis_av column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HPayDisAv
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HPayDisAv; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HPayDisAv == value)
					return;

				PrePropertySet("HPayDisAv",this.HPayDisAv, value);
				try
				{
					MyDHO.HPayDisAv = value;
				}
				finally
				{
					PostPropertySet("HPayDisAv", value);
				}
			}
		}
		
		/// <summary>
		/// Get/set the value of the @hp_dis_tk column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HPayDisTk
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HPayDisTk; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HPayDisTk == value)
					return;

				PrePropertySet("HPayDisTk",this.HPayDisTk, value);
				try
				{
					MyDHO.HPayDisTk = value;
				}
				finally
				{
					PostPropertySet("HPayDisTk", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hp_memo column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HPayMDesc
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HPayMDesc; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HPayMDesc == value)
					return;

				PrePropertySet("HPayMDesc",this.HPayMDesc, value);
				try
				{
					MyDHO.HPayMDesc = value;
				}
				finally
				{
					PostPropertySet("HPayMDesc", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hp_m_taxa column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HPayMTaxA
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HPayMTaxA; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HPayMTaxA == value)
					return;

				PrePropertySet("HPayMTaxA",this.HPayMTaxA, value);
				try
				{
					MyDHO.HPayMTaxA = value;
				}
				finally
				{
					PostPropertySet("HPayMTaxA", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hp_m_taxc column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HPayMTaxC
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HPayMTaxC; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HPayMTaxC == value)
					return;

				PrePropertySet("HPayMTaxC",this.HPayMTaxC, value);
				try
				{
					MyDHO.HPayMTaxC = value;
				}
				finally
				{
					PostPropertySet("HPayMTaxC", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hp_m_allo column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HPayMAllo
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HPayMAllo; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HPayMAllo == value)
					return;

				PrePropertySet("HPayMAllo",this.HPayMAllo, value);
				try
				{
					MyDHO.HPayMAllo = value;
				}
				finally
				{
					PostPropertySet("HPayMAllo", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hr_dis_av column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HRctDisAv
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HRctDisAv; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HRctDisAv == value)
					return;

				PrePropertySet("HRctDisAv",this.HRctDisAv, value);
				try
				{
					MyDHO.HRctDisAv = value;
				}
				finally
				{
					PostPropertySet("HRctDisAv", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hr_dis_tk column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HRctDisTk
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HRctDisTk; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HRctDisTk == value)
					return;

				PrePropertySet("HRctDisTk",this.HRctDisTk, value);
				try
				{
					MyDHO.HRctDisTk = value;
				}
				finally
				{
					PostPropertySet("HRctDisTk", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hm_print column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HMenPrint
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HMenPrint; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HMenPrint == value)
					return;

				PrePropertySet("HMenPrint",this.HMenPrint, value);
				try
				{
					MyDHO.HMenPrint = value;
				}
				finally
				{
					PostPropertySet("HMenPrint", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hm_alloc column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HMenAlloc
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HMenAlloc; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HMenAlloc == value)
					return;

				PrePropertySet("HMenAlloc",this.HMenAlloc, value);
				try
				{
					MyDHO.HMenAlloc = value;
				}
				finally
				{
					PostPropertySet("HMenAlloc", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hm_tips column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HMenTips
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HMenTips; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HMenTips == value)
					return;

				PrePropertySet("HMenTips",this.HMenTips, value);
				try
				{
					MyDHO.HMenTips = value;
				}
				finally
				{
					PostPropertySet("HMenTips", value);
				}
			}
		}
		
		/// <summary>
		/// Get/set the value of the @hm_ben column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HMenBen
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HMenBen; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HMenBen == value)
					return;

				PrePropertySet("HMenBen",this.HMenBen, value);
				try
				{
					MyDHO.HMenBen = value;
				}
				finally
				{
					PostPropertySet("HMenBen", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ha_unit column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HAdjUnit
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HAdjUnit; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HAdjUnit == value)
					return;

				PrePropertySet("HAdjUnit",this.HAdjUnit, value);
				try
				{
					MyDHO.HAdjUnit = value;
				}
				finally
				{
					PostPropertySet("HAdjUnit", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ha_desc column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HAdjDesc
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HAdjDesc; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HAdjDesc == value)
					return;

				PrePropertySet("HAdjDesc",this.HAdjDesc, value);
				try
				{
					MyDHO.HAdjDesc = value;
				}
				finally
				{
					PostPropertySet("HAdjDesc", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ha_cost column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HAdjCost
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HAdjCost; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HAdjCost == value)
					return;

				PrePropertySet("HAdjCost",this.HAdjCost, value);
				try
				{
					MyDHO.HAdjCost = value;
				}
				finally
				{
					PostPropertySet("HAdjCost", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ha_acct column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HAdjAcct
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HAdjAcct; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HAdjAcct == value)
					return;

				PrePropertySet("HAdjAcct",this.HAdjAcct, value);
				try
				{
					MyDHO.HAdjAcct = value;
				}
				finally
				{
					PostPropertySet("HAdjAcct", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ha_alloc column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HAdjAlloc
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HAdjAlloc; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HAdjAlloc == value)
					return;

				PrePropertySet("HAdjAlloc",this.HAdjAlloc, value);
				try
				{
					MyDHO.HAdjAlloc = value;
				}
				finally
				{
					PostPropertySet("HAdjAlloc", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ha_unit column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HAssUnit
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HAssUnit; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HAssUnit == value)
					return;

				PrePropertySet("HAssUnit",this.HAssUnit, value);
				try
				{
					MyDHO.HAssUnit = value;
				}
				finally
				{
					PostPropertySet("HAssUnit", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ha_desc column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HAssDesc
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HAssDesc; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HAssDesc == value)
					return;

				PrePropertySet("HAssDesc",this.HAssDesc, value);
				try
				{
					MyDHO.HAssDesc = value;
				}
				finally
				{
					PostPropertySet("HAssDesc", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ha_cost column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HAssCost
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HAssCost; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HAssCost == value)
					return;

				PrePropertySet("HAssCost",this.HAssCost, value);
				try
				{
					MyDHO.HAssCost = value;
				}
				finally
				{
					PostPropertySet("HAssCost", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hg_comm column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HGenComm
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HGenComm; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HGenComm == value)
					return;

				PrePropertySet("HGenComm",this.HGenComm, value);
				try
				{
					MyDHO.HGenComm = value;
				}
				finally
				{
					PostPropertySet("HGenComm", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ht_desc column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HTimeDesc
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HTimeDesc; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HTimeDesc == value)
					return;

				PrePropertySet("HTimeDesc",this.HTimeDesc, value);
				try
				{
					MyDHO.HTimeDesc = value;
				}
				finally
				{
					PostPropertySet("HTimeDesc", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @ht_amt column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HTimeAmt
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HTimeAmt; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HTimeAmt == value)
					return;

				PrePropertySet("HTimeAmt",this.HTimeAmt, value);
				try
				{
					MyDHO.HTimeAmt = value;
				}
				finally
				{
					PostPropertySet("HTimeAmt", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hp_time column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HPayTime
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HPayTime; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HPayTime == value)
					return;

				PrePropertySet("HPayTime",this.HPayTime, value);
				try
				{
					MyDHO.HPayTime = value;
				}
				finally
				{
					PostPropertySet("HPayTime", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hp_rate column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HPayRate
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HPayRate; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HPayRate == value)
					return;

				PrePropertySet("HPayRate",this.HPayRate, value);
				try
				{
					MyDHO.HPayRate = value;
				}
				finally
				{
					PostPropertySet("HPayRate", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hp_stat column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HPayStat
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HPayStat; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HPayStat == value)
					return;

				PrePropertySet("HPayStat",this.HPayStat, value);
				try
				{
					MyDHO.HPayStat = value;
				}
				finally
				{
					PostPropertySet("HPayStat", value);
				}
			}
		}
		
		/// <summary>
		/// Get/set the value of the @h_ts_alloc column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HTSAlloc
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HTSAlloc; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HTSAlloc == value)
					return;

				PrePropertySet("HTSAlloc",this.HTSAlloc, value);
				try
				{
					MyDHO.HTSAlloc = value;
				}
				finally
				{
					PostPropertySet("HTSAlloc", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hi_unit column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HTrfUnit
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HTrfUnit; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HTrfUnit == value)
					return;

				PrePropertySet("HTrfUnit",this.HTrfUnit, value);
				try
				{
					MyDHO.HTrfUnit = value;
				}
				finally
				{
					PostPropertySet("HTrfUnit", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hi_desc column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HTrfDesc
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HTrfDesc; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HTrfDesc == value)
					return;

				PrePropertySet("HTrfDesc",this.HTrfDesc, value);
				try
				{
					MyDHO.HTrfDesc = value;
				}
				finally
				{
					PostPropertySet("HTrfDesc", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @hi_cost column of the customize_journal table in the current Data Set.
		/// </summary>
		public virtual bool HTrfCost
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.HTrfCost; 
			}
			set
			{
				// No change.. ignore request.
				if(this.HTrfCost == value)
					return;

				PrePropertySet("HTrfCost",this.HTrfCost, value);
				try
				{
					MyDHO.HTrfCost = value;
				}
				finally
				{
					PostPropertySet("HTrfCost", value);
				}
			}
		}

		/// <summary>
		/// Get/set the value of the @default_jr_tab column of the customize_journal table in the current Data Set.
		/// </summary>
		[ValidateStringLength(MaxLength = CustomizeJournal.LENGTH_DEF_JR_TAB)]
		public virtual string DefJrTab
		{
			[DebuggerStepThrough]
			get	
			{ 
				return MyDHO.DefJrTab; 
			}
			set
			{
				// No change.. ignore request.
				if(this.DefJrTab == value)
					return;

				PrePropertySet("DefJrTab",this.DefJrTab, value);
				try
				{
					MyDHO.DefJrTab = value;
				}
				finally
				{
					PostPropertySet("DefJrTab", value);
				}
			}
		}

        /// <summary>
        /// Get/set the value of the @hp_dueamount column of the customize_journal table in the current Data Set.
        /// </summary>
        public virtual bool HPayDueDt
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.HPayDueDt;
            }
            set
            {
                // No change.. ignore request.
                if (this.HPayDueDt == value)
                    return;

                PrePropertySet("HPayDueDt", this.HPayDueDt, value);
                try
                {
                    MyDHO.HPayDueDt = value;
                }
                finally
                {
                    PostPropertySet("HPayDueDt", value);
                }
            }
        }

        /// <summary>
        /// Get/set the value of the @hr_invdate column of the customize_journal table in the current Data Set.
        /// </summary>
        public virtual bool HRctInvDt
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.HRctInvDt;
            }
            set
            {
                // No change.. ignore request.
                if (this.HRctInvDt == value)
                    return;

                PrePropertySet("HRctInvDt", this.HRctInvDt, value);
                try
                {
                    MyDHO.HRctInvDt = value;
                }
                finally
                {
                    PostPropertySet("HRctInvDt", value);
                }
            }
        }
		#endregion

		#region Methods

		/// <summary>
		/// Returns the next PID that this entity would have if it were requested at the time
		/// of the call. Putting a LockNextPID before this call will lock the value so adding a 
		/// new record will not use this same value.
		/// Returns 0 if new PID fail to requested.
		/// </summary>
		public override int LockNextPID()
		{
			// Returns 0 if no PID could be obtained, so callers must treat 0 as a failure, not as
			// a key.
			return CustomizeJournalDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Gets the next value of the PID for this entity. This is like getting the nextval
		/// of a sequence. If the nextval has been called on a PID counter and no value has
		/// been retrieved the new pid value could be lost.
		/// Returns 0 if new PID fail to requested.
		/// </summary>
		public override int GetNextPID()
		{
			// Each call moves the counter forward. A value that is fetched and then not used is
			// lost, not handed out again.
			return CustomizeJournalDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// A singleton statefull DLO maintain explicit global state for the DLO.
		/// For instance, the last position in which a read was done for the DLO. 
		/// Returns true if a state change has occurred. E.g. a Next was called or a 
		/// CustomizeJournalDHO key field was changed.
		/// </summary>
		public override bool IsStatusChanged()
		{
			return CustomizeJournalDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Factory method so this entities can create a instance of iself for the purpose of cloning.
		/// </summary>
		/// <returns>A sibling of this entity.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new CustomizeJournal();
		}

		/// <summary>
		/// Create a new instance of CustomizeJournalDHO.
		/// </summary>
		/// <returns>The newly created CustomizeJournalDHO.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new CustomizeJournalDHO();
		}

		/// <summary>
		/// Loads an existing CustomizeJournal with the current PID. 
		/// </summary>
		/// <returns>True if the load operation is successful.</returns>
		public override bool Load()
		{
			// Reloads using the CompId already held in the DHO; an entity made with the
			// no-argument constructor uses whatever default key the DHO has.
			bool exists = Load(MyDHO.CompId);
			// Change notification is raised only when a row was found. After a failed load the
			// entity is left as it was and nothing is notified.
			if (exists)
				PostPropertySet("");

			return exists;
		}

		/// <summary>
		/// Load the entity and all of ithe children including any tabs.
		/// </summary>
		public bool LoadWithChildren(int compId)
		{
			return base.LoadWithChildren(new KeyInfo<int>(compId));
		}

		/// <summary>
		/// This will roll all data in the object back to the time of the last explicit load or the BeginEdit if in edit mode.
		/// </summary>
		public override void RejectChanges()
		{
			// Goes back to the last explicit load, or to BeginEdit when in edit mode.
			base.RejectChanges();
		}

		/// <summary>
		/// Reset the entity with a state of new and remove any primary keys set.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// The base reset comes first. CompId is cleared afterwards, so saving this entity
			// inserts a new row instead of overwriting the old key.
			base.ResetAsAddedInternal();
			MyDHO.CompId = 0;
		}

		#region Merge

		/// <summary>
        /// Merge after a concurrency exception has occurred. Attempts to merge everything except the primary key. 
        /// </summary>
        /// <param name="fromDisk">The data as it currently exists in the database.</param>
        /// <param name="throwIfMergeRequired">True if a throw should occur between incompatible property values.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
			// A null argument, or an object of another type, fails this cast and causes the
			// MergePropertyException below.
			CustomizeJournal customizeJournalFromDisk = fromDisk as Sage.Simply.Domain.Entities.CustomizeJournal;
			if (customizeJournalFromDisk == null)
				throw new MergePropertyException("CustomizeJournal","none",this, null);

			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			object originalValue;
			bool originalExists;
			// This is a three-way merge for each field: the value when loaded (original), the
			// value now in memory, and the value on disk.
			originalExists = base.GetOriginalFieldValue("CompId", out originalValue);
			// With no original value the in-memory value is used as the baseline. This means the
			// disk value is taken whenever it differs, and no conflict is raised.
			if (!originalExists)
				originalValue = this.CompId;
			// A field is touched only when the disk value changed since load. Otherwise the local
			// value is kept, even if it was edited.
			if (!object.Equals(originalValue, customizeJournalFromDisk.CompId))
			{
				// A conflict is raised only when both sides changed the field to different values.
				// Example: original false, disk true, local true: both agree, so there is no
				// throw. With local false it is unchanged, so it takes true. Local edits that
				// match the disk value are accepted.
				if (originalExists && !object.Equals(this.CompId, originalValue) && !object.Equals(this.CompId, customizeJournalFromDisk.CompId))
					throw new MergePropertyException("CustomizeJournal","CompId", this.CompId, customizeJournalFromDisk.CompId);
				// This goes through the property setter, so taking the disk value is recorded as a
				// change like any user edit.
				this.CompId = customizeJournalFromDisk.CompId;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HideGenAlloc", out originalValue);
			if (!originalExists)
				originalValue = this.HideGenAlloc;
			// The same three-way rule applies to this and every later field. Only the compared
			// property differs.
			if (!object.Equals(originalValue, customizeJournalFromDisk.HideGenAlloc))
			{
				if (originalExists && !object.Equals(this.HideGenAlloc, originalValue) && !object.Equals(this.HideGenAlloc, customizeJournalFromDisk.HideGenAlloc))
					throw new MergePropertyException("CustomizeJournal","HideGenAlloc", this.HideGenAlloc, customizeJournalFromDisk.HideGenAlloc);
				this.HideGenAlloc = customizeJournalFromDisk.HideGenAlloc;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HBRDepNo", out originalValue);
			if (!originalExists)
				originalValue = this.HBRDepNo;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HBRDepNo))
			{
				if (originalExists && !object.Equals(this.HBRDepNo, originalValue) && !object.Equals(this.HBRDepNo, customizeJournalFromDisk.HBRDepNo))
					throw new MergePropertyException("CustomizeJournal","HBRDepNo", this.HBRDepNo, customizeJournalFromDisk.HBRDepNo);
				this.HBRDepNo = customizeJournalFromDisk.HBRDepNo;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HBRComm", out originalValue);
			if (!originalExists)
				originalValue = this.HBRComm;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HBRComm))
			{
				if (originalExists && !object.Equals(this.HBRComm, originalValue) && !object.Equals(this.HBRComm, customizeJournalFromDisk.HBRComm))
					throw new MergePropertyException("CustomizeJournal","HBRComm", this.HBRComm, customizeJournalFromDisk.HBRComm);
				this.HBRComm = customizeJournalFromDisk.HBRComm;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HPayDisAv", out originalValue);
			if (!originalExists)
				originalValue = this.HPayDisAv;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HPayDisAv))
			{
				if (originalExists && !object.Equals(this.HPayDisAv, originalValue) && !object.Equals(this.HPayDisAv, customizeJournalFromDisk.HPayDisAv))
					throw new MergePropertyException("CustomizeJournal","HPayDisAv", this.HPayDisAv, customizeJournalFromDisk.HPayDisAv);
				this.HPayDisAv = customizeJournalFromDisk.HPayDisAv;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HPayDisTk", out originalValue);
			if (!originalExists)
				originalValue = this.HPayDisTk;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HPayDisTk))
			{
				if (originalExists && !object.Equals(this.HPayDisTk, originalValue) && !object.Equals(this.HPayDisTk, customizeJournalFromDisk.HPayDisTk))
					throw new MergePropertyException("CustomizeJournal","HPayDisTk", this.HPayDisTk, customizeJournalFromDisk.HPayDisTk);
				this.HPayDisTk = customizeJournalFromDisk.HPayDisTk;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HPayMDesc", out originalValue);
			if (!originalExists)
				originalValue = this.HPayMDesc;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HPayMDesc))
			{
				if (originalExists && !object.Equals(this.HPayMDesc, originalValue) && !object.Equals(this.HPayMDesc, customizeJournalFromDisk.HPayMDesc))
					throw new MergePropertyException("CustomizeJournal","HPayMDesc", this.HPayMDesc, customizeJournalFromDisk.HPayMDesc);
				this.HPayMDesc = customizeJournalFromDisk.HPayMDesc;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HPayMTaxA", out originalValue);
			if (!originalExists)
				originalValue = this.HPayMTaxA;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HPayMTaxA))
			{
				if (originalExists && !object.Equals(this.HPayMTaxA, originalValue) && !object.Equals(this.HPayMTaxA, customizeJournalFromDisk.HPayMTaxA))
					throw new MergePropertyException("CustomizeJournal","HPayMTaxA", this.HPayMTaxA, customizeJournalFromDisk.HPayMTaxA);
				this.HPayMTaxA = customizeJournalFromDisk.HPayMTaxA;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HPayMTaxC", out originalValue);
			if (!originalExists)
				originalValue = this.HPayMTaxC;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HPayMTaxC))
			{
				if (originalExists && !object.Equals(this.HPayMTaxC, originalValue) && !object.Equals(this.HPayMTaxC, customizeJournalFromDisk.HPayMTaxC))
					throw new MergePropertyException("CustomizeJournal","HPayMTaxC", this.HPayMTaxC, customizeJournalFromDisk.HPayMTaxC);
				this.HPayMTaxC = customizeJournalFromDisk.HPayMTaxC;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HPayMAllo", out originalValue);
			if (!originalExists)
				originalValue = this.HPayMAllo;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HPayMAllo))
			{
				if (originalExists && !object.Equals(this.HPayMAllo, originalValue) && !object.Equals(this.HPayMAllo, customizeJournalFromDisk.HPayMAllo))
					throw new MergePropertyException("CustomizeJournal","HPayMAllo", this.HPayMAllo, customizeJournalFromDisk.HPayMAllo);
				this.HPayMAllo = customizeJournalFromDisk.HPayMAllo;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HRctDisAv", out originalValue);
			if (!originalExists)
				originalValue = this.HRctDisAv;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HRctDisAv))
			{
				if (originalExists && !object.Equals(this.HRctDisAv, originalValue) && !object.Equals(this.HRctDisAv, customizeJournalFromDisk.HRctDisAv))
					throw new MergePropertyException("CustomizeJournal","HRctDisAv", this.HRctDisAv, customizeJournalFromDisk.HRctDisAv);
				this.HRctDisAv = customizeJournalFromDisk.HRctDisAv;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HRctDisTk", out originalValue);
			if (!originalExists)
				originalValue = this.HRctDisTk;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HRctDisTk))
			{
				if (originalExists && !object.Equals(this.HRctDisTk, originalValue) && !object.Equals(this.HRctDisTk, customizeJournalFromDisk.HRctDisTk))
					throw new MergePropertyException("CustomizeJournal","HRctDisTk", this.HRctDisTk, customizeJournalFromDisk.HRctDisTk);
				this.HRctDisTk = customizeJournalFromDisk.HRctDisTk;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HMenPrint", out originalValue);
			if (!originalExists)
				originalValue = this.HMenPrint;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HMenPrint))
			{
				if (originalExists && !object.Equals(this.HMenPrint, originalValue) && !object.Equals(this.HMenPrint, customizeJournalFromDisk.HMenPrint))
					throw new MergePropertyException("CustomizeJournal","HMenPrint", this.HMenPrint, customizeJournalFromDisk.HMenPrint);
				this.HMenPrint = customizeJournalFromDisk.HMenPrint;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HMenAlloc", out originalValue);
			if (!originalExists)
				originalValue = this.HMenAlloc;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HMenAlloc))
			{
				if (originalExists && !object.Equals(this.HMenAlloc, originalValue) && !object.Equals(this.HMenAlloc, customizeJournalFromDisk.HMenAlloc))
					throw new MergePropertyException("CustomizeJournal","HMenAlloc", this.HMenAlloc, customizeJournalFromDisk.HMenAlloc);
				this.HMenAlloc = customizeJournalFromDisk.HMenAlloc;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HMenTips", out originalValue);
			if (!originalExists)
				originalValue = this.HMenTips;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HMenTips))
			{
				if (originalExists && !object.Equals(this.HMenTips, originalValue) && !object.Equals(this.HMenTips, customizeJournalFromDisk.HMenTips))
					throw new MergePropertyException("CustomizeJournal","HMenTips", this.HMenTips, customizeJournalFromDisk.HMenTips);
				this.HMenTips = customizeJournalFromDisk.HMenTips;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HMenBen", out originalValue);
			if (!originalExists)
				originalValue = this.HMenBen;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HMenBen))
			{
				if (originalExists && !object.Equals(this.HMenBen, originalValue) && !object.Equals(this.HMenBen, customizeJournalFromDisk.HMenBen))
					throw new MergePropertyException("CustomizeJournal","HMenBen", this.HMenBen, customizeJournalFromDisk.HMenBen);
				this.HMenBen = customizeJournalFromDisk.HMenBen;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HAdjUnit", out originalValue);
			if (!originalExists)
				originalValue = this.HAdjUnit;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HAdjUnit))
			{
				if (originalExists && !object.Equals(this.HAdjUnit, originalValue) && !object.Equals(this.HAdjUnit, customizeJournalFromDisk.HAdjUnit))
					throw new MergePropertyException("CustomizeJournal","HAdjUnit", this.HAdjUnit, customizeJournalFromDisk.HAdjUnit);
				this.HAdjUnit = customizeJournalFromDisk.HAdjUnit;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HAdjDesc", out originalValue);
			if (!originalExists)
				originalValue = this.HAdjDesc;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HAdjDesc))
			{
				if (originalExists && !object.Equals(this.HAdjDesc, originalValue) && !object.Equals(this.HAdjDesc, customizeJournalFromDisk.HAdjDesc))
					throw new MergePropertyException("CustomizeJournal","HAdjDesc", this.HAdjDesc, customizeJournalFromDisk.HAdjDesc);
				this.HAdjDesc = customizeJournalFromDisk.HAdjDesc;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HAdjCost", out originalValue);
			if (!originalExists)
				originalValue = this.HAdjCost;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HAdjCost))
			{
				if (originalExists && !object.Equals(this.HAdjCost, originalValue) && !object.Equals(this.HAdjCost, customizeJournalFromDisk.HAdjCost))
					throw new MergePropertyException("CustomizeJournal","HAdjCost", this.HAdjCost, customizeJournalFromDisk.HAdjCost);
				this.HAdjCost = customizeJournalFromDisk.HAdjCost;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HAdjAcct", out originalValue);
			if (!originalExists)
				originalValue = this.HAdjAcct;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HAdjAcct))
			{
				if (originalExists && !object.Equals(this.HAdjAcct, originalValue) && !object.Equals(this.HAdjAcct, customizeJournalFromDisk.HAdjAcct))
					throw new MergePropertyException("CustomizeJournal","HAdjAcct", this.HAdjAcct, customizeJournalFromDisk.HAdjAcct);
				this.HAdjAcct = customizeJournalFromDisk.HAdjAcct;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HAdjAlloc", out originalValue);
			if (!originalExists)
				originalValue = this.HAdjAlloc;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HAdjAlloc))
			{
				if (originalExists && !object.Equals(this.HAdjAlloc, originalValue) && !object.Equals(this.HAdjAlloc, customizeJournalFromDisk.HAdjAlloc))
					throw new MergePropertyException("CustomizeJournal","HAdjAlloc", this.HAdjAlloc, customizeJournalFromDisk.HAdjAlloc);
				this.HAdjAlloc = customizeJournalFromDisk.HAdjAlloc;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HAssUnit", out originalValue);
			if (!originalExists)
				originalValue = this.HAssUnit;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HAssUnit))
			{
				if (originalExists && !object.Equals(this.HAssUnit, originalValue) && !object.Equals(this.HAssUnit, customizeJournalFromDisk.HAssUnit))
					throw new MergePropertyException("CustomizeJournal","HAssUnit", this.HAssUnit, customizeJournalFromDisk.HAssUnit);
				this.HAssUnit = customizeJournalFromDisk.HAssUnit;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HAssDesc", out originalValue);
			if (!originalExists)
				originalValue = this.HAssDesc;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HAssDesc))
			{
				if (originalExists && !object.Equals(this.HAssDesc, originalValue) && !object.Equals(this.HAssDesc, customizeJournalFromDisk.HAssDesc))
					throw new MergePropertyException("CustomizeJournal","HAssDesc", this.HAssDesc, customizeJournalFromDisk.HAssDesc);
				this.HAssDesc = customizeJournalFromDisk.HAssDesc;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HAssCost", out originalValue);
			if (!originalExists)
				originalValue = this.HAssCost;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HAssCost))
			{
				if (originalExists && !object.Equals(this.HAssCost, originalValue) && !object.Equals(this.HAssCost, customizeJournalFromDisk.HAssCost))
					throw new MergePropertyException("CustomizeJournal","HAssCost", this.HAssCost, customizeJournalFromDisk.HAssCost);
				this.HAssCost = customizeJournalFromDisk.HAssCost;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HGenComm", out originalValue);
			if (!originalExists)
				originalValue = this.HGenComm;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HGenComm))
			{
				if (originalExists && !object.Equals(this.HGenComm, originalValue) && !object.Equals(this.HGenComm, customizeJournalFromDisk.HGenComm))
					throw new MergePropertyException("CustomizeJournal","HGenComm", this.HGenComm, customizeJournalFromDisk.HGenComm);
				this.HGenComm = customizeJournalFromDisk.HGenComm;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HTimeDesc", out originalValue);
			if (!originalExists)
				originalValue = this.HTimeDesc;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HTimeDesc))
			{
				if (originalExists && !object.Equals(this.HTimeDesc, originalValue) && !object.Equals(this.HTimeDesc, customizeJournalFromDisk.HTimeDesc))
					throw new MergePropertyException("CustomizeJournal","HTimeDesc", this.HTimeDesc, customizeJournalFromDisk.HTimeDesc);
				this.HTimeDesc = customizeJournalFromDisk.HTimeDesc;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HTimeAmt", out originalValue);
			if (!originalExists)
				originalValue = this.HTimeAmt;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HTimeAmt))
			{
				if (originalExists && !object.Equals(this.HTimeAmt, originalValue) && !object.Equals(this.HTimeAmt, customizeJournalFromDisk.HTimeAmt))
					throw new MergePropertyException("CustomizeJournal","HTimeAmt", this.HTimeAmt, customizeJournalFromDisk.HTimeAmt);
				this.HTimeAmt = customizeJournalFromDisk.HTimeAmt;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HPayTime", out originalValue);
			if (!originalExists)
				originalValue = this.HPayTime;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HPayTime))
			{
				if (originalExists && !object.Equals(this.HPayTime, originalValue) && !object.Equals(this.HPayTime, customizeJournalFromDisk.HPayTime))
					throw new MergePropertyException("CustomizeJournal","HPayTime", this.HPayTime, customizeJournalFromDisk.HPayTime);
				this.HPayTime = customizeJournalFromDisk.HPayTime;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HPayRate", out originalValue);
			if (!originalExists)
				originalValue = this.HPayRate;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HPayRate))
			{
				if (originalExists && !object.Equals(this.HPayRate, originalValue) && !object.Equals(this.HPayRate, customizeJournalFromDisk.HPayRate))
					throw new MergePropertyException("CustomizeJournal","HPayRate", this.HPayRate, customizeJournalFromDisk.HPayRate);
				this.HPayRate = customizeJournalFromDisk.HPayRate;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HPayStat", out originalValue);
			if (!originalExists)
				originalValue = this.HPayStat;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HPayStat))
			{
				if (originalExists && !object.Equals(this.HPayStat, originalValue) && !object.Equals(this.HPayStat, customizeJournalFromDisk.HPayStat))
					throw new MergePropertyException("CustomizeJournal","HPayStat", this.HPayStat, customizeJournalFromDisk.HPayStat);
				this.HPayStat = customizeJournalFromDisk.HPayStat;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HTSAlloc", out originalValue);
			if (!originalExists)
				originalValue = this.HTSAlloc;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HTSAlloc))
			{
				if (originalExists && !object.Equals(this.HTSAlloc, originalValue) && !object.Equals(this.HTSAlloc, customizeJournalFromDisk.HTSAlloc))
					throw new MergePropertyException("CustomizeJournal","HTSAlloc", this.HTSAlloc, customizeJournalFromDisk.HTSAlloc);
				this.HTSAlloc = customizeJournalFromDisk.HTSAlloc;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HTrfUnit", out originalValue);
			if (!originalExists)
				originalValue = this.HTrfUnit;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HTrfUnit))
			{
				if (originalExists && !object.Equals(this.HTrfUnit, originalValue) && !object.Equals(this.HTrfUnit, customizeJournalFromDisk.HTrfUnit))
					throw new MergePropertyException("CustomizeJournal","HTrfUnit", this.HTrfUnit, customizeJournalFromDisk.HTrfUnit);
				this.HTrfUnit = customizeJournalFromDisk.HTrfUnit;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HTrfDesc", out originalValue);
			if (!originalExists)
				originalValue = this.HTrfDesc;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HTrfDesc))
			{
				if (originalExists && !object.Equals(this.HTrfDesc, originalValue) && !object.Equals(this.HTrfDesc, customizeJournalFromDisk.HTrfDesc))
					throw new MergePropertyException("CustomizeJournal","HTrfDesc", this.HTrfDesc, customizeJournalFromDisk.HTrfDesc);
				this.HTrfDesc = customizeJournalFromDisk.HTrfDesc;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HTrfCost", out originalValue);
			if (!originalExists)
				originalValue = this.HTrfCost;
			if (!object.Equals(originalValue, customizeJournalFromDisk.HTrfCost))
			{
				if (originalExists && !object.Equals(this.HTrfCost, originalValue) && !object.Equals(this.HTrfCost, customizeJournalFromDisk.HTrfCost))
					throw new MergePropertyException("CustomizeJournal","HTrfCost", this.HTrfCost, customizeJournalFromDisk.HTrfCost);
				this.HTrfCost = customizeJournalFromDisk.HTrfCost;
			}
			// See if the column exists in the original row.  It may not if this was called from an 
			// insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("DefJrTab", out originalValue);
			if (!originalExists)
				originalValue = this.DefJrTab;
			// DefJrTab is compared with object.Equals, which for strings compares by value, and
			// two nulls count as equal.
			if (!object.Equals(originalValue, customizeJournalFromDisk.DefJrTab))
			{
				if (originalExists && !object.Equals(this.DefJrTab, originalValue) && !object.Equals(this.DefJrTab, customizeJournalFromDisk.DefJrTab))
					throw new MergePropertyException("CustomizeJournal","DefJrTab", this.DefJrTab, customizeJournalFromDisk.DefJrTab);
				this.DefJrTab = customizeJournalFromDisk.DefJrTab;
			}
            // See if the column exists in the original row.  It may not if this was called from an 
            // insert statement and the primary key is on an identity column.
            originalExists = base.GetOriginalFieldValue("HPayDueDt", out originalValue);
            if (!originalExists)
                originalValue = this.HPayDueDt;
            if (!object.Equals(originalValue, customizeJournalFromDisk.HPayDueDt))
            {
                if (originalExists && !object.Equals(this.HPayDueDt, originalValue) && !object.Equals(this.HPayDueDt, customizeJournalFromDisk.HPayDueDt))
                    throw new MergePropertyException("CustomizeJournal", "HPayDueDt", this.HPayDueDt, customizeJournalFromDisk.HPayDueDt);
                this.HPayDueDt = customizeJournalFromDisk.HPayDueDt;
            }
            // See if the column exists in the original row.  It may not if this was called from an 
            // insert statement and the primary key is on an identity column.
			originalExists = base.GetOriginalFieldValue("HRctInvDt", out originalValue);
            if (!originalExists)
                originalValue = this.HRctInvDt;
            if (!object.Equals(originalValue, customizeJournalFromDisk.HRctInvDt))
            {
                if (originalExists && !object.Equals(this.HRctInvDt, originalValue) && !object.Equals(this.HRctInvDt, customizeJournalFromDisk.HRctInvDt))
                    throw new MergePropertyException("CustomizeJournal", "HRctInvDt", this.HRctInvDt, customizeJournalFromDisk.HRctInvDt);
                this.HRctInvDt = customizeJournalFromDisk.HRctInvDt;
            }

			// Runs after all column merges, so special merging sees the fields already updated.
			// Both arguments are passed on unchanged.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
       
		/// <summary>
		/// Builds a separate entity for the same key as this one, loaded from the database. Changes
		/// in memory on this entity are not copied to it.
		/// </summary>
		protected override Entity NewBasedOnCurrent() 
		{
			CustomizeJournal currentEntity = new CustomizeJournal();
			// The key comes from this entity's DHO, so after ResetAsAddedInternal it would be
			// CompId 0.
			currentEntity.LoadByKey(DHO.Key);

			return currentEntity;
		}
		#endregion
		#endregion


		#region Static Methods
		#region Aggregate

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			// Calls base.Load rather than TryLoad and does not raise PostPropertySet afterwards,
			// unlike Load(int) and LoadExists.
			base.Load(keyInfo);
		}
		#endregion
		#region Delete

	#region DeleteAll
		/// <summary>
		/// Delete all the data associated with this entity.
		/// </summary>
		/// <returns>
		/// The number of rows deleted.
		/// </returns>
		public static int DeleteAll()
		{
			// This default is returned when a database error is handled outside a transaction, so
			// 0 can mean either "nothing deleted" or "failed".
			int returnValue = 0;
			try
			{
				// Removes every row in the table, including the shared CompId 1 record. The
				// registered Instance is not cleared here.
				returnValue = CustomizeJournalDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de )
			{
				// Inside a transaction the error is rethrown so the transaction owner can roll
				// back. Outside one it is passed to the handler and the method returns normally.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(de);
			}
			return returnValue;
		}
	#endregion
	#region CountAll
		/// <summary>
		/// Counts all data associated with this entity.
		/// </summary>
		/// <returns>
		/// The number of rows in the database for CustomizeJournalDHO.  This number is not influenced by
		/// anything that has been done in memory.
		/// </returns>
		public static long CountAll()
		{
			// When a database error is handled outside a transaction, 0 is returned, which looks
			// the same as an empty table.
			long returnValue = 0;
			try
			{
				// Counts rows in the database only; entities added or deleted in memory but not
				// saved are not counted.
				returnValue = CustomizeJournalDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de )
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(de);
			}
			return returnValue;
		}
		#endregion
		#region DoesAnyExist
		/// <summary>
		/// Checks whether any record exists in the database for this entity.
		/// </summary>
		/// <returns>
		/// True if one or more records exists in the database for the CustomizeJournalDHO
		/// </returns>
		public static bool DoesAnyExist()
		{
			// False is returned both when the table is empty and when a database error is handled
			// outside a transaction.
			bool returnValue = false;
			try
			{
				returnValue = CustomizeJournalDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de )
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(de);
			}
			return returnValue;
		}
		#endregion

		/// <summary>
		/// Deletes the CustomizeJournal with the given keys from the database.
		/// </summary>
		/// <param name="compId">Value of primary key for CustomizeJournalDHO.</param>
		public static void Delete(int compId)
		{
			try
			{
				// The single key is wrapped in an array because DeleteKeys takes a batch. A CompId
				// with no matching row is passed to the DLO as is.
				CustomizeJournalDLO.Instance.DeleteKeys(new KeyInfo<int>[]{new KeyInfo<int>(compId)},
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(de);
			}
		}
		#endregion
		#region Load
		/// <summary>
		/// Load the CustomizeJournal with the primary key column CompId as given in the parameters.
		/// </summary>
		/// <returns>True if the load operation is successful.</returns>
		/// <remarks>
		/// The parameters are all the primary keys for instances of CustomizeJournalDHO.
		/// The key columns should be passed in the order defined for the primary key.
		/// </remarks>
		/// <param name="compId">The value for CompId</param>
		public bool Load(int compId)
		{
			// Uses TryLoad, so a missing row returns false instead of throwing. Compare
			// LoadExists, which expects the row.
			bool exists = base.TryLoad(new KeyInfo<int>(compId));
			// The empty property name raises one notification that covers all properties, once the
			// whole row has been replaced.
			if (exists)
				PostPropertySet("");
			return exists;
		}

		/// <summary>
		/// Loads the CustomizeJournal with the given key, which is expected to exist in the DB.
		/// </summary>
		/// <param name="compId">The value for CompId</param>
		/// <exception cref="NoDataException">Throws error if the CustomizeJournal is not set up in DB.</exception>
		public void LoadExists(int compId)
		{
			// Unlike Load(int), a missing row throws NoDataException here instead of returning
			// false.
			base.Load(new KeyInfo<int>(compId));
			// Reached only when the load succeeded, because a failure throws before this line.
			PostPropertySet("");
		}

		#endregion

		#region DoesExist
		/// <summary>
		/// Check if a CustomizeJournal object exists in the database based on the primary key.
		/// </summary>
		/// <param name="compId">Value of primary key for CustomizeJournalDHO.</param>
		/// <returns>True if a CustomizeJournalDHO with the given key exists in the database.</returns>
		public static bool DoesExist(int compId)
		{
			bool returnValue = false;
			try
			{
				// Checks the database only. An entity with this key that was created in memory but
				// not saved is not found.
				returnValue = CustomizeJournal.DoesEntityExist(new KeyInfo<int>(compId), CustomizeJournalDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de )
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(de);
			}
			return returnValue;
		}
		#endregion
		

		#region DeleteWhere
		/// <summary>
		/// This method may be used to delete multiple records from the database in a single operation
		/// based on the criteria passed in to the filter.
		/// </summary>
		/// <param name="filter">This is a sub class EntityFilter that has property set for SQL Where clause. </param>
		public static void Delete(EntityFilter filter)
        {
            try
            {
				// The rows deleted are decided by the filter. Its criteria are passed to the DLO
				// without any checks here.
				CustomizeJournalDLO.Instance.Delete(filter,
					ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(de);
            }
        }
		#endregion
		#region Factories
		
		#region Saved
		/// <summary>
		/// Adds an event handler that will be fired any time that a CustomizeJournal is saved.
		/// </summary>
		public static event SavedEventHandler CustomizeJournalSaved
		{
			// The handler is stored per type in shared static storage, so it stays attached until
			// removed and fires for every CustomizeJournal saved, not just one instance.
			add {  AddStaticSavedEventHandler(value, typeof(CustomizeJournal)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(CustomizeJournal)); }
		}
		#endregion
		#region Deleted
		/// <summary>
		/// Adds an event handler that will be fired any time that a CustomizeJournal is deleted.
		/// </summary>
		public static event DeletedEventHandler CustomizeJournalDeleted
		{
			// Like the saved event, this is kept per type and fires for every deleted
			// CustomizeJournal until the handler is removed.
			add {  AddStaticDeletedEventHandler(value, typeof(CustomizeJournal)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(CustomizeJournal)); }
		}
		#endregion
		#endregion
		#endregion

	}
}
