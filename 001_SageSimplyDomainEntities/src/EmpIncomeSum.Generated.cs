using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This object represents a single instance of the EmpIncomeSum entity. 
    ///<para>EmpIncomeSum version 16.0.0.1</para>
	/// </summary>
	/// <remarks>
	/// This class belongs to the assembly: Sage.Simply.Domain.Entities.<br/>
	/// 
	/// This object uses the Entity Framework to perform all database interaction.  This is a layer of abstraction
	/// above ADO.NET, potentially allowing features such as more efficient caching, simultaneous edits, future
	/// security mechanism etc. For more information, read Appendix F in the System Developers Guide.
	/// 
	/// Each entity has its own state machine that defines a set of states the entity can have, valid transitions between
	/// states, and action that occurs on transition.  For example, when a new Customer is created using the all-args
	/// constructor, the CLO knows about the state machine rules, and goes into a new add state.  For more information,
	/// read Appendix D in the System Developers Guide.
	/// 
	/// One special feature of the state machine is the "ResetAsAdded()" method.  This method makes a set of entities in
	/// an in-memory state tree look as if they are all added, and thus will be saved in their entirety the next time a
	/// Save() method is called.  This is a way to copy an entire in-memory structure to the data tier, though you should
	/// probably never have to use this in an RDBMS.  If you need to detach a customer "tax info" from its "owning
	/// customer", use the CTO Clean Copy mechanism instead.
	/// 
	/// Each entity provides a clean copy mechanism, which gives a user a new in-memory copy of a tree of entities.  This
	/// clean copy is called a CTO, and it has some methods identical to CLO methods, but the CTO API is stripped down to
	/// contain a true data transfer object (DTO) with no methods for network round-tripping or database interaction, for
	/// example.  after a CTO is created, it can only interact with the CLO via the MergeChanges() method.  For more
	/// information, read Appendix C in the System Developers Guide.
	/// 
	/// All domain collections extend EntityCollection, not ArrayList. While we don't officially support the older
	/// native .NET collections (like ArrayList, HashTable, etc.), these collections do still work within Sage code
	/// as they did with version 11. However, support for database-bound List events (like IBindingList) is lost.
	/// Within Sage code, we recommend clients use the new EntityCollection framework events in favor of the .NET
	/// collections. EntityCollections restrict the entities contained within them to entities of only a specified
	/// type, for example.
	/// </remarks>
	[Serializable]
	public class EmpIncomeSum : SimplyEntity, IEmpIncomeSum, IEmployeeSummary
	{
		#region Constructors

		/// <summary>
		/// Creates a new EmpIncomeSum. Note that most records are loaded from the
		/// database, not instantiated directly (see factory method Load()).
		/// </summary>
		public EmpIncomeSum()
		{
		    // Every constructor sets the merge rule to Synchronous, so any new constructor should
		    // set it too, or instances built through it would merge under a different rule.
		    MergeRule = TableMergeRule.Synchronous;
		}

		/// <summary>
		/// Creates a new EmpIncomeSum. Call this from a child object's
		/// factory method to create a child aware of
		/// their parent. Note that most records are loaded from the
		/// database, not instantiated directly (see factory method Load()).
		/// </summary>
		/// <param name="parent">A parent object that can potentially be a
		/// parent of an instance of this entity.</param>
		/// <param name="parentPropertyName">The property name in the parent
		/// that is used to hold this child entity.</param>
		public EmpIncomeSum(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
		    MergeRule = TableMergeRule.Synchronous;
		}

		/// <summary>
		/// Creates a new EmpIncomeSum. Most DHOs are created from the database and are not directly
		/// created in memory.
		/// </summary>
		/// <param name="parent">A parent object that can potentially be a
		/// parent of an instance of this entity.</param>
		/// <param name="parentPropertyName">The property name in the parent
		/// that is used to hold this child entity.</param>
		/// <param name="dho">The data holder object that is associated with
		/// the instance of this class.</param>
		public EmpIncomeSum(ITracksChanges parent, string parentPropertyName, EmpIncomeSumDHO dho) : base(parent, parentPropertyName)
		{
			// The DHO is attached before the merge rule is set, so the entity reads its values
			// from the supplied holder rather than from a fresh one made by CreateDHO.
			SetDHO(dho);
		    MergeRule = TableMergeRule.Synchronous;
	    }

        /// <summary>
        /// Creates a new EmpIncomeSum. Use this constructor to eliminate the
        /// database calls to retrieve an object when you know all the 
        /// fields that need to be loaded.  Most properties that are not a part
        /// of the key will be a default value.
        /// </summary>
        /// <param name = "compId" type = "int">The value to initialize the CompId to.</param>
        /// <param name = "empId" type = "int">part of the key.</param>
        /// <param name = "incomeID" type = "int">part of the key.</param>
		public EmpIncomeSum(int compId,
				int empId,
				int incomeID)
        {
            // This constructor writes the key fields straight into the DHO, without going through
            // the property setters, so it raises no PrePropertySet or PostPropertySet events and
            // records no changes.
            MyDHO.CompId = compId;
            MyDHO.EmpId = empId;
            MyDHO.IncomeID = incomeID;
		    MergeRule = TableMergeRule.Synchronous;
        }

		#endregion

		#region Public API
		
		/// <summary>
		/// This method is an internal method and should not be used.  This
		/// causes problems because it exposes DHO internals to calling
		/// layers, and removes the type safety because the caller must know
		/// what type of DHO object to pass in the future.
		/// </summary>
		protected EmpIncomeSumDHO MyDHO
		{
			[DebuggerStepThrough]
            get
			{
				// The cast assumes the base DHO is always an EmpIncomeSumDHO, which CreateDHO and
				// the DHO constructor ensure; any other holder type makes this throw
				// InvalidCastException.
				return (EmpIncomeSumDHO)DHO;
			}
		}
	
		/// <summary>
		/// Returns the key info for this EmpIncomeSum
		/// </summary>
		public KeyInfo<EmpPy1Key> Key
		{
			[DebuggerStepThrough]
            get
			{
				// The key is always typed as a three-part EmpPy1Key made of CompId, EmpId and
				// IncomeID, in that order, matching the Load, Delete and DoesExist overloads.
				return (KeyInfo<EmpPy1Key>)MyDHO.Key;
			}
		}

		/// <summary>
		/// This property returns the data layer object for this level in the object hierarchy
		/// </summary>
		protected override EntityDLO DLO { get { return EmpIncomeSumDLO.Instance;} }

		/// <summary>
		/// Gets or sets the CompId
		/// </summary>
		public virtual Int32 CompId
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.CompId;
			}
			set
			{
				// Setting a property to its current value does nothing, so neither event fires and
				// the entity is not marked as changed.
				if (CompId != value) // only raise property changing event
				{
					// The old and new values are passed before the DHO is written; if
					// PrePropertySet throws, the DHO keeps its old value and PostPropertySet is
					// not called.
					PrePropertySet("CompId", CompId, value);
					try
					{
						MyDHO.CompId = value;
					}
					finally
					{
                        // Because it sits in finally, PostPropertySet runs even when the DHO
                        // assignment throws, so listeners always see the set completed with the
                        // requested value.
                        PostPropertySet("CompId", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the EmpId
		/// </summary>
		public virtual Int32 EmpId
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.EmpId;
			}
			set
			{
				if (EmpId != value) // only raise property changing event
				{
					PrePropertySet("EmpId", EmpId, value);
					try
					{
						MyDHO.EmpId = value;
					}
					finally
					{
						PostPropertySet("EmpId", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the IncomeID
		/// </summary>
		public virtual Int32 IncomeID
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.IncomeID;
			}
			set
			{
				if (IncomeID != value) // only raise property changing event
				{
					PrePropertySet("IncomeID", IncomeID, value);
					try
					{
						MyDHO.IncomeID = value;
					}
					finally
					{
						PostPropertySet("IncomeID", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Type
		/// </summary>
		public virtual Int16 Type
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.Type;
			}
			set
			{
				if (Type != value) // only raise property changing event
				{
					PrePropertySet("Type", Type, value);
					try
					{
						MyDHO.Type = value;
					}
					finally
					{
						PostPropertySet("Type", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the UseInSlip
		/// </summary>
		public virtual Boolean UseInSlip
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.UseInSlip;
			}
			set
			{
				if (UseInSlip != value) // only raise property changing event
				{
					PrePropertySet("UseInSlip", UseInSlip, value);
					try
					{
						MyDHO.UseInSlip = value;
					}
					finally
					{
						PostPropertySet("UseInSlip", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the AmtPrUnit
		/// </summary>
		public virtual Double AmtPrUnit
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.AmtPrUnit;
			}
			set
			{
				// Doubles are compared with plain inequality, so a value that differs only in the
				// last bit still counts as a change and raises both events.
				if (AmtPrUnit != value) // only raise property changing event
				{
					PrePropertySet("AmtPrUnit", AmtPrUnit, value);
					try
					{
						MyDHO.AmtPrUnit = value;
					}
					finally
					{
						PostPropertySet("AmtPrUnit", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the UnitsPrPd
		/// </summary>
		public virtual Double UnitsPrPd
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.UnitsPrPd;
			}
			set
			{
				if (UnitsPrPd != value) // only raise property changing event
				{
					PrePropertySet("UnitsPrPd", UnitsPrPd, value);
					try
					{
						MyDHO.UnitsPrPd = value;
					}
					finally
					{
						PostPropertySet("UnitsPrPd", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the PeriodHrs
		/// </summary>
		public virtual Double PeriodHrs
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.PeriodHrs;
			}
			set
			{
				if (PeriodHrs != value) // only raise property changing event
				{
					PrePropertySet("PeriodHrs", PeriodHrs, value);
					try
					{
						MyDHO.PeriodHrs = value;
					}
					finally
					{
						PostPropertySet("PeriodHrs", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the AmtHist
		/// </summary>
		public virtual Double AmtHist
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.AmtHist;
			}
			set
			{
				if (AmtHist != value) // only raise property changing event
				{
					PrePropertySet("AmtHist", AmtHist, value);
					try
					{
						MyDHO.AmtHist = value;
					}
					finally
					{
						PostPropertySet("AmtHist", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the AmountYTD
		/// </summary>
		public virtual Double AmountYTD
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.AmountYTD;
			}
			set
			{
				if (AmountYTD != value) // only raise property changing event
				{
					PrePropertySet("AmountYTD", AmountYTD, value);
					try
					{
						MyDHO.AmountYTD = value;
					}
					finally
					{
						PostPropertySet("AmountYTD", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the WcbRate
		/// </summary>
		public virtual Double WcbRate
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.WcbRate;
			}
			set
			{
				if (WcbRate != value) // only raise property changing event
				{
					PrePropertySet("WcbRate", WcbRate, value);
					try
					{
						MyDHO.WcbRate = value;
					}
					finally
					{
						PostPropertySet("WcbRate", value); // we always need this event
					}
				}
			}
		}

		/// <summary>
		/// Generates the next unique ID using the Global connection. We have to attempt to lock the pid table
		/// to ensure a unique id is generated.
		/// Note: The GlobalConnection does not get enrolled in any enterprise transactions.
		/// </summary>
		public override int LockNextPID()
		{
			// This uses the global operation rather than the current transaction, so an ID taken
			// here is not given back if the surrounding transaction rolls back.
			return EmpIncomeSumDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);			
		}
		public override int GetNextPID()
		{
			return EmpIncomeSumDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);			
		}

		public override bool IsStatusChanged()
		{
			return EmpIncomeSumDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates an EmpIncomeSum, mainly used to create the base object in an
		/// Evolution Pattern. This method is used by common logic within the caching mechanism which is used regardless of
		/// the function of the derived type. This function is implemented in EntityBase.
		/// 
		/// Constructor of the new entity should be identical to the default constructor in this object.
		/// 
		/// Under normal circumstances, this code should not be touched. Any implementation of this method should call the Standard
		/// constructor (which is included with EvoTemplates). Entities which have a parentEntity must call the default constructor, as
		/// these are one level hierarchy limits of the CLO. Using the Standard constructor on a 1-to-N relationship will cause
		/// an exception to be thrown.
		/// </summary>
		/// <seealso cref="EntityBase.CreateNewBlankInstance"/>
		public override SimplyEntity CreateInstance()
		{
		    // The parameterless constructor is used so the cached base instance has no parent and
		    // keeps the Synchronous merge rule.
		    return new EmpIncomeSum();
		}
	
		/// <summary>
		/// Creates a new EmpIncomeSum DHO.
		/// </summary>
		/// <returns>Returns a new DHO.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new EmpIncomeSumDHO();
		}

        /// <summary>
		/// Loads the EmpIncomeSum from the DHO key.
		/// </summary>
		/// <returns>A value indicating whether the load succeeded</returns>
		public override bool Load()
		{
			// Loading uses the key values already held in the DHO, so the key must be set first,
			// for example through the three-argument constructor.
			bool loadStatus = Load(MyDHO.CompId,
				MyDHO.EmpId,
				MyDHO.IncomeID);
				                       
			// The event with an empty name and a null value is raised only after a load succeeds,
			// signalling that every property may have changed; a failed load leaves listeners
			// unaware.
			if (loadStatus)
				PostPropertySet("", null);

			return loadStatus;
		}
	
		/// <summary>
		/// Loads the EmpIncomeSum from a key for this object, and also loads all of the
		/// children.
		/// </summary>
		/// <param name="compId">part of the key.</param>
		/// <param name="empId">part of the key.</param>
		/// <param name="incomeID">part of the key.</param>
		/// <returns>Whether load maintained flags</returns>       
		public bool LoadWithChildren(int compId,
				int empId,
				int incomeID)
		{
			return LoadWithChildren(new KeyInfo<EmpPy1Key>(new EmpPy1Key(compId,
				empId,
				incomeID)));
		}
	
		/// <summary>
		/// Resets the object to its original state, removing any changes.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();			
		}

		/// <summary>
		/// This method resets this top-level entity as if it were added to the database (even though it was not).
		/// This effectively makes all children as having been added to the database, also. This is used
		/// by the "save as" feature. It can also be used by developers to create "save as" functionality.
		/// Method is protected, as clients are not allowed to call this directly.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
		    // The base reset runs first, then the key is cleared to 0, so the next save inserts
		    // the row as new instead of updating the row it was loaded from.
		    base.ResetAsAddedInternal();
            // clear the database tracking members on this level
            MyDHO.CompId = 0;
            MyDHO.EmpId = 0;
            MyDHO.IncomeID = 0;

		    // no child types
		}
	
		/// <summary>
		/// Merges from a copy of this entity. This copy is typically sent down to the client, where it is out of sync with
		/// the database. An optimistic concurrency algorithm determines whether an incoming property should overwrite the
		/// one in the data tier. The constructor that was used to instantiate the entity (typically, EntityConstructor.CopyFromClient
		/// provides additional information about the purpose of the incoming entity. Under certain constructors, a merge rule
		/// might throw an exception.
		/// </summary>
		/// <param name="fromDisk">The from disk entity object</param>
		/// <param name="throwIfMergeRequired">True if we should throw an exception if a merge is required.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			EmpIncomeSum source = fromDisk as EmpIncomeSum;
			// A null or foreign-typed source is rejected outright with the property name "none",
			// before any field is touched.
			if (source == null)
			{
				// There is an issue with this object (typically 1-1) and polymorphic DLOs. We would skip a merge here
				throw new MergePropertyException("EmpIncomeSum","none",this,null);
			}

			#region From Client Merge
			// the "from client" merge rule handles merges where the object being merged into the data tier is a copy
			// of the object we have in memory that was originally retrieved from the database. In this case, we attempt
			// to obtain the original values, and perform the merge.
			object oldValue;
			bool oldValueKnown;

			// When no original value was recorded, the current value is used as the baseline, so
			// the incoming value simply wins and no conflict can be raised for that field.
			oldValueKnown = GetOriginalFieldValue("CompId", out oldValue);
			if (!oldValueKnown) oldValue = CompId;
			// Fields are merged only when the incoming value differs from the original. For
			// example, if the original Type is 1, the current value is 2 and the source still
			// holds 1, the local edit is kept.
			if (!Equals(oldValue,source.CompId))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(CompId,source.CompId))
				{
					throw new MergePropertyException("EmpIncomeSum","CompId",CompId,source.CompId);
				}
				// The assignment goes through the property setter, so the merged value raises
				// change events and is tracked like a user edit.
				CompId = source.CompId;
			}

			oldValueKnown = GetOriginalFieldValue("EmpId", out oldValue);
			if (!oldValueKnown) oldValue = EmpId;
			if (!Equals(oldValue,source.EmpId))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(EmpId,source.EmpId))
				{
					throw new MergePropertyException("EmpIncomeSum","EmpId",EmpId,source.EmpId);
				}
				EmpId = source.EmpId;
			}

			oldValueKnown = GetOriginalFieldValue("IncomeID", out oldValue);
			if (!oldValueKnown) oldValue = IncomeID;
			if (!Equals(oldValue,source.IncomeID))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(IncomeID,source.IncomeID))
				{
					throw new MergePropertyException("EmpIncomeSum","IncomeID",IncomeID,source.IncomeID);
				}
				IncomeID = source.IncomeID;
			}

			// Fields are merged one at a time in declaration order, so a conflict on a later field
			// throws after the earlier fields have already been overwritten.
			oldValueKnown = GetOriginalFieldValue("Type", out oldValue);
			if (!oldValueKnown) oldValue = Type;
			if (!Equals(oldValue,source.Type))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(Type,source.Type))
				{
					throw new MergePropertyException("EmpIncomeSum","Type",Type,source.Type);
				}
				Type = source.Type;
			}

			oldValueKnown = GetOriginalFieldValue("UseInSlip", out oldValue);
			if (!oldValueKnown) oldValue = UseInSlip;
			if (!Equals(oldValue,source.UseInSlip))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(UseInSlip,source.UseInSlip))
				{
					throw new MergePropertyException("EmpIncomeSum","UseInSlip",UseInSlip,source.UseInSlip);
				}
				UseInSlip = source.UseInSlip;
			}

			oldValueKnown = GetOriginalFieldValue("AmtPrUnit", out oldValue);
			if (!oldValueKnown) oldValue = AmtPrUnit;
			if (!Equals(oldValue,source.AmtPrUnit))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(AmtPrUnit,source.AmtPrUnit))
				{
					throw new MergePropertyException("EmpIncomeSum","AmtPrUnit",AmtPrUnit,source.AmtPrUnit);
				}
				AmtPrUnit = source.AmtPrUnit;
			}

			oldValueKnown = GetOriginalFieldValue("UnitsPrPd", out oldValue);
			if (!oldValueKnown) oldValue = UnitsPrPd;
			if (!Equals(oldValue,source.UnitsPrPd))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(UnitsPrPd,source.UnitsPrPd))
				{
					throw new MergePropertyException("EmpIncomeSum","UnitsPrPd",UnitsPrPd,source.UnitsPrPd);
				}
				UnitsPrPd = source.UnitsPrPd;
			}

			oldValueKnown = GetOriginalFieldValue("PeriodHrs", out oldValue);
			if (!oldValueKnown) oldValue = PeriodHrs;
			if (!Equals(oldValue,source.PeriodHrs))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(PeriodHrs,source.PeriodHrs))
				{
					throw new MergePropertyException("EmpIncomeSum","PeriodHrs",PeriodHrs,source.PeriodHrs);
				}
				PeriodHrs = source.PeriodHrs;
			}

			oldValueKnown = GetOriginalFieldValue("AmtHist", out oldValue);
			if (!oldValueKnown) oldValue = AmtHist;
			if (!Equals(oldValue,source.AmtHist))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(AmtHist,source.AmtHist))
				{
					throw new MergePropertyException("EmpIncomeSum","AmtHist",AmtHist,source.AmtHist);
				}
				AmtHist = source.AmtHist;
			}

			oldValueKnown = GetOriginalFieldValue("AmountYTD", out oldValue);
			if (!oldValueKnown) oldValue = AmountYTD;
			if (!Equals(oldValue,source.AmountYTD))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(AmountYTD,source.AmountYTD))
				{
					throw new MergePropertyException("EmpIncomeSum","AmountYTD",AmountYTD,source.AmountYTD);
				}
				AmountYTD = source.AmountYTD;
			}

			oldValueKnown = GetOriginalFieldValue("WcbRate", out oldValue);
			if (!oldValueKnown) oldValue = WcbRate;
			if (!Equals(oldValue,source.WcbRate))
			{
				// the merge check must be performed last after all else is known to pass, because we are going to throw an exception
				if (oldValueKnown && !Equals(WcbRate,source.WcbRate))
				{
					throw new MergePropertyException("EmpIncomeSum","WcbRate",WcbRate,source.WcbRate);
				}
				WcbRate = source.WcbRate;
			}

			#endregion

		    // The entity-specific merge runs only after every field has merged without conflict.
		    PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		#endregion

		/// <summary>
		/// Creates a new EmpIncomeSum loaded from the key of this one, which can then 
		/// be modified while this instance remains unmodified.
		/// </summary>
		/// <returns>A new, modifiable EmpIncomeSum.</returns>
		protected override Entity NewBasedOnCurrent()
		{
		    EmpIncomeSum newer = new EmpIncomeSum();
            // The copy is reloaded from the database by key, so it shows the stored row and none
            // of this instance's unsaved edits.
            newer.LoadByKey(DHO.Key);
            return newer;
		}

		#region Private and internal methods

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);	
		}

		/// <summary>Deletes all records of the EmpIncomeSum within the database.</summary>
		/// <remarks>DeleteAll Is not supported within an enterprise transaction.</remarks>
		public static int DeleteAll()
		{
		    int retVal = 0;
			try
			{
				retVal = EmpIncomeSumDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside a transaction the database error is rethrown so the transaction can fail
				// as a whole; outside one it goes to the domain handler and the default result is
				// returned.
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(ex);
			}
			// If the handler swallows the error, this returns 0, which cannot be told apart from a
			// table that had no rows to delete.
			return retVal;
		}

		/// <summary>Counts all records of the EmpIncomeSum within the database.</summary>
		public static long CountAll()
		{
		    long retVal = 0;
			try
			{
				retVal = EmpIncomeSumDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(ex);
			}
            // If the handler swallows the error, this returns 0, as it does for an empty table.
            return retVal;
		}

		/// <summary>Determines whether any records of the EmpIncomeSum exist within the database.</summary>
		public static bool DoesAnyExist()
		{
		    bool retVal = false;
			try
			{
				retVal = EmpIncomeSumDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(ex);
			}
		    // If the handler swallows the error, this returns false, as it does when no records
		    // exist.
		    return retVal;
		}

		/// <summary>
		/// Delete a EmpIncomeSum, given its key.
		/// </summary>
		/// <param name="compId">part of the key.</param>
		/// <param name="empId">part of the key.</param>
		/// <param name="incomeID">part of the key.</param> 
		public static void Delete(int compId,
				int empId,
				int incomeID)
		{
			try
			{
				EmpIncomeSumDLO.Instance.DeleteKeys(new KeyInfoBase[1] {new KeyInfo<EmpPy1Key>(new EmpPy1Key(compId,
				empId,
				incomeID))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Loads the EmpIncomeSum from a primary key. Note that the properties that make up the key
		/// are enough to obtain all EmpIncomeSum properties.
		/// </summary>
		/// <param name="compId">part of the key.</param>
		/// <param name="empId">part of the key.</param>
		/// <param name="incomeID">part of the key.</param>
		public bool Load(int compId,
				int empId,
				int incomeID)
		{
			// TryLoad reports a missing row by returning false; LoadExists below uses the base
			// Load instead and raises the refresh event unconditionally.
			bool loadStatus = TryLoad(new KeyInfo<EmpPy1Key>(new EmpPy1Key(compId,
				empId,
				incomeID)));
                   		
			if (loadStatus)
				PostPropertySet("", null);

			return loadStatus;
		}
		/// <summary>
		/// Unlike Load, this does not check whether the load succeeded, so it should be called only
		/// for a key already known to exist.
		/// </summary>
		public void LoadExists(int compId,
				int empId,
				int incomeID)
		{
			base.Load(new KeyInfo<EmpPy1Key>(new EmpPy1Key(compId,
				empId,
				incomeID)));
		    
			PostPropertySet("", null);
		}
	
		/// <summary>
		/// Determines if a EmpIncomeSum exists by key.
		/// </summary>
		/// <param name="compId">part of the key.</param>
		/// <param name="empId">part of the key.</param>
		/// <param name="incomeID">part of the key.</param>
		public static bool DoesExist(int compId,
				int empId,
				int incomeID)
		{
			bool foundIt = false;
			try
			{
				foundIt = Entity.DoesEntityExist(new KeyInfo<EmpPy1Key>(new EmpPy1Key(compId,
				empId,
				incomeID)), EmpIncomeSumDLO.Instance,ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(ex);
			}
			// If the handler swallows the error, this returns false, as it does for a key that is
			// absent.
			return foundIt;
		}

		/// <summary>
		/// Delete a EmpIncomeSum, given a entity filter.
		/// </summary>
		/// <param name="filter">The filter.</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				EmpIncomeSumDLO.Instance.Delete(filter,ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// This event is static.  It is raised whenever the EmpIncomeSum saves _ANY_instances_ of itself.
		/// </summary>		
		public static event SavedEventHandler EmpIncomeSumSaved
		{
			// Handlers are registered per type rather than per instance, so one subscription hears
			// saves of every EmpIncomeSum, and it should be removed to avoid keeping the
			// subscriber alive.
			add { AddStaticSavedEventHandler(value, typeof(EmpIncomeSum)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(EmpIncomeSum)); }
		}

		/// <summary>
		/// This event is static.  It is raised whenever the EmpIncomeSum deletes _ANY_instances_ of itself.
		/// </summary>
		public static event DeletedEventHandler EmpIncomeSumDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(EmpIncomeSum)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(EmpIncomeSum)); }
		}
		#endregion
	}
}
