using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities
{
    using System;
    using System.Collections.Generic;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;
    using global::Simply.Domain.Utility;
    using Sage.Simply.Common;

    //----------------------- DO NOT REMOVE ---------------------
    // AUTOGEN : Entity entryStart=ExchangeRate
    //----------------------- DO NOT REMOVE ---------------------

    // AUTOGEN : Entity classComments=ExchangeRate
    /// <summary>
    /// There is one of these entities for each currency and date
    /// </summary>
    public partial class ExchangeRate : SimplyEntity
	{
		public ExchangeRate()
		{
			// Every constructor sets LastOneWins, so the rule holds however the entity is created.
			// The entity's own Merge resolves fields in that way.
			MergeRule = TableMergeRule.LastOneWins;
		}
		public ExchangeRate(ITracksChanges parent, string parentPropertyName) :
				base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.LastOneWins;
		}
		public ExchangeRate(ITracksChanges parent, string parentPropertyName,
				ExchangeRateDHO dho) :
				base(parent, parentPropertyName)
		{
			// The given holder is installed before the merge rule is set, so this entity reads and
			// writes the list's row rather than a fresh one.
			SetDHO(dho);
			MergeRule = TableMergeRule.LastOneWins;
		}

		// AUTOGEN : Entity constructorMethods=ExchangeRate
		/// <summary>
		/// There is one of these entities for each currency and date
		/// </summary>
		public ExchangeRate(int currncyId, Nullable<DateTime> date)
		{
			// MyDHO casts the base holder, so the base constructor must already have created an
			// ExchangeRateDHO through CreateDHO.
			MyDHO.CurrncyId = currncyId;
			MyDHO.Date = date;
			MergeRule = TableMergeRule.LastOneWins;
		}

		protected ExchangeRateDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return (ExchangeRateDHO)DHO; }
		}

		public KeyInfo<KeyInfoWrapper.CurrExRKey> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return (KeyInfo<KeyInfoWrapper.CurrExRKey>)MyDHO.Key; }
		}

		#region DataLayerObject Stuff

		protected override EntityDLO DLO
		{
			get{ return ExchangeRateDLO.Instance; }
		}

		// AUTOGEN : Entity normalStorage=ExchangeRate_Properties
		public virtual int CurrncyId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return MyDHO.CurrncyId; }
			set
			{
				// Setting a value equal to the current one raises no notices and records no
				// change.
				if (CurrncyId != value)
				{
					PrePropertySet("CurrncyId", CurrncyId, value);
					try
					{
						MyDHO.CurrncyId = value;
					}
					finally
					{
						// PostPropertySet runs even if the store throws, so every PrePropertySet
						// gets a matching post notice.
						PostPropertySet("CurrncyId", value);
					}
				}
			}
		}

		// AUTOGEN : Entity normalStorage=ExchangeRate_Properties
		public virtual Nullable<DateTime> Date
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return MyDHO.Date; }
			set
			{
				if (Date != value)
				{
					PrePropertySet("Date", Date, value);
					try
					{
						MyDHO.Date = value;
					}
					finally
					{
						PostPropertySet("Date", value);
					}
				}
			}
		}

		// AUTOGEN : Entity normalStorage=ExchangeRate_Properties
		public virtual double ExchRate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return MyDHO.ExchRate; }
			set
			{
				// This is an exact double comparison, so any difference in the last bit counts as
				// a change.
				if (ExchRate != value)
				{
					PrePropertySet("ExchRate", ExchRate, value);
					try
					{
						MyDHO.ExchRate = value;
					}
					finally
					{
						PostPropertySet("ExchRate", value);
					}
				}
			}
		}

		public override int LockNextPID()
		{
			return ExchangeRateDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		public override int GetNextPID()
		{
			return ExchangeRateDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		public override bool IsStatusChanged()
		{
			return ExchangeRateDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			return new ExchangeRate();
		}

		protected override EntityDHO CreateDHO()
		{
			return new ExchangeRateDHO();
		}
		#endregion //DataLayerObject Stuff

		/// <summary>
		/// Load the business entity from storage into memory, using
		/// the values from the database
		/// </summary>
		public override bool Load()
		{
			// The key is read straight from the stored fields, so set CurrncyId and Date before
			// calling. After ResetAsAddedInternal they are 0 and null.
			bool result = Load(MyDHO.CurrncyId, MyDHO.Date);
			if (result)
				PostPropertySet("", null);
			return result;
		}

		/// <summary>
		/// Loads the main entity and all of those in the specified collections.
		/// </summary>
		public bool LoadWithChildren(int currncyId, Nullable<DateTime> date)
		{
			return LoadWithChildren(
				new KeyInfo<KeyInfoWrapper.CurrExRKey>(
					new KeyInfoWrapper.CurrExRKey(currncyId, date)));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();

			//--- DO NOT REMOVE -- AUTOGEN : Entity rcMethods=ExchangeRate
			//--- DO NOT REMOVE -- AUTOGEN : CollectionProperty rcMethods=ExchangeRate

			//--- DO NOT ADD CODE HERE (unless you are inserting it between AUTOGEN tags)
			//--- IT WILL BE DELETED!!!
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			// The key fields are cleared so that a copy reset as added cannot keep the old row's
			// key. Both are written straight to the stored fields, so no change notice fires.
			MyDHO.CurrncyId = 0;
			MyDHO.Date = null;

			//--- DO NOT REMOVE -- AUTOGEN : Entity resetAsAdded=ExchangeRate
			//--- DO NOT REMOVE -- AUTOGEN : CollectionProperty resetAsAdded=ExchangeRate
		}


		/// <summary>
		///	MergeRule = LastOneWins
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			ExchangeRate data = fromDisk as ExchangeRate;

			// A null argument or any object that is not an ExchangeRate ends up here, and the
			// exception names no field.
			if (data == null)
			{
				throw new MergePropertyException("ExchangeRate", "none", this, 
					null);  
			}

			object orig;
			bool hadOriginal = GetOriginalFieldValue("CurrncyId", out orig);
			if (!hadOriginal)
				orig = CurrncyId;

			// Only a field that changed on disk since this entity was read is taken from disk. If
			// this copy also changed it to a different value, the merge throws instead of picking
			// a side.
			if (!Object.Equals(orig, data.CurrncyId))
			{
				//if the original and this have different values, throw error
				if (hadOriginal && !Object.Equals(CurrncyId, data.CurrncyId))
				{
					throw new MergePropertyException("ExchangeRate", "CurrncyId", CurrncyId, 
						data.CurrncyId);  
				}
				// This assignment goes through the property setter, so a merge records the change
				// and raises the same pre and post notices as an edit.
				CurrncyId = data.CurrncyId;
			}

			hadOriginal = GetOriginalFieldValue("Date", out orig);
			if (!hadOriginal)
				orig = Date;

			if (!Object.Equals(orig, data.Date))
			{
				//if the original and this have different values, throw error
				if (hadOriginal && !Object.Equals(Date, data.Date))
				{
					throw new MergePropertyException("ExchangeRate", "Date", Date, 
						data.Date);  
				}
				Date = data.Date;
			}

			hadOriginal = GetOriginalFieldValue("ExchRate", out orig);
			if (!hadOriginal)
				orig = ExchRate;

			if (!Object.Equals(orig, data.ExchRate))
			{
				//if the original and this have different values, throw error
				if (hadOriginal && !Object.Equals(ExchRate, data.ExchRate))
				{
					throw new MergePropertyException("ExchangeRate", "ExchRate", ExchRate, 
						data.ExchRate);  
				}
				ExchRate = data.ExchRate;
			}

			//--- DO NOT REMOVE -- AUTOGEN : Entity mergeCode=ExchangeRate

			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Entity NewBasedOnCurrent()
		{
			ExchangeRate current = new ExchangeRate();
			
			// The copy is read back from storage by this entity's key, giving the stored state
			// rather than the values held in memory.
			current.LoadByKey(DHO.Key);
			//--- DO NOT REMOVE -- AUTOGEN : CollectionProperty nbcMethods=ExchangeRate

			//--- DO NOT ADD CODE HERE (unless you are inserting it between AUTOGEN tags)
			//--- IT WILL BE DELETED!!!

			return current;
		}

		#region Custom Loader Methods

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			Load(keyInfo);
			//--- DO NOT REMOVE -- AUTOGEN : Entity keyLoadMethods=ExchangeRate

			//--- DO NOT ADD CODE HERE (unless you are inserting it between AUTOGEN tags)
			//--- IT WILL BE DELETED!!!
		}

		#endregion

		#region Custom members

		//--- DO NOT REMOVE -- AUTOGEN : Entity customMembers=ExchangeRate

		//--- DO NOT ADD CODE HERE (unless you are inserting it between AUTOGEN tags)
		//--- IT WILL BE DELETED!!!

		#endregion

		//----------------------- DO NOT REMOVE ---------------------
		// AUTOGEN : Entity entryEnd=ExchangeRate
		//----------------------- DO NOT REMOVE ---------------------
	}

	//----------------------- DO NOT REMOVE ---------------------
	// AUTOGEN : Entity(UseInClient) classStart=ExchangeRate
	//----------------------- DO NOT REMOVE ---------------------
	public partial class ExchangeRate
	{
		//--- DO NOT REMOVE -- AUTOGEN : Entity staticMethods=ExchangeRate
        
        #region Static methods
		public static int DeleteAll()
		{
			// If the error is handled rather than rethrown, this zero is what the caller gets
			// back, so 0 can mean either that no rows were deleted or that the call failed.
			int rows = 0;
			try
			{
				rows = ExchangeRateDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				// Inside an open transaction the database error is rethrown so the caller can roll
				// back. Outside one it is handled here and the method returns 0.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}

			return rows;
		}

		public static long CountAll()
		{
			long rows = 0;
			try
			{
				rows = ExchangeRateDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}

			return rows;
		}
		public static bool DoesAnyExist()
		{
			// When the error is handled outside a transaction, the caller gets false, the same
			// answer as an empty table.
			bool anyExist = false;
			try
			{
				anyExist = ExchangeRateDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}

			return anyExist;
		}
		#endregion

		#region Staic Deletes
		public static void Delete(int currncyId, Nullable<DateTime> date)
		{
			try
			{
				// A key that matches no stored row is passed through like any other, and this
				// method reports nothing about how many rows went.
				ExchangeRateDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.CurrExRKey>(
				new KeyInfoWrapper.CurrExRKey(currncyId, date)) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				// The error is rethrown only when a transaction is open. Otherwise the delete
				// fails with no sign to the caller.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}
		#endregion

		//--- DO NOT REMOVE -- AUTOGEN : Entity instanceMethods=ExchangeRate

		#region Instance Load Method

		public bool Load(int currncyId, Nullable<DateTime> date)
		{
			bool result = TryLoad(new KeyInfo<KeyInfoWrapper.CurrExRKey>(
				new KeyInfoWrapper.CurrExRKey(currncyId, date)));
			// The notice fires only on a successful load. On a miss, TryLoad returns false and no
			// change is announced.
			if (result)
				PostPropertySet("", null);
			return result;
		}
        public void LoadExists(int currncyId, Nullable<DateTime> date)
		{
			// Unlike Load, this calls the non-try load, so nothing is returned and the notice
			// below fires every time the call comes back.
			Load(new KeyInfo<KeyInfoWrapper.CurrExRKey>(
				new KeyInfoWrapper.CurrExRKey(currncyId, date)));
            PostPropertySet("", null);
		}

		/// <summary>
		/// Determine if an database record exists for a
		/// ExchangeRate object with the given key from 
		/// database
		/// </summary>
		public static bool DoesExist(int currncyId, Nullable<DateTime> date)
		{
			// A handled database error makes this return false, which reads as though the record
			// does not exist.
			bool result = false;
			try
			{
				result = DoesEntityExist(new KeyInfo<KeyInfoWrapper.CurrExRKey>(
					new KeyInfoWrapper.CurrExRKey(currncyId, date)), 
					ExchangeRateDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}
        #endregion Instance Load Method

        #region Instance DeleteByFilter

        public static void Delete(EntityFilter filter)
		{
			try
			{
				// Which rows the filter matches is decided by the data layer, and this method
				// returns no count of deleted rows.
				ExchangeRateDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}
		#endregion

		#region Save event

		/// <summary>
		/// Event subscribers will receive notice when a ExchangeRate object is persisted to 
		/// storage using the Save() method, after any changes have been sent 
		/// to the database.
		/// </summary>
		public static event SavedEventHandler ExchangeRateSaved
		{
			// Handlers are kept per type by the base class, so a subscriber hears about saves of
			// every ExchangeRate, not just one instance.
			add{ AddStaticSavedEventHandler(value, typeof(ExchangeRate)); }
			remove{ RemoveStaticSavedEventHandler(value, typeof(ExchangeRate)); }
		}
		#endregion

		#region Delete event

		/// <summary>
		/// Event subscribers will receive notice when a ExchangeRate object is deleted 
		/// in storage, after the changes have been sent to the database.
		/// </summary>
		public static event DeletedEventHandler ExchangeRateDeleted
		{
			add{ AddStaticDeletedEventHandler(value, typeof(ExchangeRate)); }
			remove{ RemoveStaticDeletedEventHandler(value, typeof(ExchangeRate)); }
		}
		#endregion
	}

	//----------------------- DO NOT REMOVE ---------------------
	// AUTOGEN : Entity(UseInClient) classEnd=ExchangeRate
	//----------------------- DO NOT REMOVE ---------------------

    #region Collection

	namespace Collections
	{
	//----------------------- DO NOT REMOVE ---------------------
	// AUTOGEN : EntityList listStart=ExchangeRate
	//----------------------- DO NOT REMOVE ---------------------

	// AUTOGEN : EntityList collectionComments=ExchangeRate
	/// <summary>
	/// Represents a collection of ExchangeRate objects
	/// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(ExchangeRate))]
	public class ExchangeRateList : SimplyEntityList
	{
		public ExchangeRateList() :
			base(new EntityDHOList(new ExchangeRateDHODataSource()))
		{
		}
		public ExchangeRateList(EntityDHOList dhos) : base(dhos)
		{
		}

		// AUTOGEN : EntityList constructorMethods=ExchangeRate
		/// <summary>
		/// Represents a collection of ExchangeRate objects
		/// </summary>
		public ExchangeRateList(bool wantsPages, bool async) : 
			this(new ExchangeRateDHODataSource(async), wantsPages)
		{
		}

		public ExchangeRateList(ExchangeRateDHODataSource dataSource, bool wantsPages) :
			base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
		{
			ExchangeRateDHO dhoT = (ExchangeRateDHO)dho;
			// Each row in the list is wrapped with this list as parent under "Data", so edits to
			// an element are tracked through the list.
			return new ExchangeRate(this, "Data", dhoT);
		}

		public int Add(ExchangeRate exchangeRate)
		{
			return ListInterface.Add(exchangeRate);
		}
		public void Remove(ExchangeRate exchangeRate)
		{
			ListInterface.Remove(exchangeRate);
		}
		public void Insert(int index, ExchangeRate exchangeRate)
		{
			ListInterface.Insert(index, exchangeRate);
		}
		public int IndexOf(ExchangeRate exchangeRate)
		{
			return IndexOf((Entity)exchangeRate);
		}

		public bool Contains(ExchangeRate exchangeRate)
		{
			return Contains((Entity)exchangeRate);
		}

		public void CopyTo(ExchangeRate[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		public ExchangeRate GetByKey(KeyInfoWrapper.CurrExRKey key)
		{
			// The lookup uses the currency id and date key. What happens when no entry matches
			// depends on the keyed list.
			return (ExchangeRate)KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.CurrExRKey>(key)];
		}
		public ExchangeRate this[int index]
		{
			get{ return (ExchangeRate)ListInterface[index]; }
			set{ ListInterface[index] = value; }
		}

		protected override EntityDLO DLO
		{
			get{ return ExchangeRateDLO.Instance; }
		}

        //--- DO NOT REMOVE -- AUTOGEN : EntityList listMethods=ExchangeRate
	}

	//----------------------- DO NOT REMOVE ---------------------
	// AUTOGEN : EntityList listEnd=ExchangeRate
	//----------------------- DO NOT REMOVE ---------------------
	}
    #endregion

}
