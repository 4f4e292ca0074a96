/*
 * Represents a sales-order line keyed by order id and line number, building on OrderQuoteLine. It
 * keeps its fields in an SOLineDHO and sends storage calls to the SOLineDLO singleton with
 * ConnectionManager's global operation. Each setter here writes to the DHO between PrePropertySet
 * and PostPropertySet, and only when the value changes. Merge reconciles this instance, field by
 * field, with a copy read from storage. The static helpers rethrow database errors inside a
 * transaction and otherwise pass them to DomainExceptionHandler. Tax lines live in a lazily
 * created SOLineTList.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Diagnostics;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.Simply.DataAccess;
	using global::Simply.Domain.Utility;
	using Sage.Simply.Common;
	using Sage.Simply.Domain.Entities.Collections;

	public class SOLine : OrderQuoteLine
	{
        /// <summary>
        /// These are the maximum lengths enforced by the ValidateStringLength attributes on
        /// PartCode, Units and Desc below.
        /// </summary>
        public const int LENGTH_PART_CODE = 52;
        public const int LENGTH_UNITS = 15;
        public const int LENGTH_DESC = 255;

			public SOLine ()
			: base ()
		{
			// Every constructor sets MergeRule to Server_Wins, so any new constructor should do
			// the same.
			this.MergeRule = TableMergeRule.Server_Wins;
		}

		public SOLine (ITracksChanges parent, string parentPropertyName)
			: base (parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.Server_Wins;
		}

		public SOLine (ITracksChanges parent, string parentPropertyName, SOLineDHO dho)
			: base (parent, parentPropertyName)
		{
			// Attaches the supplied DHO so that every property of this entity reads from and
			// writes to it.
			this.SetDHO (dho);
			this.MergeRule = TableMergeRule.Server_Wins;
		}

		public SOLine (int orderId, short lineNum)
			: base ()
		{
			// Writes the key fields straight to the DHO, bypassing the property setters. The
			// parameterless Load() later reads them back as the key.
			this.MyDHO.OrderId = orderId;
			this.MyDHO.LineNum = lineNum;

			this.MergeRule = TableMergeRule.Server_Wins;
		}

		protected SOLineDHO MyDHO
		{
            [DebuggerStepThrough]
			get
			{
				// The cast relies on CreateDHO producing an SOLineDHO; any other DHO type makes
				// every property access throw.
				return (SOLineDHO)this.DHO;
			}
		}
		
		public KeyInfo<KeyInfoWrapper.SOLineKey> Key
		{
            [DebuggerStepThrough]
            get { return (KeyInfo<KeyInfoWrapper.SOLineKey>)this.MyDHO.Key; }

		}
		
		protected override EntityDLO DLO
		{
			get
			{
				return SOLineDLO.Instance;
			}
		}

		//********************** Properties **************************
		[ValidateStringLength(MaxLength = LENGTH_PART_CODE)]
		public override string PartCode
		{
			get { return base.PartCode; }
			set { base.PartCode = value; }
		}

		[ValidateStringLength(MaxLength = LENGTH_UNITS)]
		public override string Units
		{
			get { return base.Units; }
			set { base.Units = value; }
		}

		[ValidateStringLength(MaxLength = LENGTH_DESC)]
		public override string Desc
		{
			get { return base.Desc; }
			set { base.Desc = value; }
		}

		public virtual int PrcListId
		{
            [DebuggerStepThrough]
			get 
			{ 
				return this.MyDHO.PrcListId; 
			}
			
			set 
			{
				// The check compares against the current getter, so assigning an equal value
				// raises no PrePropertySet or PostPropertySet.
				if (PrcListId != value)
				{
					PrePropertySet("PrcListId", PrcListId, value);
					try
					{
						this.MyDHO.PrcListId = value;
					}
					finally
					{
						// PostPropertySet sits in finally, so it runs even when the DHO write
						// throws.
						PostPropertySet("PrcListId", value);
					}
				}
			}
		}

		public virtual double BasePrice
		{
            [DebuggerStepThrough]
			get 
			{ 
				return this.MyDHO.BasePrice; 
			}
			
			set 
			{
				// The comparison of doubles is exact. For example, 1.0 and 1.0000001 count as a
				// change and take the notification path.
				if (BasePrice != value)
				{
					PrePropertySet("BasePrice", BasePrice, value);
					try
					{
						this.MyDHO.BasePrice = value;
					}
					finally
					{
						PostPropertySet("BasePrice", value);
					}
				}
			}
		}

		public virtual double LineDisc
		{
            [DebuggerStepThrough]
			get 
			{ 
				return this.MyDHO.LineDisc; 
			}
			
			set 
			{
				if (LineDisc != value)
				{
					PrePropertySet("LineDisc", LineDisc, value);
					try
					{
						this.MyDHO.LineDisc = value;
					}
					finally
					{
						PostPropertySet("LineDisc", value);
					}
				}
			}
		}

		public virtual bool DefBsPric
		{
            [DebuggerStepThrough]
			get 
			{ 
				return this.MyDHO.DefBsPric; 
			}
			
			set 
			{
				if (DefBsPric != value)
				{
					PrePropertySet("DefBsPric", DefBsPric, value);
					try
					{
						this.MyDHO.DefBsPric = value;
					}
					finally
					{
						PostPropertySet("DefBsPric", value);
					}
				}
			}
		}

        public override int LockNextPID()
        {
            // LockNextPID, GetNextPID and IsStatusChanged have no DatabaseException handling,
            // unlike the static helpers below, so database errors reach the caller.
            return SOLineDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return SOLineDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return SOLineDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            return new SOLine();
        }
	
		//**********************************************************************
		protected override EntityDHO CreateDHO()
		{
			return new SOLineDHO();
		}

		public override bool Load()
		{
			// Uses the key already held in the DHO, for example one set by the SOLine(orderId,
			// lineNum) constructor.
			bool result = Load(this.MyDHO.OrderId, this.MyDHO.LineNum);
			if (result)
				PostPropertySet("", null);

			return result;
		}

		public bool LoadWithChildren(int orderId, short lineNum)
		{
			// Builds the same composite key from orderId and lineNum that Load, Delete and
			// DoesExist use.
			return LoadWithChildren(new KeyInfo<KeyInfoWrapper.SOLineKey>(new KeyInfoWrapper.SOLineKey(orderId, lineNum)));
		}

		public override void RejectChanges()
		{
			base.RejectChanges ();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal ();
			this.MyDHO.OrderId = 0;
			this.MyDHO.LineNum = 0;
		}

		/// <summary>
		/// Given an object of the same type as this entity representing the data to be saved on the server versus local data
		/// update this object's (client instance) record so that is can be resaved.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// A null or non-SOLine argument leaves objFromDisk null and triggers the exception on
			// the next line.
			SOLine objFromDisk = fromDisk as SOLine;
			if (objFromDisk == null)
				throw new MergePropertyException("SOLine", "none", this, null);

			object origValue = null;
			bool wasChanged;

			// Every field block follows one pattern. GetOriginalFieldValue reports whether the
			// field changed locally and gives its original value. If the original equals the disk
			// value, nothing happens. Otherwise a local change to a value other than the disk
			// value throws, and any other case takes the disk value through the setter. Example:
			// original Quantity 5 and disk 7; an unchanged local 5 becomes 7, a local 6 throws,
			// and a local 7 is assigned 7 again.
			wasChanged = GetOriginalFieldValue("OrderId", out origValue);
			// When no original value comes back, the current value stands in. That includes a
			// string field whose original was null.
			if (origValue == null) origValue = OrderId;
			// Object.Equals compares boxed values, so the original and the disk value must have
			// the same runtime type to be equal.
			if (!Object.Equals(origValue, objFromDisk.OrderId))
			{
				if (wasChanged && !Object.Equals(OrderId, objFromDisk.OrderId))
				{
					// Fields earlier in the sequence have already taken their disk values when a
					// later field throws, and this method does not undo them.
					throw new MergePropertyException("SOLine", "OrderId", OrderId, objFromDisk.OrderId);
				}
				else
				{
					OrderId = objFromDisk.OrderId;
				}
			}
			wasChanged = GetOriginalFieldValue("LineNum", out origValue);
			if (origValue == null) origValue = LineNum;
			if (!Object.Equals(origValue, objFromDisk.LineNum))
			{
				if (wasChanged && !Object.Equals(LineNum, objFromDisk.LineNum))
				{
					throw new MergePropertyException("SOLine", "LineNum", LineNum, objFromDisk.LineNum);
				}
				else
				{
					LineNum = objFromDisk.LineNum;
				}
			}
			wasChanged = GetOriginalFieldValue("InventId", out origValue);
			if (origValue == null) origValue = InventId;
			if (!Object.Equals(origValue, objFromDisk.InventId))
			{
				if (wasChanged && !Object.Equals(InventId, objFromDisk.InventId))
				{
					throw new MergePropertyException("SOLine", "InventId", InventId, objFromDisk.InventId);
				}
				else
				{
					InventId = objFromDisk.InventId;
				}
			}
			wasChanged = GetOriginalFieldValue("PartCode", out origValue);
			if (origValue == null) origValue = PartCode;
			if (!Object.Equals(origValue, objFromDisk.PartCode))
			{
				if (wasChanged && !Object.Equals(PartCode, objFromDisk.PartCode))
				{
					throw new MergePropertyException("SOLine", "PartCode", PartCode, objFromDisk.PartCode);
				}
				else
				{
					PartCode = objFromDisk.PartCode;
				}
			}
			wasChanged = GetOriginalFieldValue("Quantity", out origValue);
			if (origValue == null) origValue = Quantity;
			if (!Object.Equals(origValue, objFromDisk.Quantity))
			{
				if (wasChanged && !Object.Equals(Quantity, objFromDisk.Quantity))
				{
					throw new MergePropertyException("SOLine", "Quantity", Quantity, objFromDisk.Quantity);
				}
				else
				{
					Quantity = objFromDisk.Quantity;
				}
			}
			wasChanged = GetOriginalFieldValue("Ordered", out origValue);
			if (origValue == null) origValue = Ordered;
			if (!Object.Equals(origValue, objFromDisk.Ordered))
			{
				if (wasChanged && !Object.Equals(Ordered, objFromDisk.Ordered))
				{
					throw new MergePropertyException("SOLine", "Ordered", Ordered, objFromDisk.Ordered);
				}
				else
				{
					Ordered = objFromDisk.Ordered;
				}
			}
			wasChanged = GetOriginalFieldValue("Remaining", out origValue);
			if (origValue == null) origValue = Remaining;
			if (!Object.Equals(origValue, objFromDisk.Remaining))
			{
				if (wasChanged && !Object.Equals(Remaining, objFromDisk.Remaining))
				{
					throw new MergePropertyException("SOLine", "Remaining", Remaining, objFromDisk.Remaining);
				}
				else
				{
					Remaining = objFromDisk.Remaining;
				}
			}
			wasChanged = GetOriginalFieldValue("Units", out origValue);
			if (origValue == null) origValue = Units;
			if (!Object.Equals(origValue, objFromDisk.Units))
			{
				if (wasChanged && !Object.Equals(Units, objFromDisk.Units))
				{
					throw new MergePropertyException("SOLine", "Units", Units, objFromDisk.Units);
				}
				else
				{
					Units = objFromDisk.Units;
				}
			}
			wasChanged = GetOriginalFieldValue("UnitType", out origValue);
			if (origValue == null) origValue = UnitType;
			if (!Object.Equals(origValue, objFromDisk.UnitType))
			{
				if (wasChanged && !Object.Equals(UnitType, objFromDisk.UnitType))
				{
					throw new MergePropertyException("SOLine", "UnitType", UnitType, objFromDisk.UnitType);
				}
				else
				{
					UnitType = objFromDisk.UnitType;
				}
			}
			wasChanged = GetOriginalFieldValue("Desc", out origValue);
			if (origValue == null) origValue = Desc;
			if (!Object.Equals(origValue, objFromDisk.Desc))
			{
				if (wasChanged && !Object.Equals(Desc, objFromDisk.Desc))
				{
					throw new MergePropertyException("SOLine", "Desc", Desc, objFromDisk.Desc);
				}
				else
				{
					Desc = objFromDisk.Desc;
				}
			}
			wasChanged = GetOriginalFieldValue("Price", out origValue);
			if (origValue == null) origValue = Price;
			if (!Object.Equals(origValue, objFromDisk.Price))
			{
				if (wasChanged && !Object.Equals(Price, objFromDisk.Price))
				{
					throw new MergePropertyException("SOLine", "Price", Price, objFromDisk.Price);
				}
				else
				{
					Price = objFromDisk.Price;
				}
			}
			wasChanged = GetOriginalFieldValue("TaxCode", out origValue);
			if (origValue == null) origValue = TaxCode;
			if (!Object.Equals(origValue, objFromDisk.TaxCode))
			{
				if (wasChanged && !Object.Equals(TaxCode, objFromDisk.TaxCode))
				{
					throw new MergePropertyException("SOLine", "TaxCode", TaxCode, objFromDisk.TaxCode);
				}
				else
				{
					TaxCode = objFromDisk.TaxCode;
				}
			}
			wasChanged = GetOriginalFieldValue("TaxRev", out origValue);
			if (origValue == null) origValue = TaxRev;
			if (!Object.Equals(origValue, objFromDisk.TaxRev))
			{
				if (wasChanged && !Object.Equals(TaxRev, objFromDisk.TaxRev))
				{
					throw new MergePropertyException("SOLine", "TaxRev", TaxRev, objFromDisk.TaxRev);
				}
				else
				{
					TaxRev = objFromDisk.TaxRev;
				}
			}
			wasChanged = GetOriginalFieldValue("HaveFreight", out origValue);
			if (origValue == null) origValue = HaveFreight;
			if (!Object.Equals(origValue, objFromDisk.HaveFreight))
			{
				if (wasChanged && !Object.Equals(HaveFreight, objFromDisk.HaveFreight))
				{
					throw new MergePropertyException("SOLine", "HaveFreight", HaveFreight, objFromDisk.HaveFreight);
				}
				else
				{
					HaveFreight = objFromDisk.HaveFreight;
				}
			}
			wasChanged = GetOriginalFieldValue("Amount", out origValue);
			if (origValue == null) origValue = Amount;
			if (!Object.Equals(origValue, objFromDisk.Amount))
			{
				if (wasChanged && !Object.Equals(Amount, objFromDisk.Amount))
				{
					throw new MergePropertyException("SOLine", "Amount", Amount, objFromDisk.Amount);
				}
				else
				{
					Amount = objFromDisk.Amount;
				}
			}
			wasChanged = GetOriginalFieldValue("AcctId", out origValue);
			if (origValue == null) origValue = AcctId;
			if (!Object.Equals(origValue, objFromDisk.AcctId))
			{
				if (wasChanged && !Object.Equals(AcctId, objFromDisk.AcctId))
				{
					throw new MergePropertyException("SOLine", "AcctId", AcctId, objFromDisk.AcctId);
				}
				else
				{
					AcctId = objFromDisk.AcctId;
				}
			}
			wasChanged = GetOriginalFieldValue("InvItem", out origValue);
			if (origValue == null) origValue = InvItem;
			if (!Object.Equals(origValue, objFromDisk.InvItem))
			{
				if (wasChanged && !Object.Equals(InvItem, objFromDisk.InvItem))
				{
					throw new MergePropertyException("SOLine", "InvItem", InvItem, objFromDisk.InvItem);
				}
				else
				{
					InvItem = objFromDisk.InvItem;
				}
			}
			wasChanged = GetOriginalFieldValue("AcctDptId", out origValue);
			if (origValue == null) origValue = AcctDptId;
			if (!Object.Equals(origValue, objFromDisk.AcctDptId))
			{
				if (wasChanged && !Object.Equals(AcctDptId, objFromDisk.AcctDptId))
				{
					throw new MergePropertyException("SOLine", "AcctDptId", AcctDptId, objFromDisk.AcctDptId);
				}
				else
				{
					AcctDptId = objFromDisk.AcctDptId;
				}
			}
			wasChanged = GetOriginalFieldValue("InvLocId", out origValue);
			if (origValue == null) origValue = InvLocId;
			if (!Object.Equals(origValue, objFromDisk.InvLocId))
			{
				if (wasChanged && !Object.Equals(InvLocId, objFromDisk.InvLocId))
				{
					throw new MergePropertyException("SOLine", "InvLocId", InvLocId, objFromDisk.InvLocId);
				}
				else
				{
					InvLocId = objFromDisk.InvLocId;
				}
			}
			wasChanged = GetOriginalFieldValue("DefPrc", out origValue);
			if (origValue == null) origValue = DefPrc;
			if (!Object.Equals(origValue, objFromDisk.DefPrc))
			{
				if (wasChanged && !Object.Equals(DefPrc, objFromDisk.DefPrc))
				{
					throw new MergePropertyException("SOLine", "DefPrc", DefPrc, objFromDisk.DefPrc);
				}
				else
				{
					DefPrc = objFromDisk.DefPrc;
				}
			}
			// PrcListId, BasePrice, LineDisc and DefBsPric are the fields declared in this class;
			// the fields above come through OrderQuoteLine.
			wasChanged = GetOriginalFieldValue("PrcListId", out origValue);
			if (origValue == null) origValue = PrcListId;
			if (!Object.Equals(origValue, objFromDisk.PrcListId))
			{
				if (wasChanged && !Object.Equals(PrcListId, objFromDisk.PrcListId))
				{
					throw new MergePropertyException("SOLine", "PrcListId", PrcListId, objFromDisk.PrcListId);
				}
				else
				{
					PrcListId = objFromDisk.PrcListId;
				}
			}
			wasChanged = GetOriginalFieldValue("BasePrice", out origValue);
			if (origValue == null) origValue = BasePrice;
			if (!Object.Equals(origValue, objFromDisk.BasePrice))
			{
				if (wasChanged && !Object.Equals(BasePrice, objFromDisk.BasePrice))
				{
					throw new MergePropertyException("SOLine", "BasePrice", BasePrice, objFromDisk.BasePrice);
				}
				else
				{
					BasePrice = objFromDisk.BasePrice;
				}
			}
			wasChanged = GetOriginalFieldValue("LineDisc", out origValue);
			if (origValue == null) origValue = LineDisc;
			if (!Object.Equals(origValue, objFromDisk.LineDisc))
			{
				if (wasChanged && !Object.Equals(LineDisc, objFromDisk.LineDisc))
				{
					throw new MergePropertyException("SOLine", "LineDisc", LineDisc, objFromDisk.LineDisc);
				}
				else
				{
					LineDisc = objFromDisk.LineDisc;
				}
			}
			wasChanged = GetOriginalFieldValue("DefBsPric", out origValue);
			if (origValue == null) origValue = DefBsPric;
			if (!Object.Equals(origValue, objFromDisk.DefBsPric))
			{
				if (wasChanged && !Object.Equals(DefBsPric, objFromDisk.DefBsPric))
				{
					throw new MergePropertyException("SOLine", "DefBsPric", DefBsPric, objFromDisk.DefBsPric);
				}
				else
				{
					DefBsPric = objFromDisk.DefBsPric;
				}
			}

			// Runs only after every field above has merged without a conflict.
			// throwIfMergeRequired is passed on only to this call.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Entity NewBasedOnCurrent()
		{
			// Makes a fresh SOLine and loads it by this entity's DHO key. Unlike Load(int, short),
			// this path makes no PostPropertySet call.
			SOLine objCurrent = new SOLine();
			objCurrent.LoadByKey(this.DHO.Key);
			return objCurrent;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

        public static int DeleteAll ()
        {
            int deleted = 0;

            try
            {
                deleted = SOLineDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dex)
            {
                // Inside a transaction, the exception goes up to the caller. Outside one, the
                // handler is called and deleted stays 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(dex);
            }

            return deleted;
        }
	
		public static long CountAll ()
		{
			long count = 0;

			try
			{
				count = SOLineDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
                // The same rule applies here: outside a transaction, a handled error leaves count
                // at 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(dex);
			}

			return count;
		}

		public static bool DoesAnyExist()
		{
			bool result = false;

			try
			{
				result = SOLineDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
                // A handled error outside a transaction returns false, which a caller cannot tell
                // apart from an empty table.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(dex);
			}
			return result;
		}

		public static void Delete(int orderId, short lineNum)
		{
			try
			{
				// Wraps the single composite key in a one-element array for DeleteKeys.
				SOLineDLO.Instance.DeleteKeys(new KeyInfoBase [] {new KeyInfo<KeyInfoWrapper.SOLineKey>(new KeyInfoWrapper.SOLineKey(orderId, lineNum))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(dex);
			}
		}

		public bool Load(int orderId, short lineNum)
		{
			// PostPropertySet runs only when TryLoad succeeds; a failed load returns false without
			// it.
			bool success = TryLoad(new KeyInfo<KeyInfoWrapper.SOLineKey>(new KeyInfoWrapper.SOLineKey(orderId, lineNum)));
			if (success)
				PostPropertySet("", null);

			return success;
		}

        public void LoadExists(int orderId, short lineNum)
        {
            // Unlike Load(int, short), there is no success check, and PostPropertySet runs right
            // after base.Load returns.
            base.Load(new KeyInfo<KeyInfoWrapper.SOLineKey>(new KeyInfoWrapper.SOLineKey(orderId, lineNum)));
            PostPropertySet("", null);
        }

		public static bool DoesExist(int orderId, short lineNum)
		{
            bool result = false;

            try
            {
                result = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.SOLineKey>(new KeyInfoWrapper.SOLineKey(orderId, lineNum)), SOLineDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(dex);
            }

            // On a handled error outside a transaction, this returns false, just as for a missing
            // row.
            return result;
		}

		public static void Delete(EntityFilter filter)
		{
			try
			{
				// Deletes the rows matched by the filter through the DLO, with the same
				// transaction-dependent error handling.
				SOLineDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(dex);
			}
		}

		public static event SavedEventHandler SOLineSaved
		{
			// The handlers are kept in Entity's static registry under typeof(SOLine), not in a
			// field of this class.
			add { Entity.AddStaticSavedEventHandler(value, typeof(SOLine)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(SOLine)); }
		}

		public static event DeletedEventHandler SOLineDeleted
		{
			add { Entity.AddStaticDeletedEventHandler(value, typeof(SOLine)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(SOLine)); }
		}

		public override SimplyEntityList TaxLines
		{
			get
			{
				// Creates an empty SOLineTList on first read. If TaxLines is set to null, the next
				// read creates a new empty list.
				if (base.TaxLines == null)
					base.TaxLines = new SOLineTList();

				return base.TaxLines;
			}
			set { base.TaxLines = value; }
		}

		public override void AddToTaxLineLst(OrderQuoteLineDetail taxLine)
		{
			((SOLineTList)TaxLines).Add((SOLineT)taxLine);
		}
	}
}
