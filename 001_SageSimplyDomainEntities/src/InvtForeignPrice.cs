/*
 * Holds one foreign-currency price row, keyed by an inventory id and a currency id, by wrapping an
 * InvtForeignPriceDHO and routing every persistent operation through the InvtForeignPriceDLO
 * singleton with the connection manager's global operation. Property setters bracket each DHO
 * write with PrePropertySet and PostPropertySet so the base entity can track changes, while Merge
 * reconciles these same fields against a copy read from disk. The static helpers share one error
 * rule: a DatabaseException is rethrown inside a transaction, otherwise it goes to
 * DomainExceptionHandler and the method returns its default result.
 */
namespace Sage.Simply.Domain.Entities
{
	using System;
	using System.Diagnostics;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;
	using Sage.Simply.DataAccess.KeyInfoWrapper;
	using global::Simply.Domain.Utility;

	public class InvtForeignPrice : SimplyEntity
	{
		#region constructors

		public InvtForeignPrice()
		{
			// Every constructor sets the ParentChanged merge rule, so a new overload must do the
			// same or the entity merges under a different rule.
			this.MergeRule = TableMergeRule.ParentChanged;
		}

		public InvtForeignPrice(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.ParentChanged;
		}

		public InvtForeignPrice(ITracksChanges parent, string parentPropertyName, InvtForeignPriceDHO dho) : base(parent, parentPropertyName)
		{
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.ParentChanged;
		}

		public InvtForeignPrice(int inventId, int currencyId)
		{
			// Writes the key straight to the DHO, skipping PrePropertySet and PostPropertySet, so
			// building an entity for a given key records no property change.
			MyDHO.InventId = inventId;
			MyDHO.CurrencyId = currencyId;
			this.MergeRule = TableMergeRule.ParentChanged;
		}

		#endregion // constructors
		#region properties

