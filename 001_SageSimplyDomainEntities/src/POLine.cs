/*
 * Represents one purchase-order line whose data lives in a POLineDHO, read through MyDHO and the
 * properties built on it, with each change announced through PrePropertySet and PostPropertySet.
 * Data access goes to the POLineDLO singleton, always passing ConnectionManager's GlobalOperation,
 * and the static helpers share one error rule: rethrow inside a transaction, otherwise hand the
 * error to DomainExceptionHandler and return a default. Merge reconciles this instance with a copy
 * just read from storage, field by field, and then hands off to PerformSpecialMerging. Tax lines
 * are kept in a POLineTList that is created on first access and filled through AddToTaxLineLst.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
   /// <summary>
   /// This object represents a simply POLine entity object.
   /// </summary>
   public class POLine : OrderQuoteLine
   {
      /// <summary>
      /// Maximum lengths enforced by the ValidateStringLength attributes on PartCode, Units and
      /// Desc below. Changing a value here changes the validation limit for that property.
      /// </summary>
      public const int LENGTH_PART_CODE = 52;
      public const int LENGTH_UNITS = 15;
      public const int LENGTH_DESC = 255;

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This constructor is required for use as a base in our generated child classes.
      /// </summary>
      public POLine() : base()
      {
         // Each of the four constructors sets this same merge rule, so the rule does not depend on
         // which constructor created the line.
         this.MergeRule = TableMergeRule.AlwaysOverwrite;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This constructor is required for use as a base in our generated child classes.
      /// </summary>
      public POLine(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
      {
         // Same merge rule as the parameterless constructor; the parent and property name go to
         // the base for change tracking.
         this.MergeRule = TableMergeRule.AlwaysOverwrite;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This constructor is required for use as a base in our generated child classes.
      /// </summary>
      public POLine(ITracksChanges parent, string parentPropertyName, POLineDHO dho) : base(parent, parentPropertyName)
      {
         // Adopts the supplied DHO, so MyDHO and every property read or write on this entity go
         // through it.
         this.SetDHO(dho);
         this.MergeRule = TableMergeRule.AlwaysOverwrite;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This constructor is used to create a POLine without loading it.
      /// </summary>
      public POLine(int orderId, short lineNum)
      {
         // Sets only the two key fields and loads nothing. A later Load() reads exactly these
         // fields, so new POLine(5, 2).Load() looks up the line keyed (5, 2). MyDHO is used here,
         // so the base constructor must already have provided a DHO.
         MyDHO.OrderId = orderId;
         MyDHO.LineNum = lineNum;
         this.MergeRule = TableMergeRule.AlwaysOverwrite;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// A quick internal reference to the specific type of DHO that supports our DB access.
      /// </summary>
      protected POLineDHO MyDHO
      {
         // The cast throws InvalidCastException if the DHO is not a POLineDHO. CreateDHO below
         // returns a POLineDHO, which keeps the cast valid for DHOs made through it.
         get { return (POLineDHO)this.DHO; }
      }

      //--------------------------------------------------------------------------------
      public KeyInfo<POLineKey> Key
      {
         // Wraps the DHO's key as a typed KeyInfo; the cast fails if the DHO holds a key of any
         // other type.
         get { return (KeyInfo<POLineKey>)MyDHO.Key; }
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Property gives access to our POLineDLO class which we use to call static data access methods.
      /// </summary>
      protected override EntityDLO DLO
      {
         // Every instance shares the one POLineDLO singleton for data access.
         get { return POLineDLO.Instance; }
      }

      //--------------------------------------------------------------------------------
      [ValidateStringLength(MaxLength= LENGTH_PART_CODE)]
      public override string PartCode
      {
         // Overridden only to attach the length limit; the value is still stored and read by the
         // base property.
         get { return base.PartCode; }
         set { base.PartCode = value; }
      }

      //--------------------------------------------------------------------------------
      [ValidateStringLength(MaxLength= LENGTH_UNITS)]
      public override string Units
      {
         // Same pass-through as PartCode, with the LENGTH_UNITS limit.
         get { return base.Units; }
         set { base.Units = value; }
      }

      //--------------------------------------------------------------------------------
      [ValidateStringLength(MaxLength= LENGTH_DESC)]
      public override string Desc
      {
         // Same pass-through as PartCode, with the LENGTH_DESC limit.
         get { return base.Desc; }
         set { base.Desc = value; }
      }

      //--------------------------------------------------------------------------------
      public virtual double TaxAmt
      {
         // Read straight from the DHO, with no caching on the entity.
         get { return MyDHO.TaxAmt; }
         set
         {
            // An unchanged value raises no notifications. The comparison is exact, so
            // 0.30000000000000004 and 0.3 count as different values, and NaN always counts as a
            // change because NaN != NaN.
            if (this.TaxAmt != value)
            {
               // PrePropertySet receives the old value, read before the DHO is written, and the
               // new one.
               this.PrePropertySet("TaxAmt", this.TaxAmt, value);
               try
               {
                  MyDHO.TaxAmt = value;
               }
               finally
               {
                  // Runs in finally, so PostPropertySet is called even if the DHO assignment
                  // throws.
                  this.PostPropertySet("TaxAmt", value);
               }
            }
         }
      }

      //--------------------------------------------------------------------------------
      public virtual double DutyPer
      {
         get { return MyDHO.DutyPer; }
         set
         {
            // Same guard as TaxAmt: exact double comparison, and no notification when nothing
            // changes.
            if (this.DutyPer != value)
            {
               this.PrePropertySet("DutyPer", this.DutyPer, value);
               try
               {
                  MyDHO.DutyPer = value;
               }
               finally
               {
                  // As with TaxAmt, the finally block makes sure the post notification runs after
                  // the assignment, even if that assignment fails.
                  this.PostPropertySet("DutyPer", value);
               }
            }
         }
      }

      //--------------------------------------------------------------------------------
      public virtual double DutyAmt
      {
         get { return MyDHO.DutyAmt; }
         set
         {
            // Same guard and notification pattern as TaxAmt and DutyPer.
            if (this.DutyAmt != value)
            {
               this.PrePropertySet("DutyAmt", this.DutyAmt, value);
               try
               {
                  MyDHO.DutyAmt = value;
               }
               finally
               {
                  this.PostPropertySet("DutyAmt", value);
               }
            }
         }
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This method should only be called on Save.  This method is designed for PIDs
      /// which do not start immediately for a given table.  So a table specific lock must
      /// be used.
      /// </summary>
      public override Int32 LockNextPID()
      {
         // Runs on the shared global operation, so the lock joins whatever work that operation is
         // carrying.
         return POLineDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This method returns the next PID for a particular SimplyEntity.
      /// </summary>
      public override Int32 GetNextPID()
      {
         // Unlike LockNextPID, this only asks for the next PID and takes no lock.
         return POLineDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This method returns whether the status has changed for a particular SimplyEntity.
      /// </summary>
      public override bool IsStatusChanged()
      {
         // The result comes from the DLO singleton and the global operation, not from this
         // instance's fields.
         return POLineDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Creates a new instance of this entity type.  This method is primarily used by the UntypedValuesSimplyEntity.
      /// </summary>
      public override SimplyEntity CreateInstance()
      {
         // Returns a blank line with no key and no loaded data, made by the parameterless
         // constructor.
         return new POLine();
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Creates a new DHO instance for this type.  Primarily used by the DLO machinery.
      /// </summary>
      protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
      {
         // Always a POLineDHO, which keeps the cast in MyDHO valid.
         return new POLineDHO();
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Loads and entities properties.  The instnace must already have its keys set.  Returns false if no
      /// matching objects are found.
      /// </summary>
      public override bool Load()
      {
         // Uses the key already held in the DHO. The overload called here makes its own
         // PostPropertySet("", null) call on success, so a successful Load() makes that call
         // twice.
         bool success = this.Load(MyDHO.OrderId, MyDHO.LineNum);
         if (success)
         {
            this.PostPropertySet("", null);
         }
         return success;
      }


      //--------------------------------------------------------------------------------
      public bool LoadWithChildren(int orderId, short lineNum)
      {
         // Builds the composite (orderId, lineNum) key in the same way as Load and Delete, then
         // defers to the inherited key-based load.
         return LoadWithChildren(new KeyInfo<POLineKey>(new POLineKey(orderId, lineNum)));
      }

      //--------------------------------------------------------------------------------
      public override void RejectChanges()
      {
         base.RejectChanges();
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Resets the entire SimplyEntity to a Added state.
      /// </summary>
      protected override void ResetAsAddedInternal()
      {
         // The key fields are cleared after the base reset, so a line keyed (5, 2) comes out keyed
         // (0, 0) and no longer points at its former row.
         base.ResetAsAddedInternal();
         MyDHO.OrderId = 0;
         MyDHO.LineNum = 0;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Merges this instance and the passed in instance just read from the database.  Will throw
      /// MergePropertyException if attempts to merge two different values.
      /// </summary>
      public override void Merge(object fromDisk, bool throwIfMergeRequired)
      {
         // The as-cast gives null both for a null argument and for an object of another type, and
         // either case throws before any field is touched.
         POLine fromDiskCasted = fromDisk as POLine;
         if (fromDiskCasted == null)
         {
            throw new MergePropertyException("POLine", "none", this, null);
         }

         object original;
         bool hasOriginal;

         // Rule used for every field below: original is the value GetOriginalFieldValue reports,
         // or the current value if it reports none. If storage still equals original, nothing
         // happens. Otherwise, a reported original plus a current value that also differs from
         // storage is a conflict and throws; in every other case the stored value is copied in.
         // Example: Quantity loaded as 10, edited to 12, storage now 15 throws; storage 12 takes
         // 12; no original, current 10, storage 15 takes 15.
         hasOriginal = this.GetOriginalFieldValue("OrderId", out original);

         if (!hasOriginal)
         {
            // With no original reported, the current value serves as the baseline, so any
            // difference from storage is copied in without a conflict check.
            original = this.OrderId;
         }
         if (!object.Equals(original, fromDiskCasted.OrderId))
         {
            if (hasOriginal && !object.Equals(this.OrderId, fromDiskCasted.OrderId))
            {
               throw new MergePropertyException("POLine", "OrderId", this.OrderId, fromDiskCasted.OrderId);
            }
            else
            {
               // Reached when storage differs and either no original was reported or the local
               // value already equals storage.
               this.OrderId = fromDiskCasted.OrderId;
            }
         }

         // Fields are checked in a fixed order. A throw on a later field leaves the earlier fields
         // already overwritten from storage.
         hasOriginal = this.GetOriginalFieldValue("LineNum", out original);

         if (!hasOriginal)
         {
            original = this.LineNum;
         }
         if (!object.Equals(original, fromDiskCasted.LineNum))
         {
            if (hasOriginal && !object.Equals(this.LineNum, fromDiskCasted.LineNum))
            {
               throw new MergePropertyException("POLine", "LineNum", this.LineNum, fromDiskCasted.LineNum);
            }
            else
            {
               this.LineNum = fromDiskCasted.LineNum;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("InventId", out original);

         if (!hasOriginal)
         {
            original = this.InventId;
         }
         if (!object.Equals(original, fromDiskCasted.InventId))
         {
            if (hasOriginal && !object.Equals(this.InventId, fromDiskCasted.InventId))
            {
               throw new MergePropertyException("POLine", "InventId", this.InventId, fromDiskCasted.InventId);
            }
            else
            {
               this.InventId = fromDiskCasted.InventId;
            }
         }

         // object.Equals compares strings by value and case-sensitively; two nulls count as equal,
         // and null against "" counts as a change.
         hasOriginal = this.GetOriginalFieldValue("PartCode", out original);

         if (!hasOriginal)
         {
            original = this.PartCode;
         }
         if (!object.Equals(original, fromDiskCasted.PartCode))
         {
            if (hasOriginal && !object.Equals(this.PartCode, fromDiskCasted.PartCode))
            {
               throw new MergePropertyException("POLine", "PartCode", this.PartCode, fromDiskCasted.PartCode);
            }
            else
            {
               this.PartCode = fromDiskCasted.PartCode;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("Quantity", out original);

         if (!hasOriginal)
         {
            original = this.Quantity;
         }
         if (!object.Equals(original, fromDiskCasted.Quantity))
         {
            if (hasOriginal && !object.Equals(this.Quantity, fromDiskCasted.Quantity))
            {
               throw new MergePropertyException("POLine", "Quantity", this.Quantity, fromDiskCasted.Quantity);
            }
            else
            {
               this.Quantity = fromDiskCasted.Quantity;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("Ordered", out original);

         if (!hasOriginal)
         {
            original = this.Ordered;
         }
         if (!object.Equals(original, fromDiskCasted.Ordered))
         {
            if (hasOriginal && !object.Equals(this.Ordered, fromDiskCasted.Ordered))
            {
               throw new MergePropertyException("POLine", "Ordered", this.Ordered, fromDiskCasted.Ordered);
            }
            else
            {
               this.Ordered = fromDiskCasted.Ordered;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("Remaining", out original);

         if (!hasOriginal)
         {
            original = this.Remaining;
         }
         if (!object.Equals(original, fromDiskCasted.Remaining))
         {
            if (hasOriginal && !object.Equals(this.Remaining, fromDiskCasted.Remaining))
            {
               throw new MergePropertyException("POLine", "Remaining", this.Remaining, fromDiskCasted.Remaining);
            }
            else
            {
               this.Remaining = fromDiskCasted.Remaining;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("Units", out original);

         if (!hasOriginal)
         {
            original = this.Units;
         }
         if (!object.Equals(original, fromDiskCasted.Units))
         {
            if (hasOriginal && !object.Equals(this.Units, fromDiskCasted.Units))
            {
               throw new MergePropertyException("POLine", "Units", this.Units, fromDiskCasted.Units);
            }
            else
            {
               this.Units = fromDiskCasted.Units;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("UnitType", out original);

         if (!hasOriginal)
         {
            original = this.UnitType;
         }
         if (!object.Equals(original, fromDiskCasted.UnitType))
         {
            if (hasOriginal && !object.Equals(this.UnitType, fromDiskCasted.UnitType))
            {
               throw new MergePropertyException("POLine", "UnitType", this.UnitType, fromDiskCasted.UnitType);
            }
            else
            {
               this.UnitType = fromDiskCasted.UnitType;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("Desc", out original);

         if (!hasOriginal)
         {
            original = this.Desc;
         }
         if (!object.Equals(original, fromDiskCasted.Desc))
         {
            if (hasOriginal && !object.Equals(this.Desc, fromDiskCasted.Desc))
            {
               throw new MergePropertyException("POLine", "Desc", this.Desc, fromDiskCasted.Desc);
            }
            else
            {
               this.Desc = fromDiskCasted.Desc;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("Price", out original);

         if (!hasOriginal)
         {
            original = this.Price;
         }
         if (!object.Equals(original, fromDiskCasted.Price))
         {
            if (hasOriginal && !object.Equals(this.Price, fromDiskCasted.Price))
            {
               throw new MergePropertyException("POLine", "Price", this.Price, fromDiskCasted.Price);
            }
            else
            {
               this.Price = fromDiskCasted.Price;
            }
         }

         // Copying a value in goes through the TaxAmt setter, so the merge raises the usual Pre
         // and Post notifications for it.
         hasOriginal = this.GetOriginalFieldValue("TaxAmt", out original);

         if (!hasOriginal)
         {
            original = this.TaxAmt;
         }
         if (!object.Equals(original, fromDiskCasted.TaxAmt))
         {
            if (hasOriginal && !object.Equals(this.TaxAmt, fromDiskCasted.TaxAmt))
            {
               throw new MergePropertyException("POLine", "TaxAmt", this.TaxAmt, fromDiskCasted.TaxAmt);
            }
            else
            {
               this.TaxAmt = fromDiskCasted.TaxAmt;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("TaxCode", out original);

         if (!hasOriginal)
         {
            original = this.TaxCode;
         }
         if (!object.Equals(original, fromDiskCasted.TaxCode))
         {
            if (hasOriginal && !object.Equals(this.TaxCode, fromDiskCasted.TaxCode))
            {
               throw new MergePropertyException("POLine", "TaxCode", this.TaxCode, fromDiskCasted.TaxCode);
            }
            else
            {
               this.TaxCode = fromDiskCasted.TaxCode;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("TaxRev", out original);

         if (!hasOriginal)
         {
            original = this.TaxRev;
         }
         if (!object.Equals(original, fromDiskCasted.TaxRev))
         {
            if (hasOriginal && !object.Equals(this.TaxRev, fromDiskCasted.TaxRev))
            {
               throw new MergePropertyException("POLine", "TaxRev", this.TaxRev, fromDiskCasted.TaxRev);
            }
            else
            {
               this.TaxRev = fromDiskCasted.TaxRev;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("HaveFreight", out original);

         if (!hasOriginal)
         {
            original = this.HaveFreight;
         }
         if (!object.Equals(original, fromDiskCasted.HaveFreight))
         {
            if (hasOriginal && !object.Equals(this.HaveFreight, fromDiskCasted.HaveFreight))
            {
               throw new MergePropertyException("POLine", "HaveFreight", this.HaveFreight, fromDiskCasted.HaveFreight);
            }
            else
            {
               this.HaveFreight = fromDiskCasted.HaveFreight;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("Amount", out original);

         if (!hasOriginal)
         {
            original = this.Amount;
         }
         if (!object.Equals(original, fromDiskCasted.Amount))
         {
            if (hasOriginal && !object.Equals(this.Amount, fromDiskCasted.Amount))
            {
               throw new MergePropertyException("POLine", "Amount", this.Amount, fromDiskCasted.Amount);
            }
            else
            {
               this.Amount = fromDiskCasted.Amount;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("AcctId", out original);

         if (!hasOriginal)
         {
            original = this.AcctId;
         }
         if (!object.Equals(original, fromDiskCasted.AcctId))
         {
            if (hasOriginal && !object.Equals(this.AcctId, fromDiskCasted.AcctId))
            {
               throw new MergePropertyException("POLine", "AcctId", this.AcctId, fromDiskCasted.AcctId);
            }
            else
            {
               this.AcctId = fromDiskCasted.AcctId;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("InvItem", out original);

         if (!hasOriginal)
         {
            original = this.InvItem;
         }
         if (!object.Equals(original, fromDiskCasted.InvItem))
         {
            if (hasOriginal && !object.Equals(this.InvItem, fromDiskCasted.InvItem))
            {
               throw new MergePropertyException("POLine", "InvItem", this.InvItem, fromDiskCasted.InvItem);
            }
            else
            {
               this.InvItem = fromDiskCasted.InvItem;
            }
         }

         // DutyPer and DutyAmt are doubles boxed for object.Equals, so they must match exactly to
         // avoid a copy or a conflict.
         hasOriginal = this.GetOriginalFieldValue("DutyPer", out original);

         if (!hasOriginal)
         {
            original = this.DutyPer;
         }
         if (!object.Equals(original, fromDiskCasted.DutyPer))
         {
            if (hasOriginal && !object.Equals(this.DutyPer, fromDiskCasted.DutyPer))
            {
               throw new MergePropertyException("POLine", "DutyPer", this.DutyPer, fromDiskCasted.DutyPer);
            }
            else
            {
               this.DutyPer = fromDiskCasted.DutyPer;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("DutyAmt", out original);

         if (!hasOriginal)
         {
            original = this.DutyAmt;
         }
         if (!object.Equals(original, fromDiskCasted.DutyAmt))
         {
            if (hasOriginal && !object.Equals(this.DutyAmt, fromDiskCasted.DutyAmt))
            {
               throw new MergePropertyException("POLine", "DutyAmt", this.DutyAmt, fromDiskCasted.DutyAmt);
            }
            else
            {
               this.DutyAmt = fromDiskCasted.DutyAmt;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("AcctDptId", out original);

         if (!hasOriginal)
         {
            original = this.AcctDptId;
         }
         if (!object.Equals(original, fromDiskCasted.AcctDptId))
         {
            if (hasOriginal && !object.Equals(this.AcctDptId, fromDiskCasted.AcctDptId))
            {
               throw new MergePropertyException("POLine", "AcctDptId", this.AcctDptId, fromDiskCasted.AcctDptId);
            }
            else
            {
               this.AcctDptId = fromDiskCasted.AcctDptId;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("InvLocId", out original);

         if (!hasOriginal)
         {
            original = this.InvLocId;
         }
         if (!object.Equals(original, fromDiskCasted.InvLocId))
         {
            if (hasOriginal && !object.Equals(this.InvLocId, fromDiskCasted.InvLocId))
            {
               throw new MergePropertyException("POLine", "InvLocId", this.InvLocId, fromDiskCasted.InvLocId);
            }
            else
            {
               this.InvLocId = fromDiskCasted.InvLocId;
            }
         }

         hasOriginal = this.GetOriginalFieldValue("DefPrc", out original);

         if (!hasOriginal)
         {
            original = this.DefPrc;
         }
         if (!object.Equals(original, fromDiskCasted.DefPrc))
         {
            if (hasOriginal && !object.Equals(this.DefPrc, fromDiskCasted.DefPrc))
            {
               throw new MergePropertyException("POLine", "DefPrc", this.DefPrc, fromDiskCasted.DefPrc);
            }
            else
            {
               this.DefPrc = fromDiskCasted.DefPrc;
            }
         }

         // throwIfMergeRequired plays no part in the field checks above, which throw on any
         // conflict; it is only passed on to this last step.
         this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);

      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Should create a full clone of the entity with key info but no changes.
      /// </summary>
      protected override Entity NewBasedOnCurrent()
      {
         // The copy is read from storage by this instance's key, so it holds the stored values,
         // not this instance's unsaved edits.
         POLine copy = new POLine();
         copy.LoadByKey(this.DHO.Key);
         return copy;
      }

      //--------------------------------------------------------------------------------
      private void LoadByKey(KeyInfoBase keyInfo)
      {
         // Unlike LoadExists, this makes no PostPropertySet call after loading.
         base.Load(keyInfo);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Deletes all entries in POLines.
      /// This method therefore allows for bulk database deletes which can speed up processing
      /// in terms of DB access.
      /// </summary>
      public static int DeleteAll()
      {
         // Stays 0 if an error is handled outside a transaction, so a caller cannot tell a handled
         // failure from zero deleted rows.
         int result = 0;

         try
         {
            // Deletes every row through the DLO in one call rather than loading and deleting lines
            // one by one.
            result = POLineDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
         }
         catch (DatabaseException de)
         {
            //We do not want to handle or modify process errors if in transaction so rethrow
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
               // The bare throw rethrows the same exception with its original stack trace.
               throw;
            }
            // Outside a transaction the error is handled here, and the method returns the 0 set
            // above.
            DomainExceptionHandler.HandleException(de);
         }

         return result;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Counts all entries in POLines.
      /// This method therefore allows for bulk database counting which can speed up processing
      /// in terms of DB access.
      /// </summary>
      public static long CountAll()
      {
         // Stays 0 when an error is handled outside a transaction, the same as an empty table.
         long result = 0L;

         try
         {
             result = POLineDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
         }
         catch (DatabaseException de)
         {
            //We do not want to handle or modify process errors if in transaction so rethrow
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
               // Inside a transaction the error propagates unchanged, as in DeleteAll.
               throw;
            }
            DomainExceptionHandler.HandleException(de);
         }

         return result;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Returns whether any entries in POLines exist.
      /// This method therefore allows for bulk database checks which can speed up processing
      /// in terms of DB access.
      /// </summary>
      public static bool DoesAnyExist()
      {
         // A handled failure outside a transaction returns false, the same as an empty table.
         bool result = false;

         try
         {
            result = POLineDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
         }
         catch (DatabaseException de)
         {
            //We do not want to handle or modify process errors if in transaction so rethrow
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
               // Rethrown unchanged inside a transaction, following the same rule as the other
               // static helpers.
               throw;
            }
            DomainExceptionHandler.HandleException(de);
         }

         return result;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Deletes a POLine from the database based on its key.
      /// </summary>
      public static void Delete(Int32 orderId, Int16 lineNum)
      {
         try
         {
            // DeleteKeys takes an array, so the single composite key is wrapped in a one-element
            // array.
            POLineDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<POLineKey>(new POLineKey(orderId, lineNum))}, ConnectionManager.Instance.GlobalOperation);
         }
         catch (DatabaseException de)
         {
            //We do not want to handle or modify process errors if in transaction so rethrow
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
               throw;
            }
            // Outside a transaction the failure is handled here and the method returns normally.
            DomainExceptionHandler.HandleException(de);
         }
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Loads and entities properties.  Returns false if no matching objects are found.
      /// </summary>
      public bool Load(Int32 orderId, Int16 lineNum)
      {
         // TryLoad reports a missing row as false instead of throwing.
         bool success = this.TryLoad(new KeyInfo<POLineKey>(new POLineKey(orderId, lineNum)));
         if (success)
         {
            // Called once with an empty name and a null value after a load, instead of once per
            // loaded property.
            this.PostPropertySet("", null);
         }
         return success;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Loads and entities properties.  Throws EntityDoesNotExist if no matching entity found.
      /// </summary>
      public void LoadExists(Int32 orderId, Int16 lineNum)
      {
         // According to its own summary this throws EntityDoesNotExist when no row matches, so the
         // notification below runs only after a successful load.
         base.Load(new KeyInfo<POLineKey>(new POLineKey(orderId, lineNum)));
         this.PostPropertySet("", null);
      }


      //--------------------------------------------------------------------------------
      /// <summary>
      /// True iff a POLine exists with the key ( orderId, lineNum ).
      /// </summary>
      public static bool DoesExist(Int32 orderId, Int16 lineNum)
      {
         bool returnedSomething = false;
         try
         {
            // Checks for the key in storage without filling an entity; a failure handled outside a
            // transaction leaves the result false.
            returnedSomething = DoesEntityExist(new KeyInfo<POLineKey>(new POLineKey(orderId, lineNum)), POLineDLO.Instance, ConnectionManager.Instance.GlobalOperation);
         }
         catch (DatabaseException de)
         {
            //We do not want to handle or modify process errors if in transaction so rethrow
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
               // Inside a transaction the exception propagates, so the caller never gets a false
               // that might hide a database error.
               throw;
            }
            DomainExceptionHandler.HandleException(de);
         }

         return returnedSomething;
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Deletes any entities that use this filter.
      /// </summary>
      public static void Delete(EntityFilter filter)
      {
         try
         {
            // Removes every row the filter matches in one call through the DLO, on the same global
            // operation as the other helpers.
            POLineDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
         }
         catch (DatabaseException de)
         {
            //We do not want to handle or modify process errors if in transaction so rethrow
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
               // Inside a transaction the exception propagates unchanged to the caller.
               throw;
            }
            DomainExceptionHandler.HandleException(de);
         }
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Invoked whenever the object is saved to the database.
      /// </summary>
      public static event SavedEventHandler POLineSaved
      {
         add
         {
            // The event has no backing field. Subscriptions go to Entity's static registry under
            // typeof(POLine), so they belong to no POLine instance, and removal must pass the same
            // delegate.
            Entity.AddStaticSavedEventHandler(value, typeof(POLine));
         }
         remove
         {
            Entity.RemoveStaticSavedEventHandler(value, typeof(POLine));
         }
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Invoked whenever the object is deleted from the database.
      /// </summary>
      public static event DeletedEventHandler POLineDeleted
      {
         add
         {
            // Same static registration as POLineSaved, but in the deleted-handler registry.
            Entity.AddStaticDeletedEventHandler(value, typeof(POLine));
         }
         remove
         {
            Entity.RemoveStaticDeletedEventHandler(value, typeof(POLine));
         }
      }

      //--------------------------------------------------------------------------------
      public override SimplyEntityList TaxLines
      {
         get
         {
            // Created on first read, so the getter returns a POLineTList rather than null even
            // after null is assigned: the next read builds a new empty list.
            if (base.TaxLines == null)
            {
               base.TaxLines = new Sage.Simply.Domain.Entities.Collections.POLineTList();
            }

            return base.TaxLines;
         }
         set
         {
            // Accepts any SimplyEntityList, but AddToTaxLineLst casts to POLineTList, so storing
            // another list type makes that method throw InvalidCastException.
            base.TaxLines = value;
         }
      }

      //--------------------------------------------------------------------------------
      public override void AddToTaxLineLst(OrderQuoteLineDetail taxLine)
      {
         // Throws InvalidCastException unless taxLine is a POLineT. The add below goes through the
         // TaxLines getter, so the first call also creates the list.
         POLineT tax = (POLineT)taxLine;

         ((Sage.Simply.Domain.Entities.Collections.POLineTList)TaxLines).Add(tax);
      }
   }
}
