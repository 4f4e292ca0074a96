/*
 * Wraps one RcEntryPayLineDHO record, identified by the pair RCPayId and LineNum, in a
 * change-tracking entity. Each property reads and writes through MyDHO, and each setter surrounds
 * the write with PrePropertySet and PostPropertySet notifications. Loading, counting, deleting and
 * key allocation go to the RcEntryPayLineDLO singleton, using
 * ConnectionManager.Instance.GlobalOperation. The static helpers rethrow a DatabaseException while
 * a transaction is open and pass it to DomainExceptionHandler otherwise. Merge reconciles this
 * instance with another copy field by field, using cached original values to detect conflicting
 * edits.
 */
using System;
using System.Diagnostics;
using System.ComponentModel.Design.Serialization;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// The entity's identity is the composite RCPayLKey built from RCPayId and LineNum, which Key,
	/// Load, Delete and DoesExist all use.
	/// </summary>
	public class RcEntryPayLine : Sage.Simply.Domain.Entities.RcEntryBase
	{
        #region Constants

        // length constants
        public const int LENGTH_DESC = 255;


        #endregion
        #region Constructors

        public RcEntryPayLine() : base()
		{
            // Each constructor sets MergeRule to the TableMergeRule default after base
            // construction, so any value the base assigned is replaced.
            base.MergeRule = default(TableMergeRule);
        }

        public RcEntryPayLine(ITracksChanges parent, String parentPropertyName) : base(parent, parentPropertyName)
		{
            base.MergeRule = default(TableMergeRule);
        }

        public RcEntryPayLine(ITracksChanges parent, String parentPropertyName, RcEntryPayLineDHO dho) : base(parent, parentPropertyName)
		{
            // SetDHO runs first so the wrapped holder supplies every property value from then on.
            SetDHO(dho);
            base.MergeRule = default(TableMergeRule);
        }        

        /// <summary>
        /// The key values go straight into the data holder rather than through the property
        /// setters, so no PrePropertySet or PostPropertySet notifications fire for them.
        /// </summary>
        public RcEntryPayLine(int rCPayId, short lineNum) 
		{
            this.MyDHO.RCPayId = rCPayId;
            this.MyDHO.LineNum = lineNum;
            base.MergeRule = default(TableMergeRule);
        }



        #endregion

        #region Properties

        /// <summary>
        /// The cast throws InvalidCastException if the base's DHO is not an RcEntryPayLineDHO, so
        /// CreateDHO and SetDHO must supply that type.
        /// </summary>
        protected RcEntryPayLineDHO MyDHO
		{ 
			[DebuggerStepThrough()]
            get { return (RcEntryPayLineDHO)DHO; }
		}

        /// <summary>
        /// The key object comes from the data holder, so it reflects the RCPayId and LineNum
        /// currently stored there.
        /// </summary>
        public KeyInfo<RCPayLKey> Key
		{
            [DebuggerStepThrough()]
            get { return (KeyInfo<RCPayLKey>)MyDHO.Key; }
		}

        protected override EntityDLO DLO
		{ 
			get { return RcEntryPayLineDLO.Instance; }
		}
	    
		public virtual int RCPayId
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.RCPayId;
			}
			set
			{
				// An equal value returns at once, so reassigning the current value raises no
				// notifications. The finally block makes sure PostPropertySet still runs if the
				// DHO write throws after PrePropertySet has fired.
				if (this.RCPayId != value)
				{	
					PrePropertySet("RCPayId", this.RCPayId, value);
                    try
                    {
                        this.MyDHO.RCPayId = value;
                    }
                    finally
                    {
                        PostPropertySet("RCPayId", value);
                    }
				}
			}
		}
  
		public virtual short LineNum
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.LineNum;
			}
			set
			{
				if (this.LineNum != value)
				{	
					PrePropertySet("LineNum", this.LineNum, value);
                    try
                    {
                        this.MyDHO.LineNum = value;
                    }
                    finally
                    {
                        PostPropertySet("LineNum", value);
                    }
				}
			}
		}
  
		public virtual int AcctId
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.AcctId;
			}
			set
			{
				if (this.AcctId != value)
				{	
					PrePropertySet("AcctId", this.AcctId, value);
                    try
                    {
                        this.MyDHO.AcctId = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctId", value);
                    }
				}
			}
		}
  
		///Validation Rules:
		///<list>
		///<item lengthOf="Desc">LENGTH_DESC</item>
		///</list>	
		[ValidateStringLength(MaxLength=(LENGTH_DESC))]
		public virtual string Desc
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.Desc;
			}
			set
			{
				// String != compares contents, so assigning an equal string is a no-op, and null
				// to null counts as unchanged.
				if (this.Desc != value)
				{	
					PrePropertySet("Desc", this.Desc, value);
                    try
                    {
                        this.MyDHO.Desc = value;
                    }
                    finally
                    {
                        PostPropertySet("Desc", value);
                    }
				}
			}
		}
  
		public virtual double Amount
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.Amount;
			}
			set
			{
				// Double != is true for NaN against NaN, so assigning NaN when Amount is already
				// NaN still raises both notifications.
				if (this.Amount != value)
				{	
					PrePropertySet("Amount", this.Amount, value);
                    try
                    {
                        this.MyDHO.Amount = value;
                    }
                    finally
                    {
                        PostPropertySet("Amount", value);
                    }
				}
			}
		}
  
		public virtual double TaxAmt
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.TaxAmt;
			}
			set
			{
				if (this.TaxAmt != value)
				{	
					PrePropertySet("TaxAmt", this.TaxAmt, value);
                    try
                    {
                        this.MyDHO.TaxAmt = value;
                    }
                    finally
                    {
                        PostPropertySet("TaxAmt", value);
                    }
				}
			}
		}
  
		public virtual int TaxCode
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.TaxCode;
			}
			set
			{
				if (this.TaxCode != value)
				{	
					PrePropertySet("TaxCode", this.TaxCode, value);
                    try
                    {
                        this.MyDHO.TaxCode = value;
                    }
                    finally
                    {
                        PostPropertySet("TaxCode", value);
                    }
				}
			}
		}

		public virtual int AcctDptId
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.AcctDptId;
			}
			set
			{
				if (this.AcctDptId != value)
				{	
					PrePropertySet("AcctDptId", this.AcctDptId, value);
                    try
                    {
                        this.MyDHO.AcctDptId = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctDptId", value);
                    }
				}
			}
		}
        #endregion

        #region Overrides

        public override int LockNextPID()
        {
            // Unlike the static helpers, these overrides do not catch DatabaseException, so
            // database errors reach the caller directly.
            return RcEntryPayLineDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return RcEntryPayLineDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return RcEntryPayLineDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

       public override SimplyEntity CreateInstance()
        {
            return new RcEntryPayLine();
        }

        protected override EntityDHO CreateDHO()
        {
            return new RcEntryPayLineDHO();
        }

        public override bool Load()
        {
            bool ret;
            // The key already held in the data holder is reused. Load(int, short) raises
            // PostPropertySet("", null) on success, and this method raises it again, so a
            // successful call notifies twice.
            ret = Load(this.MyDHO.RCPayId, this.MyDHO.LineNum);
            if (ret)
                PostPropertySet("", null);
            return ret;
        }

        public bool LoadWithChildren(int rCPayId, short lineNum)
        {
            // Builds the same composite key as Load and hands it to the base LoadWithChildren
            // overload.
            return (LoadWithChildren(new KeyInfo<RCPayLKey>(new RCPayLKey(rCPayId, lineNum))));
        }

        public override void RejectChanges()
        {
            base.RejectChanges ();
        }

        protected override void ResetAsAddedInternal()
        {            
            // After the base reset, both key parts are zeroed directly on the holder, bypassing
            // the setters and their notifications.
            base.ResetAsAddedInternal();
            this.MyDHO.RCPayId = 0;
            this.MyDHO.LineNum = 0;
        }

        /// <summary>
        /// Merging is done field by field in a fixed order: key parts first, then the remaining
        /// columns. mergeTo is the cached original value if one exists, otherwise the current
        /// value, and mergeFrom is the other copy's value. For example, if Amount was originally
        /// 10, is locally 12 and is 15 in the other copy, then 10≠15 and 12≠15, so the method
        /// throws. If the other copy also has 12, Amount is set to 12 and the setter treats it as a
        /// no-op. With no cached original, a current value of 10 simply takes 15.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            RcEntryPayLine toMerge = fromDisk as RcEntryPayLine;
            
            // A null argument, or an object of another type, raises a MergePropertyException
            // naming the property "none".
            if(toMerge == null)
                throw new MergePropertyException("RcEntryPayLine", "none", this, null);
            
            Object mergeTo, mergeFrom;
            bool isThereCachedValue;
            
            isThereCachedValue = base.GetOriginalFieldValue("RCPayId", out mergeTo);
            
            if (!isThereCachedValue)
                mergeTo = this.RCPayId;
            mergeFrom = toMerge.RCPayId;
            
            // object.Equals compares the boxed values, so equal ints or strings count as
            // unchanged, and a difference means the other copy changed the field since the
            // original.
            if (!object.Equals(mergeTo, mergeFrom))
            {
                // A conflict is thrown only when a cached original exists and the local value also
                // differs from the other copy, meaning both sides edited the field. Fields merged
                // before the throw keep their new values.
                if (isThereCachedValue && !object.Equals(this.RCPayId, toMerge.RCPayId))
                {
                    throw new MergePropertyException("RcEntryPayLine", "RCPayId", this.RCPayId, toMerge.RCPayId);
                }
                // Assigning through the property raises the usual change notifications for the
                // taken value.
                this.RCPayId = toMerge.RCPayId;
            }            
            isThereCachedValue = base.GetOriginalFieldValue("LineNum", out mergeTo);
            
            if (!isThereCachedValue)
                mergeTo = this.LineNum;
            mergeFrom = toMerge.LineNum;
            
            if (!object.Equals(mergeTo, mergeFrom))
            {
                if (isThereCachedValue && !object.Equals(this.LineNum, toMerge.LineNum))
                {
                    throw new MergePropertyException("RcEntryPayLine", "LineNum", this.LineNum, toMerge.LineNum);
                }
                this.LineNum = toMerge.LineNum;
            }            
            isThereCachedValue = base.GetOriginalFieldValue("AcctId", out mergeTo);
            
            if (!isThereCachedValue)
                mergeTo = this.AcctId;
            mergeFrom = toMerge.AcctId;
            
            if (!object.Equals(mergeTo, mergeFrom))
            {
                if (isThereCachedValue && !object.Equals(this.AcctId, toMerge.AcctId))
                {
                    throw new MergePropertyException("RcEntryPayLine", "AcctId", this.AcctId, toMerge.AcctId);
                }
                this.AcctId = toMerge.AcctId;
            }            
            isThereCachedValue = base.GetOriginalFieldValue("Desc", out mergeTo);
            
            if (!isThereCachedValue)
                mergeTo = this.Desc;
            mergeFrom = toMerge.Desc;
            
            if (!object.Equals(mergeTo, mergeFrom))
            {
                if (isThereCachedValue && !object.Equals(this.Desc, toMerge.Desc))
                {
                    throw new MergePropertyException("RcEntryPayLine", "Desc", this.Desc, toMerge.Desc);
                }
                this.Desc = toMerge.Desc;
            }            
            isThereCachedValue = base.GetOriginalFieldValue("Amount", out mergeTo);
            
            if (!isThereCachedValue)
                mergeTo = this.Amount;
            mergeFrom = toMerge.Amount;
            
            if (!object.Equals(mergeTo, mergeFrom))
            {
                if (isThereCachedValue && !object.Equals(this.Amount, toMerge.Amount))
                {
                    throw new MergePropertyException("RcEntryPayLine", "Amount", this.Amount, toMerge.Amount);
                }
                this.Amount = toMerge.Amount;
            }            
            isThereCachedValue = base.GetOriginalFieldValue("TaxAmt", out mergeTo);
            
            if (!isThereCachedValue)
                mergeTo = this.TaxAmt;
            mergeFrom = toMerge.TaxAmt;
            
            if (!object.Equals(mergeTo, mergeFrom))
            {
                if (isThereCachedValue && !object.Equals(this.TaxAmt, toMerge.TaxAmt))
                {
                    throw new MergePropertyException("RcEntryPayLine", "TaxAmt", this.TaxAmt, toMerge.TaxAmt);
                }
                this.TaxAmt = toMerge.TaxAmt;
            }            
            isThereCachedValue = base.GetOriginalFieldValue("TaxCode", out mergeTo);
            
            if (!isThereCachedValue)
                mergeTo = this.TaxCode;
            mergeFrom = toMerge.TaxCode;
            
            if (!object.Equals(mergeTo, mergeFrom))
            {
                if (isThereCachedValue && !object.Equals(this.TaxCode, toMerge.TaxCode))
                {
                    throw new MergePropertyException("RcEntryPayLine", "TaxCode", this.TaxCode, toMerge.TaxCode);
                }
                this.TaxCode = toMerge.TaxCode;
            }
            isThereCachedValue = base.GetOriginalFieldValue("AcctDptId", out mergeTo);
            
            if (!isThereCachedValue)
                mergeTo = this.AcctDptId;
            mergeFrom = toMerge.AcctDptId;
            
            if (!object.Equals(mergeTo, mergeFrom))
            {
                if (isThereCachedValue && !object.Equals(this.AcctDptId, toMerge.AcctDptId))
                {
                    throw new MergePropertyException("RcEntryPayLine", "AcctDptId", this.AcctDptId, toMerge.AcctDptId);
                }
                this.AcctDptId = toMerge.AcctDptId;
            }
            // throwIfMergeRequired is passed only here; the field checks above throw on conflict
            // whatever its value.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);            
        }

        protected override Entity NewBasedOnCurrent()
        {
            // The new entity is filled by loading with this instance's key instead of copying
            // fields, so it holds whatever that load yields for the key, not this instance's
            // unsaved edits.
            RcEntryPayLine entity = new RcEntryPayLine();
            entity.LoadByKey(this.DHO.Key);
            return entity;
        }


        /// <summary>
        /// Lets NewBasedOnCurrent reach the base Load overload that takes a KeyInfoBase on a
        /// different instance.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
        #endregion
        #region Statics

        /// <summary>
        /// The helpers below share one error pattern. Inside a transaction a DatabaseException
        /// propagates to the caller. Outside one it goes to DomainExceptionHandler, and if that
        /// returns, the method returns its default value, which is 0 here.
        /// </summary>
        public static int DeleteAll()
        {
            int ret = 0;
            try
            {
                { ret = RcEntryPayLineDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation); }
            }
            catch (DatabaseException ex)
            {
                // The transaction check happens at catch time, so it reflects the transaction
                // state when the error occurred.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
            return ret;
        }

        public static long CountAll()
        {
            // If a handled error occurs, the result is 0, the same value an empty table produces.
            long ret = 0;
            try
            {
                ret = RcEntryPayLineDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }            
            return ret;
        }

        public static bool DoesAnyExist()
        {
            // If a handled error occurs, the result is false, the same value returned when no rows
            // exist.
            bool ret = false;
            try
            {
                ret = RcEntryPayLineDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
            return ret;
        }
        public static void Delete(int rCPayId, short lineNum)
        {
            try
            {
            // The single key is wrapped in a one-element array because DeleteKeys takes a batch of
            // keys.
            RcEntryPayLineDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<RCPayLKey>(new RCPayLKey(rCPayId, lineNum))}, ConnectionManager.Instance.GlobalOperation);

            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// TryLoad reports failure by returning false, and the notification is raised only when the
        /// record was found.
        /// </summary>
        public bool Load(int rCPayId, short lineNum)
        {
            bool ret;
            ret = this.TryLoad(new KeyInfo<RCPayLKey>(new RCPayLKey(rCPayId, lineNum)));
            if (ret)
                PostPropertySet("", null);
            return ret;
        }

        public void LoadExists(int rCPayId, short lineNum)
        {
            // Unlike Load, this checks no result and raises PostPropertySet unconditionally after
            // base.Load returns, so it is meant for keys the caller expects to exist.
            base.Load(new KeyInfo<RCPayLKey>(new RCPayLKey(rCPayId, lineNum)));
            PostPropertySet("", null);
        }

        public static bool DoesExist(int rCPayId, short lineNum)
        {
            bool ret = false;
            try
            {
                // The existence check goes through the shared static Entity.DoesEntityExist with
                // this type's DLO, so it does not load an instance.
                ret = Entity.DoesEntityExist(new KeyInfo<RCPayLKey>(new RCPayLKey(rCPayId, lineNum)), RcEntryPayLineDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
            return ret;
        }
        /// <summary>
        /// Deletes every row matching the filter in one DLO call, with the same transaction-aware
        /// error handling as the other statics.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
        	try
        	{
        		RcEntryPayLineDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
        	}
        	catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
		}

		#endregion

		#region Events

		/// <summary>
		/// Subscriptions are registered with the base under typeof(RcEntryPayLine), so handlers
		/// attach at type level rather than to a particular instance.
		/// </summary>
		public static event SavedEventHandler RcEntryPayLineSaved
		{
			add { AddStaticSavedEventHandler(value, typeof(RcEntryPayLine)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(RcEntryPayLine)); }
		}
		
		/// <summary>
		/// Mirrors the saved event, registering deleted handlers under the same type key.
		/// </summary>
		public static event DeletedEventHandler RcEntryPayLineDeleted 
		{
			add { AddStaticDeletedEventHandler(value, typeof(RcEntryPayLine)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(RcEntryPayLine)); }
		}

        #endregion    
	}
}