		protected InvtForeignPriceDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (InvtForeignPriceDHO) DHO; }
		}

		public KeyInfo<InvFPrcKey> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<InvFPrcKey>) this.MyDHO.Key; }
		}

		protected override EntityDLO DLO
		{
			get { return InvtForeignPriceDLO.Instance; }
		}

		public virtual int InventId
		{
			[DebuggerStepThrough]
			get { return MyDHO.InventId; }
			// The equality check skips unchanged values without any notification; PostPropertySet
			// sits in finally so the post step still runs if the DHO write throws.
			set
			{
				if (InventId != value)
				{
					PrePropertySet("InventId", InventId, value);
					try
					{
						MyDHO.InventId = value;
					}
					finally
					{
						PostPropertySet("InventId", value);
					}
				}
			}
		}

		public virtual int CurrencyId
		{
			[DebuggerStepThrough]
			get { return MyDHO.CurrencyId; }
			set
			{
				if (CurrencyId != value)
				{
					PrePropertySet("CurrencyId", CurrencyId, value);
					try
					{
						MyDHO.CurrencyId = value;
					}
					finally
					{
						PostPropertySet("CurrencyId", value);
					}
				}
			}
		}

		public virtual double LastPurPrice
		{
			[DebuggerStepThrough]
			get { return MyDHO.LastPurPrice; }
			set
			{
				// Doubles are compared exactly, so 2.5 set over 2.5 is skipped, but any
				// difference, however small, raises both notifications.
				if (LastPurPrice != value)
				{
					PrePropertySet("LastPurPrice", LastPurPrice, value);
					try
					{
						MyDHO.LastPurPrice = value;
					}
					finally
					{
						PostPropertySet("LastPurPrice", value);
					}
				}
			}
		}

		#endregion // properties

		/// <summary>
		/// This method and the two below ask the DLO directly with the global operation and do not
		/// depend on this instance's state.
		/// </summary>
		public override int LockNextPID()
		{
			return InvtForeignPriceDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return InvtForeignPriceDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return InvtForeignPriceDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			return new InvtForeignPrice();
		}

		protected override EntityDHO CreateDHO()
		{
			return new InvtForeignPriceDHO();
		}

		public override bool Load()
		{
			// Reloads using the key already held in the DHO, for example after the key constructor
			// or after setting InventId and CurrencyId.
			bool success = Load(MyDHO.InventId, MyDHO.CurrencyId);
			if (success)
			{
				PostPropertySet("",null);
			}
			return success;
		}

		public bool LoadWithChildren(int inventId, int currencyId)
		{
			return LoadWithChildren(new KeyInfo<InvFPrcKey>(new InvFPrcKey(inventId, currencyId)));
		}

		#region virtual methods

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// After the base reset, both key fields go back to 0 on the DHO directly, so no change
		/// notifications are raised for them.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			MyDHO.InventId = 0;
			MyDHO.CurrencyId = 0;
		}

		/// <summary>
		/// Only an InvtForeignPrice can be merged; null or any other type throws
		/// MergePropertyException with the property name "none".
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			InvtForeignPrice fromDiskAsThisType = fromDisk as InvtForeignPrice;;
			if (fromDiskAsThisType == null)
				throw new MergePropertyException("InvtForeignPrice", "none", this, null); 

			object origVal;
			// For each field, the baseline is the recorded original value, or the current value if
			// none was recorded. If disk matches the baseline, the local value stays. If disk
			// differs and an original was recorded, a local value that also differs from disk is a
			// conflict and throws. Example: original 5, local 7, disk 9 throws; original 5, local
			// 5, disk 9 takes 9; no original, local 5, disk 9 takes 9.
			bool gotVal = GetOriginalFieldValue("InventId", out origVal);
			if (!gotVal)
				origVal = InventId;
			if (!(object.Equals(origVal, fromDiskAsThisType.InventId)))
			{
				if (gotVal && !(object.Equals(InventId, fromDiskAsThisType.InventId)))
					throw new MergePropertyException("InvtForeignPrice", "InventId", InventId, fromDiskAsThisType.InventId);
				// Taking the disk value goes through the setter, so the merge itself raises the
				// usual property notifications.
				InventId = fromDiskAsThisType.InventId;
			}
			gotVal = GetOriginalFieldValue("CurrencyId", out origVal);
			if (!gotVal)
				origVal = CurrencyId;
			if (!(object.Equals(origVal, fromDiskAsThisType.CurrencyId)))
			{
				if (gotVal && !(object.Equals(CurrencyId, fromDiskAsThisType.CurrencyId)))
					throw new MergePropertyException("InvtForeignPrice", "CurrencyId", CurrencyId, fromDiskAsThisType.CurrencyId);
				CurrencyId = fromDiskAsThisType.CurrencyId;
			}
			gotVal = GetOriginalFieldValue("LastPurPrice", out origVal);
			if (!gotVal)
				origVal = LastPurPrice;
			if (!(object.Equals(origVal, fromDiskAsThisType.LastPurPrice)))
			{
				if (gotVal && !(object.Equals(LastPurPrice, fromDiskAsThisType.LastPurPrice)))
					throw new MergePropertyException("InvtForeignPrice", "LastPurPrice", LastPurPrice, fromDiskAsThisType.LastPurPrice);
				LastPurPrice = fromDiskAsThisType.LastPurPrice;
			}

			// throwIfMergeRequired is used only here; the field checks above throw on conflict
			// regardless of it.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);

		}
		#endregion // virtual methods

		
		protected override Entity NewBasedOnCurrent()
		{
			// The copy is loaded by this entity's DHO key rather than copied field by field.
			InvtForeignPrice clone = new InvtForeignPrice();
			clone.LoadByKey(this.DHO.Key);
			return clone;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			this.Load(keyInfo);
		}

		#region static methods

		public static int DeleteAll()
		{
			Int32 numDeleted = 0;
			try
			{
				// On a handled failure outside a transaction this returns 0, the same as when
				// nothing was deleted.
				numDeleted = InvtForeignPriceDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return numDeleted;
		}

		public static long CountAll()
		{
			Int64 numThis = 0;
			try
			{
				// A handled failure outside a transaction yields 0.
				numThis = InvtForeignPriceDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return numThis;
		}

		public static bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				// A handled failure outside a transaction yields false, which callers cannot tell
				// apart from an empty table.
				result = InvtForeignPriceDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}

		public static void Delete(int inventId, int currencyId)
		{
			try
			{
				// The single key is wrapped in a one-element array for the DLO's batch delete.
				InvtForeignPriceDLO.Instance.DeleteKeys(new KeyInfo<InvFPrcKey>[]{ new KeyInfo<InvFPrcKey>(new InvFPrcKey(inventId, currencyId))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}

		public bool Load(int inventId, int currencyId)
		{
			// TryLoad reports a missing row as false, and only a successful load signals the
			// whole-entity change with an empty property name.
			bool success = TryLoad(new KeyInfo<InvFPrcKey>(new InvFPrcKey(inventId, currencyId)));
			if (success)
			{
				PostPropertySet("",null);
			}
			return success;
		}

		public void LoadExists(int inventId, int currencyId)
		{
			// Unlike Load, this uses the base Load, returns nothing, and signals PostPropertySet
			// unconditionally, so it expects the row to exist.
			base.Load(new KeyInfo<InvFPrcKey>(new InvFPrcKey(inventId, currencyId)));
			PostPropertySet("",null);
		}

		public static bool DoesExist(int inventId, int currencyId)
		{
			bool gotResult = false;
			try
			{
				// A handled failure outside a transaction yields false, the same as a missing row.
				gotResult = Entity.DoesEntityExist(new KeyInfo<InvFPrcKey>(new InvFPrcKey(inventId, currencyId)), InvtForeignPriceDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return gotResult;
		}

		public static void Delete(EntityFilter filter)
		{
			try
			{
				// Deletes every row matched by the filter through the same error rule as the keyed
				// delete.
				InvtForeignPriceDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}

		#endregion
		#region static events

		public static event SavedEventHandler InvtForeignPriceSaved
		{
			// Handlers are registered with the base class under this exact type, so saves of other
			// entity types do not reach them.
			add {  AddStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.InvtForeignPrice)); }
			remove {  RemoveStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.InvtForeignPrice)); }
		}

		public static event DeletedEventHandler InvtForeignPriceDeleted
		{
			add {  AddStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.InvtForeignPrice)); }
			remove {  RemoveStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.InvtForeignPrice)); }
		}

		#endregion

	}
}
