using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    public class InvExt: SimplyEntity
    {
        #region Constructors

        /// <summary>
        /// Class constructor.
        /// </summary>
        public InvExt()
            : base()
        {
            // Every constructor sets the Merge rule, so all instances go through Merge when a disk
            // version is reconciled.
            MergeRule = TableMergeRule.Merge;
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public InvExt(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.Merge;
        }

        public InvExt(ITracksChanges parent, string parentPropertyName, InvExtDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is attached before the merge rule is set, so the instance wraps existing
            // data instead of a fresh holder.
            SetDHO(dho);
            MergeRule = TableMergeRule.Merge;
        }

        public InvExt(int inventId, int invLocId)
            : base()
        {
            // Writes the key straight to the DHO, bypassing PrePropertySet and PostPropertySet, so
            // setting the key here is not recorded as a property change.
            this.MyDHO.InventId = inventId;
            this.MyDHO.InvLocId = invLocId;
            MergeRule = TableMergeRule.Merge;
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// The data holder instance for this entity instance.
        /// </summary>
        protected InvExtDHO MyDHO
        {
            [DebuggerStepThrough()]
            get
            { 
                return (InvExtDHO)DHO;
            }
        }

        /// <summary>
        ///	The entity key containing the specific key values
        /// for this entity instance.
        /// </summary>
        public KeyInfo<InvExtKey> Key
        {
            [DebuggerStepThrough()]
            get
            {
                return (KeyInfo<InvExtKey>)MyDHO.Key;
            }
        }


        #endregion
        
        #region DLO property

        /// <summary>
        /// The Data Logic Object for this entity class.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                return InvExtDLO.Instance;
            }
        }

        #endregion


        #region Fields

		#region InventId field

		/// <summary>
		/// The value of the <see cref="InventId"/> field.
		/// </summary>
		public virtual int InventId
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.InventId;
			}
			set
			{
				// Setting an equal value returns early, so no change is recorded and no
				// notification is raised.
				if (InventId != value)
				{
					PrePropertySet("InventId", InventId, value);
					
					// PostPropertySet sits in finally so every PrePropertySet is paired with it,
					// even if writing to the DHO throws.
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
		#endregion			

		#region LastSold field

		/// <summary>
		/// The value of the <see cref="LastSold"/> field.
		/// </summary>
		public virtual DateTime? LastSold
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.LastSold;
			}
			set
			{
				// Lifted comparison of nullable dates: null against null counts as equal, and null
				// against a date counts as different.
				if (LastSold != value)
				{
					PrePropertySet("LastSold", LastSold, value);
					
					try
					{
						MyDHO.LastSold = value;
					}
					finally
					{
						PostPropertySet("LastSold", value);
					}
				}
			}
		}
		#endregion			

		#region ValAtFStr field

		/// <summary>
		/// The value of the <see cref="ValAtFStr"/> field.
		/// </summary>
		public virtual double ValAtFStr
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.ValAtFStr;
			}
			set
			{
				// Exact floating-point comparison; any difference in the double, however small,
				// counts as a change.
				if (ValAtFStr != value)
				{
					PrePropertySet("ValAtFStr", ValAtFStr, value);
					
					try
					{
						MyDHO.ValAtFStr = value;
					}
					finally
					{
						PostPropertySet("ValAtFStr", value);
					}
				}
			}
		}
		#endregion			

		#region ValAtClr field

		/// <summary>
		/// The value of the <see cref="ValAtClr"/> field.
		/// </summary>
		public virtual double ValAtClr
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.ValAtClr;
			}
			set
			{
				if (ValAtClr != value)
				{
					PrePropertySet("ValAtClr", ValAtClr, value);
					
					try
					{
						MyDHO.ValAtClr = value;
					}
					finally
					{
						PostPropertySet("ValAtClr", value);
					}
				}
			}
		}
		#endregion			

		#region QtyAtFStr field

		/// <summary>
		/// The value of the <see cref="QtyAtFStr"/> field.
		/// </summary>
		public virtual double QtyAtFStr
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.QtyAtFStr;
			}
			set
			{
				if (QtyAtFStr != value)
				{
					PrePropertySet("QtyAtFStr", QtyAtFStr, value);
					
					try
					{
						MyDHO.QtyAtFStr = value;
					}
					finally
					{
						PostPropertySet("QtyAtFStr", value);
					}
				}
			}
		}
		#endregion			

		#region QtyAtClr field

		/// <summary>
		/// The value of the <see cref="QtyAtClr"/> field.
		/// </summary>
		public virtual double QtyAtClr
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.QtyAtClr;
			}
			set
			{
				if (QtyAtClr != value)
				{
					PrePropertySet("QtyAtClr", QtyAtClr, value);
					
					try
					{
						MyDHO.QtyAtClr = value;
					}
					finally
					{
						PostPropertySet("QtyAtClr", value);
					}
				}
			}
		}
		#endregion			

		#region YTDAmtSld field

		/// <summary>
		/// The value of the <see cref="YTDAmtSld"/> field.
		/// </summary>
		public virtual double YTDAmtSld
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.YTDAmtSld;
			}
			set
			{
				if (YTDAmtSld != value)
				{
					PrePropertySet("YTDAmtSld", YTDAmtSld, value);
					
					try
					{
						MyDHO.YTDAmtSld = value;
					}
					finally
					{
						PostPropertySet("YTDAmtSld", value);
					}
				}
			}
		}
		#endregion			

		#region PrAmtSld field

		/// <summary>
		/// The value of the <see cref="PrAmtSld"/> field.
		/// </summary>
		public virtual double PrAmtSld
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.PrAmtSld;
			}
			set
			{
				if (PrAmtSld != value)
				{
					PrePropertySet("PrAmtSld", PrAmtSld, value);
					
					try
					{
						MyDHO.PrAmtSld = value;
					}
					finally
					{
						PostPropertySet("PrAmtSld", value);
					}
				}
			}
		}
		#endregion			

		#region YTDUntSld field

		/// <summary>
		/// The value of the <see cref="YTDUntSld"/> field.
		/// </summary>
		public virtual double YTDUntSld
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.YTDUntSld;
			}
			set
			{
				if (YTDUntSld != value)
				{
					PrePropertySet("YTDUntSld", YTDUntSld, value);
					
					try
					{
						MyDHO.YTDUntSld = value;
					}
					finally
					{
						PostPropertySet("YTDUntSld", value);
					}
				}
			}
		}
		#endregion			

		#region PrUntSld field

		/// <summary>
		/// The value of the <see cref="PrUntSld"/> field.
		/// </summary>
		public virtual double PrUntSld
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.PrUntSld;
			}
			set
			{
				if (PrUntSld != value)
				{
					PrePropertySet("PrUntSld", PrUntSld, value);
					
					try
					{
						MyDHO.PrUntSld = value;
					}
					finally
					{
						PostPropertySet("PrUntSld", value);
					}
				}
			}
		}
		#endregion			

		#region YTDCOGS field

		/// <summary>
		/// The value of the <see cref="YTDCOGS"/> field.
		/// </summary>
		public virtual double YTDCOGS
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.YTDCOGS;
			}
			set
			{
				if (YTDCOGS != value)
				{
					PrePropertySet("YTDCOGS", YTDCOGS, value);
					
					try
					{
						MyDHO.YTDCOGS = value;
					}
					finally
					{
						PostPropertySet("YTDCOGS", value);
					}
				}
			}
		}
		#endregion			

		#region PriorCOGS field

		/// <summary>
		/// The value of the <see cref="PriorCOGS"/> field.
		/// </summary>
		public virtual double PriorCOGS
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.PriorCOGS;
			}
			set
			{
				if (PriorCOGS != value)
				{
					PrePropertySet("PriorCOGS", PriorCOGS, value);
					
					try
					{
						MyDHO.PriorCOGS = value;
					}
					finally
					{
						PostPropertySet("PriorCOGS", value);
					}
				}
			}
		}
		#endregion			

		#region YTDNumTx field

		/// <summary>
		/// The value of the <see cref="YTDNumTx"/> field.
		/// </summary>
		public virtual int YTDNumTx
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.YTDNumTx;
			}
			set
			{
				if (YTDNumTx != value)
				{
					PrePropertySet("YTDNumTx", YTDNumTx, value);
					
					try
					{
						MyDHO.YTDNumTx = value;
					}
					finally
					{
						PostPropertySet("YTDNumTx", value);
					}
				}
			}
		}
		#endregion			

		#region PrNumTx field

		/// <summary>
		/// The value of the <see cref="PrNumTx"/> field.
		/// </summary>
		public virtual int PrNumTx
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.PrNumTx;
			}
			set
			{
				if (PrNumTx != value)
				{
					PrePropertySet("PrNumTx", PrNumTx, value);
					
					try
					{
						MyDHO.PrNumTx = value;
					}
					finally
					{
						PostPropertySet("PrNumTx", value);
					}
				}
			}
		}
		#endregion			

		#region InvLocId field

		/// <summary>
		/// The value of the <see cref="InvLocId"/> field.
		/// </summary>
		public virtual int InvLocId
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.InvLocId;
			}
			set
			{
				if (InvLocId != value)
				{
					PrePropertySet("InvLocId", InvLocId, value);
					
					try
					{
						MyDHO.InvLocId = value;
					}
					finally
					{
						PostPropertySet("InvLocId", value);
					}
				}
			}
		}
		#endregion			

        #endregion

        #region Standard Public New Methods

        /// <summary>
        /// Locks the next sequential value for <see cref="PID"/>.
        /// </summary>
        /// <returns>The next sequential value.</returns>
        /// <remarks>Once locked, all sessions will need to wait for all
        /// updates within the same database transaction to commit or rollback
        /// before reading this or any other entities from the database.</remarks>
        public override int LockNextPID()
        {
            // Uses the global operation, so the lock joins whatever transaction that operation is
            // running.
            return InvExtDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns the next sequential value for <see cref="PID"/>. Doesn't lock.
        /// </summary>
        /// <returns>The next sequential value.</returns>
        public override int GetNextPID()
        {
            return InvExtDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Indicates whether or not this instance has been marked to change its status on the database.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return InvExtDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new InvExt();
        }

        /// <summary>
        /// Create a new instance of the holder class.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new InvExtDHO();
        }

        /// <summary>
        /// Loads this entity from the database based on its primary key.
        /// </summary>
        /// <returns>Loaded successfully or not.</returns>
        public override bool Load()
        {
            // Reloads using whatever key is currently in the DHO, including a key set through the
            // two-id constructor.
            bool loaded = Load(MyDHO.InventId, MyDHO.InvLocId);
            if (loaded)
            {
                // Runs only on success; a failed load leaves no post-set notification.
                PostPropertySet();                
            }
            return loaded;
        }

        /// <summary>
        /// Loads this entity from the database based on its primary key,
        /// plus any children associated through a composite relationship.
        /// </summary>
        public bool LoadWithChildren(int inventId, int invLocId)
        {
            return base.LoadWithChildren(new KeyInfo<InvExtKey>(
                new InvExtKey(inventId, invLocId)));
        }


        /// <summary>
        /// Rejects all changes made to this instance since the 
        /// last call to <c>AcceptChanges()</c>.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// Resets the object state of this instance to be as if
        /// it was just marked as <see cref="ObjectState.Added" />.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
				// The key is cleared after the base reset, so a subsequent save must be given a
				// new key.
				MyDHO.InventId = 0;
				MyDHO.InvLocId = 0;
        }

        /// <summary>
        /// Merge this (in-memory) version of the entity with one loaded from disk.
        /// </summary>
        /// <param name="fromDisk">The entity to merge with.</param>
        /// <param name="throwIfMergeRequired">Whether to throw if a merge is required.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null argument or one of any other type fails the cast and is reported as a merge
            // failure on property "none" rather than a null reference error.
            var typedFromDisk = fromDisk as InvExt;
		
            if (typedFromDisk == null)
                throw new MergePropertyException("InvExt", "none", this, null);

            object currentValue;

			// Merge InventId property.
			if (!GetOriginalFieldValue("InventId", out currentValue))
				currentValue = InventId;
			// Each field is merged with the same three-way rule. The baseline is the original
			// value tracked since load, or the current value when none was tracked. If disk still
			// equals the baseline, the local value is kept. Otherwise disk wins, and when
			// throwIfMergeRequired is set it throws only if the local value also differs from
			// disk. Example: loaded 5, local 7, disk 9 throws; loaded 5, local 5, disk 9 takes 9;
			// loaded 5, local 9, disk 9 assigns 9 without throwing.
			if (!object.Equals(currentValue, typedFromDisk.InventId)) 
			{ 
				// Compares against the current value, not the baseline, so a local edit that
				// happens to match the disk value is not treated as a conflict.
				if (throwIfMergeRequired && !object.Equals(InventId, typedFromDisk.InventId))
				{
					throw new MergePropertyException("InvExt", "InventId", InventId, typedFromDisk.InventId);
				}
				// Assigning through the property rather than the DHO marks the field as changed
				// and raises the normal change notifications.
				InventId = typedFromDisk.InventId; 
			} 

			// Merge LastSold property.
			if (!GetOriginalFieldValue("LastSold", out currentValue))
				currentValue = LastSold;
			if (!object.Equals(currentValue, typedFromDisk.LastSold)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(LastSold, typedFromDisk.LastSold))
				{
					throw new MergePropertyException("InvExt", "LastSold", LastSold, typedFromDisk.LastSold);
				}
				LastSold = typedFromDisk.LastSold; 
			} 

			// Merge ValAtFStr property.
			if (!GetOriginalFieldValue("ValAtFStr", out currentValue))
				currentValue = ValAtFStr;
			if (!object.Equals(currentValue, typedFromDisk.ValAtFStr)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(ValAtFStr, typedFromDisk.ValAtFStr))
				{
					throw new MergePropertyException("InvExt", "ValAtFStr", ValAtFStr, typedFromDisk.ValAtFStr);
				}
				ValAtFStr = typedFromDisk.ValAtFStr; 
			} 

			// Merge ValAtClr property.
			if (!GetOriginalFieldValue("ValAtClr", out currentValue))
				currentValue = ValAtClr;
			if (!object.Equals(currentValue, typedFromDisk.ValAtClr)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(ValAtClr, typedFromDisk.ValAtClr))
				{
					throw new MergePropertyException("InvExt", "ValAtClr", ValAtClr, typedFromDisk.ValAtClr);
				}
				ValAtClr = typedFromDisk.ValAtClr; 
			} 

			// Merge QtyAtFStr property.
			if (!GetOriginalFieldValue("QtyAtFStr", out currentValue))
				currentValue = QtyAtFStr;
			if (!object.Equals(currentValue, typedFromDisk.QtyAtFStr)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(QtyAtFStr, typedFromDisk.QtyAtFStr))
				{
					throw new MergePropertyException("InvExt", "QtyAtFStr", QtyAtFStr, typedFromDisk.QtyAtFStr);
				}
				QtyAtFStr = typedFromDisk.QtyAtFStr; 
			} 

			// Merge QtyAtClr property.
			if (!GetOriginalFieldValue("QtyAtClr", out currentValue))
				currentValue = QtyAtClr;
			if (!object.Equals(currentValue, typedFromDisk.QtyAtClr)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(QtyAtClr, typedFromDisk.QtyAtClr))
				{
					throw new MergePropertyException("InvExt", "QtyAtClr", QtyAtClr, typedFromDisk.QtyAtClr);
				}
				QtyAtClr = typedFromDisk.QtyAtClr; 
			} 

			// Merge YTDAmtSld property.
			if (!GetOriginalFieldValue("YTDAmtSld", out currentValue))
				currentValue = YTDAmtSld;
			if (!object.Equals(currentValue, typedFromDisk.YTDAmtSld)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(YTDAmtSld, typedFromDisk.YTDAmtSld))
				{
					throw new MergePropertyException("InvExt", "YTDAmtSld", YTDAmtSld, typedFromDisk.YTDAmtSld);
				}
				YTDAmtSld = typedFromDisk.YTDAmtSld; 
			} 

			// Merge PrAmtSld property.
			if (!GetOriginalFieldValue("PrAmtSld", out currentValue))
				currentValue = PrAmtSld;
			if (!object.Equals(currentValue, typedFromDisk.PrAmtSld)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(PrAmtSld, typedFromDisk.PrAmtSld))
				{
					throw new MergePropertyException("InvExt", "PrAmtSld", PrAmtSld, typedFromDisk.PrAmtSld);
				}
				PrAmtSld = typedFromDisk.PrAmtSld; 
			} 

			// Merge YTDUntSld property.
			if (!GetOriginalFieldValue("YTDUntSld", out currentValue))
				currentValue = YTDUntSld;
			if (!object.Equals(currentValue, typedFromDisk.YTDUntSld)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(YTDUntSld, typedFromDisk.YTDUntSld))
				{
					throw new MergePropertyException("InvExt", "YTDUntSld", YTDUntSld, typedFromDisk.YTDUntSld);
				}
				YTDUntSld = typedFromDisk.YTDUntSld; 
			} 

			// Merge PrUntSld property.
			if (!GetOriginalFieldValue("PrUntSld", out currentValue))
				currentValue = PrUntSld;
			if (!object.Equals(currentValue, typedFromDisk.PrUntSld)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(PrUntSld, typedFromDisk.PrUntSld))
				{
					throw new MergePropertyException("InvExt", "PrUntSld", PrUntSld, typedFromDisk.PrUntSld);
				}
				PrUntSld = typedFromDisk.PrUntSld; 
			} 

			// Merge YTDCOGS property.
			if (!GetOriginalFieldValue("YTDCOGS", out currentValue))
				currentValue = YTDCOGS;
			if (!object.Equals(currentValue, typedFromDisk.YTDCOGS)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(YTDCOGS, typedFromDisk.YTDCOGS))
				{
					throw new MergePropertyException("InvExt", "YTDCOGS", YTDCOGS, typedFromDisk.YTDCOGS);
				}
				YTDCOGS = typedFromDisk.YTDCOGS; 
			} 

			// Merge PriorCOGS property.
			if (!GetOriginalFieldValue("PriorCOGS", out currentValue))
				currentValue = PriorCOGS;
			if (!object.Equals(currentValue, typedFromDisk.PriorCOGS)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(PriorCOGS, typedFromDisk.PriorCOGS))
				{
					throw new MergePropertyException("InvExt", "PriorCOGS", PriorCOGS, typedFromDisk.PriorCOGS);
				}
				PriorCOGS = typedFromDisk.PriorCOGS; 
			} 

			// Merge YTDNumTx property.
			if (!GetOriginalFieldValue("YTDNumTx", out currentValue))
				currentValue = YTDNumTx;
			if (!object.Equals(currentValue, typedFromDisk.YTDNumTx)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(YTDNumTx, typedFromDisk.YTDNumTx))
				{
					throw new MergePropertyException("InvExt", "YTDNumTx", YTDNumTx, typedFromDisk.YTDNumTx);
				}
				YTDNumTx = typedFromDisk.YTDNumTx; 
			} 

			// Merge PrNumTx property.
			if (!GetOriginalFieldValue("PrNumTx", out currentValue))
				currentValue = PrNumTx;
			if (!object.Equals(currentValue, typedFromDisk.PrNumTx)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(PrNumTx, typedFromDisk.PrNumTx))
				{
					throw new MergePropertyException("InvExt", "PrNumTx", PrNumTx, typedFromDisk.PrNumTx);
				}
				PrNumTx = typedFromDisk.PrNumTx; 
			} 

			// Merge InvLocId property.
			if (!GetOriginalFieldValue("InvLocId", out currentValue))
				currentValue = InvLocId;
			if (!object.Equals(currentValue, typedFromDisk.InvLocId)) 
			{ 
				if (throwIfMergeRequired && !object.Equals(InvLocId, typedFromDisk.InvLocId))
				{
					throw new MergePropertyException("InvExt", "InvLocId", InvLocId, typedFromDisk.InvLocId);
				}
				// Key fields are merged like any other field, so a disk record with a different
				// key can move this instance to that key.
				InvLocId = typedFromDisk.InvLocId; 
			} 

            // Allow for any special merging logic to be carried out.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
        #endregion

        protected override Entity NewBasedOnCurrent()
        {
            InvExt entity = new InvExt();
            // Builds a separate instance loaded from the database with this instance's key,
            // leaving this instance's in-memory changes untouched.
            entity.LoadByKey(DHO.Key);
            return entity;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }







    #region Standard Static Methods

    /// <summary>
    /// Deletes all entity instances from the database.
    /// </summary>
    /// <returns>The number deleted.</returns>
    public static int DeleteAll()
    {
        int numDeleted = 0;
        try
        {
            numDeleted = InvExtDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
        }
        catch (DatabaseException dbE)
        {
            // Inside a transaction the database error is rethrown so the caller can roll back.
            // Outside one it is handled here and the default result, zero, is returned.
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
                throw;
            }
            DomainExceptionHandler.HandleException(dbE);
        }
        return numDeleted;
    }

    /// <summary>
    /// Returns the count of how many entity instances are in the database.
    /// </summary>
    /// <returns>The count.</returns>
    public static long CountAll()
    {
        long count = 0;
        try
        {
            // When the error is handled outside a transaction, the count stays 0, which is
            // indistinguishable from an empty table.
            count = InvExtDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
        }
        catch (DatabaseException dbE)
        {
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
                throw;
            }
            DomainExceptionHandler.HandleException(dbE);
        }
        return count;
    }

    /// <summary>
    /// Returns whether or not any entity instances are in the database.
    /// </summary>
    /// <returns>Whether or not any exist.</returns>
    public static bool DoesAnyExist()
    {
        bool exists = false;
        try
        {
            // When the error is handled outside a transaction, this returns false even though rows
            // may exist.
            exists = InvExtDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
        }
        catch (DatabaseException dbE)
        {
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
                throw;
            }
            DomainExceptionHandler.HandleException(dbE);
        }
        return exists;
    }


    /// <summary>
    /// Deletes the specified entity instance from the database via its unique key.
    /// </summary>
    /// <param name="inventId">The item part of the unique key.</param>
    /// <param name="invLocId">The location part of the unique key.</param>
		public static void Delete(
			int inventId, 
			int invLocId)
    {
        try
        {
			
            // Deletes by the composite key through the DLO directly without loading the entity
            // first.
            InvExtDLO.Instance.DeleteKeys(new KeyInfo<InvExtKey>[] { 
        			new KeyInfo<InvExtKey>(new InvExtKey(inventId, invLocId))
			
			}, ConnectionManager.Instance.GlobalOperation);
        }
        catch (DatabaseException dbE)
        {
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
                throw;
            }
            DomainExceptionHandler.HandleException(dbE);
        }
    }


		/// <summary>
		/// Loads an instance of this entity based on its primary key.
		/// </summary>
		/// <returns>Loaded successfully or not.</returns>
		public bool Load(
			int inventId, 
			int invLocId)
		{
			// TryLoad reports a missing record by returning false; PostPropertySet runs only when
			// a record was found.
			bool loaded = TryLoad(new KeyInfo<InvExtKey>(
            	new InvExtKey(inventId, invLocId)));

            if (loaded)
            {
                PostPropertySet();
            }
            
			return loaded;
		}

		/// <summary>
		/// Loads an instance of this entity based on its primary key (without returning a value).
		/// </summary>
		public void LoadExists(
			int inventId, 
			int invLocId)
		{
			// Unlike Load, this does not check a result and always calls PostPropertySet, so
			// callers should use it only when the record is expected to exist.
			base.Load(new KeyInfo<InvExtKey>(
            	new InvExtKey(inventId, invLocId)));

            PostPropertySet();
		}

        /// <summary>
        /// Returns whether an entity with the specified unique key exists in the database.
        /// </summary>
        /// <param name="inventId">The item part of the unique key.</param>
        /// <param name="invLocId">The location part of the unique key.</param>
        /// <returns>Whether the entity exists.</returns>
		public static bool DoesExist(
			int inventId, 
			int invLocId)
        {
            bool exists = false;
            try
            {
                // Errors outside a transaction make this report false, the same as a key that is
                // not present.
                exists = DoesEntityExist(new KeyInfo<InvExtKey>(
                	new InvExtKey(inventId, invLocId)),
                    InvExtDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbE)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(dbE);
            }
            return exists;
        }

    /// <summary>
    /// Delete instances with filter.
    /// </summary>
    public static void Delete(EntityFilter filter)
    {
        try
        {
            // The filter decides which rows go; it is passed unchanged to the DLO.
            InvExtDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
        }
        catch (DatabaseException dbE)
        {
            if (SimplySystem.Instance.TransactionManager.InTransaction)
            {
                throw;
            }
            DomainExceptionHandler.HandleException(dbE);
        }
    }



    #endregion


    #region Standard Events
        /// <summary>
        /// Occurs when an instance of this entity class has been successfully saved.
        /// </summary>
        public static event SavedEventHandler InvExtSaved
        {
            add
            {
                // Handlers are registered per type and static, so they fire for saves of any
                // InvExt instance, not one object.
                AddStaticSavedEventHandler(value, typeof(InvExt));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(InvExt));
            }
        }

       /// <summary>
        /// Occurs when an instance of this entity class has been successfully deleted.
        /// </summary>
        public static event DeletedEventHandler InvExtDeleted
        {
            add
            {
                // Static registration keeps a handler alive until it is removed, so subscribers
                // should unsubscribe when done.
                AddStaticDeletedEventHandler(value, typeof(InvExt));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(InvExt));
            }
        }
    #endregion


    }
}
