using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities
{
	#region Using Directives

    using System;
	using System.Diagnostics;
	using System.ComponentModel;

    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.Simply.DataAccess;
    using global::Simply.Domain.Utility;

    #endregion
    
    //-----------------------------------------------------------------------------
	/// <summary>
    /// Business object <see cref="ITLULi"/>.
	/// </summary>
	/// <remarks>
	/// Do not modify the .cs or .Designer.cs files for this object.
	/// </remarks>
    public class ITLULi : SimplyEntity
    {
        #region Class Member Declarations

        #region Constant Values

        /// <summary>
        /// These lengths must stay equal to the ValidateStringLength limits on Item, Units and Desc
        /// (52, 15 and 255).
        /// </summary>
        public const int LENGTH_ITEM = 52;
        public const int LENGTH_UNITS = 15;
        public const int LENGTH_DESC = 255;

        #endregion

        #endregion // Class Member Declarations
	
		#region Constructors
	    //-----------------------------------------------------------------------------
		/// <summary>
		/// Constructor
		/// </summary>
		public ITLULi() : 
                base() 
		{
			// Every constructor sets the Insert merge rule, so each line stays a separate row when
			// merged. A constructor added later should set it as well.
			this.MergeRule = TableMergeRule.Insert;
		}

		//-----------------------------------------------------------------------------
		/// <summary>
        /// Special constructor that supports Parent/Child relationships.
		/// </summary>
		/// <param name="parent">The parent object.</param>
		/// <param name="parentPropertyName">Name of the parent property.</param>
        public ITLULi(ITracksChanges parent, string parentPropertyName) : 
                base(parent, parentPropertyName) 
		{
            this.MergeRule = TableMergeRule.Insert;
        }

		//-----------------------------------------------------------------------------
		/// <summary>
        /// Special constructor that supports Parent/Child relationships.
		/// </summary>
		/// <param name="parent">The parent object.</param>
		/// <param name="parentPropertyName">Name of the parent property.</param>
		/// <param name="dho"></param>
        public ITLULi(ITracksChanges parent, string parentPropertyName, ITLULiDHO dho) : 
                base(parent, parentPropertyName) 
		{
			// The supplied DHO is attached before the merge rule is set, so the rule applies to
			// that DHO's entity rather than a freshly created one.
			SetDHO(dho);
            this.MergeRule = TableMergeRule.Insert;
        }
		
		//-----------------------------------------------------------------------------
		/// <summary>
		/// Constructor that take primary key fields as parameters.
		/// </summary>
		/// <param name="iTRecId">ITRecId</param>
		/// <param name="lineNum">LineNum</param>
        public ITLULi(Int32 iTRecId, Int16 lineNum) 
        {
			// The key constructor writes straight to the DHO, so setting the key raises no
			// PrePropertySet or PostPropertySet and is not tracked as a property change.
			MyDHO.ITRecId = iTRecId;
            MyDHO.LineNum = lineNum;
			this.MergeRule = TableMergeRule.Insert;
        }

        #endregion // Constructors

		#region Public Properties

		/// <summary>
		/// Return a reference to the DHO.
		/// </summary>
		protected ITLULiDHO MyDHO
		{
 			[DebuggerStepThrough]
			get {return (ITLULiDHO) DHO;}
		}

        /// <summary>
        /// Standard Key(ITRecId, LineNum) 
        /// </summary>
        public KeyInfo<KeyInfoWrapper.ITLULiKey> Key
        {
 			[DebuggerStepThrough]
 			get { return (KeyInfo<KeyInfoWrapper.ITLULiKey>) MyDHO.Key; }
        }
        
        /// <summary>
        /// Property map
        /// </summary>
        protected override EntityDLO DLO
        {
            // All entities share one data-layer instance for this table.
            get { return ITLULiDLO.Instance; }
        }

		// iTRecId *****************************************
		/// <summary>
		/// Gets or sets the ITRecId property.
		/// </summary>
        public virtual Int32 ITRecId
        {
			[DebuggerStepThrough]
            get { return MyDHO.ITRecId; }
            set
            {
                // An unchanged value returns early, so no change notification is raised and the
                // entity is not marked as changed.
                if (ITRecId != value)
                {
                    // PrePropertySet receives the old value before the DHO is written. The finally
                    // block then raises PostPropertySet even if the write throws, so each Pre call
                    // is always paired with a Post call.
                    PrePropertySet("ITRecId", ITRecId, value);

					try
					{
						MyDHO.ITRecId = value;
					}
					finally
					{
						PostPropertySet("ITRecId", value);
					}
                }
            }
        }

		// lineNum *****************************************
		/// <summary>
		/// Gets or sets the LineNum property.
		/// </summary>
        public virtual Int16 LineNum
        {
			[DebuggerStepThrough]
            get { return MyDHO.LineNum; }
            set
            {
                if (LineNum != value)
                {
                    PrePropertySet("LineNum", LineNum, value);

					try
					{
						MyDHO.LineNum = value;
					}
					finally
					{
						PostPropertySet("LineNum", value);
					}
                }
            }
        }

		// item *****************************************
		/// <summary>
		/// Gets or sets the Item property.
		/// </summary>
		[ValidateStringLength(MaxLength=52)]
        public virtual String Item
        {
			[DebuggerStepThrough]
            get { return MyDHO.Item; }
            set
            {
                if (Item != value)
                {
                    PrePropertySet("Item", Item, value);

					try
					{
						MyDHO.Item = value;
					}
					finally
					{
						PostPropertySet("Item", value);
					}
                }
            }
        }

		// units *****************************************
		/// <summary>
		/// Gets or sets the Units property.
		/// </summary>
		[ValidateStringLength(MaxLength=15)]
        public virtual String Units
        {
			[DebuggerStepThrough]
            get { return MyDHO.Units; }
            set
            {
                if (Units != value)
                {
                    PrePropertySet("Units", Units, value);

					try
					{
						MyDHO.Units = value;
					}
					finally
					{
						PostPropertySet("Units", value);
					}
                }
            }
        }

		// unitType *****************************************
		/// <summary>
		/// Gets or sets the UnitType property.
		/// </summary>
        public virtual Int16 UnitType
        {
			[DebuggerStepThrough]
            get { return MyDHO.UnitType; }
            set
            {
                if (UnitType != value)
                {
                    PrePropertySet("UnitType", UnitType, value);

					try
					{
						MyDHO.UnitType = value;
					}
					finally
					{
						PostPropertySet("UnitType", value);
					}
                }
            }
        }

		// desc *****************************************
		/// <summary>
		/// Gets or sets the Desc property.
		/// </summary>
		[ValidateStringLength(MaxLength=255)]
        public virtual String Desc
        {
			[DebuggerStepThrough]
            get { return MyDHO.Desc; }
            set
            {
                if (Desc != value)
                {
                    PrePropertySet("Desc", Desc, value);

					try
					{
						MyDHO.Desc = value;
					}
					finally
					{
						PostPropertySet("Desc", value);
					}
                }
            }
        }

		// amtInclTx *****************************************
		/// <summary>
		/// Gets or sets the AmtInclTx property.
		/// </summary>
        public virtual Double AmtInclTx
        {
			[DebuggerStepThrough]
            get { return MyDHO.AmtInclTx; }
            set
            {
                if (AmtInclTx != value)
                {
                    PrePropertySet("AmtInclTx", AmtInclTx, value);

					try
					{
						MyDHO.AmtInclTx = value;
					}
					finally
					{
						PostPropertySet("AmtInclTx", value);
					}
                }
            }
        }

		// ordered *****************************************
		/// <summary>
		/// Gets or sets the Ordered property.
		/// </summary>
        public virtual Double Ordered
        {
			[DebuggerStepThrough]
            get { return MyDHO.Ordered; }
            set
            {
                if (Ordered != value)
                {
                    PrePropertySet("Ordered", Ordered, value);

					try
					{
						MyDHO.Ordered = value;
					}
					finally
					{
						PostPropertySet("Ordered", value);
					}
                }
            }
        }

		// remaining *****************************************
		/// <summary>
		/// Gets or sets the Remaining property.
		/// </summary>
        public virtual Double Remaining
        {
			[DebuggerStepThrough]
            get { return MyDHO.Remaining; }
            set
            {
                if (Remaining != value)
                {
                    PrePropertySet("Remaining", Remaining, value);

					try
					{
						MyDHO.Remaining = value;
					}
					finally
					{
						PostPropertySet("Remaining", value);
					}
                }
            }
        }

		// price *****************************************
		/// <summary>
		/// Gets or sets the Price property.
		/// </summary>
        public virtual Double Price
        {
			[DebuggerStepThrough]
            get { return MyDHO.Price; }
            set
            {
                if (Price != value)
                {
                    PrePropertySet("Price", Price, value);

					try
					{
						MyDHO.Price = value;
					}
					finally
					{
						PostPropertySet("Price", value);
					}
                }
            }
        }

		// dutyPer *****************************************
		/// <summary>
		/// Gets or sets the DutyPer property.
		/// </summary>
        public virtual Double DutyPer
        {
			[DebuggerStepThrough]
            get { return MyDHO.DutyPer; }
            set
            {
                if (DutyPer != value)
                {
                    PrePropertySet("DutyPer", DutyPer, value);

					try
					{
						MyDHO.DutyPer = value;
					}
					finally
					{
						PostPropertySet("DutyPer", value);
					}
                }
            }
        }

		// dutyAmt *****************************************
		/// <summary>
		/// Gets or sets the DutyAmt property.
		/// </summary>
        public virtual Double DutyAmt
        {
			[DebuggerStepThrough]
            get { return MyDHO.DutyAmt; }
            set
            {
                if (DutyAmt != value)
                {
                    PrePropertySet("DutyAmt", DutyAmt, value);

					try
					{
						MyDHO.DutyAmt = value;
					}
					finally
					{
						PostPropertySet("DutyAmt", value);
					}
                }
            }
        }

		// freight *****************************************
		/// <summary>
		/// Gets or sets the Freight property.
		/// </summary>
        public virtual Boolean Freight
        {
			[DebuggerStepThrough]
            get { return MyDHO.Freight; }
            set
            {
                if (Freight != value)
                {
                    PrePropertySet("Freight", Freight, value);

					try
					{
						MyDHO.Freight = value;
					}
					finally
					{
						PostPropertySet("Freight", value);
					}
                }
            }
        }

		// taxCode *****************************************
		/// <summary>
		/// Gets or sets the TaxCode property.
		/// </summary>
        public virtual Int32 TaxCode
        {
			[DebuggerStepThrough]
            get { return MyDHO.TaxCode; }
            set
            {
                // TaxCode follows the same change-check and notification pairing as the other
                // properties.
                if (this.TaxCode != value)
                {
                    PrePropertySet("TaxCode", this.TaxCode, value);

					try
					{
						MyDHO.TaxCode = value;
					}
					finally
					{
						PostPropertySet("TaxCode", value);
					}
                }
            }
        }

		// taxRev *****************************************
		/// <summary>
		/// Gets or sets the TaxRev property.
		/// </summary>
        public virtual Int32 TaxRev
        {
			[DebuggerStepThrough]
            get { return MyDHO.TaxRev; }
            set
            {
                if (TaxRev != value)
                {
                    PrePropertySet("TaxRev", TaxRev, value);

					try
					{
						MyDHO.TaxRev = value;
					}
					finally
					{
						PostPropertySet("TaxRev", value);
					}
                }
            }
        }

		// taxAmt *****************************************
		/// <summary>
		/// Gets or sets the TaxAmt property.
		/// </summary>
        public virtual Double TaxAmt
        {
			[DebuggerStepThrough]
            get { return MyDHO.TaxAmt; }
            set
            {
                if (TaxAmt != value)
                {
                    PrePropertySet("TaxAmt", TaxAmt, value);

					try
					{
						MyDHO.TaxAmt = value;
					}
					finally
					{
						PostPropertySet("TaxAmt", value);
					}
                }
            }
        }

		// tSLine *****************************************
		/// <summary>
		/// Gets or sets the TSLine property.
		/// </summary>
        public virtual Boolean TSLine
        {
			[DebuggerStepThrough]
            get { return MyDHO.TSLine; }
            set
            {
                if (TSLine != value)
                {
                    PrePropertySet("TSLine", TSLine, value);

					try
					{
						MyDHO.TSLine = value;
					}
					finally
					{
						PostPropertySet("TSLine", value);
					}
                }
            }
        }

		// basePrice *****************************************
		/// <summary>
		/// Gets or sets the BasePrice property.
		/// </summary>
        public virtual Double BasePrice
        {
			[DebuggerStepThrough]
            get { return MyDHO.BasePrice; }
            set
            {
                if (BasePrice != value)
                {
                    PrePropertySet("BasePrice", BasePrice, value);

					try
					{
						MyDHO.BasePrice = value;
					}
					finally
					{
						PostPropertySet("BasePrice", value);
					}
                }
            }
        }

		// lineDisc *****************************************
		/// <summary>
		/// Gets or sets the LineDisc property.
		/// </summary>
        public virtual Double LineDisc
        {
			[DebuggerStepThrough]
            get { return MyDHO.LineDisc; }
            set
            {
                if (LineDisc != value)
                {
                    PrePropertySet("LineDisc", LineDisc, value);

					try
					{
						MyDHO.LineDisc = value;
					}
					finally
					{
						PostPropertySet("LineDisc", value);
					}
                }
            }
        }
				
        /// <summary>
        /// Reserves the next record id through the global operation, for use as an ITRecId on a new
        /// transaction.
        /// </summary>
        public override int LockNextPID()
        {
            return ITLULiDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Reads the next record id through the global operation without locking it.
        /// </summary>
        public override int GetNextPID()
        {
            return ITLULiDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Asks the data layer through the global operation whether this table's status has
        /// changed.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return ITLULiDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion // Public Properties

        #region Public Methods

        /// <summary>Creates a new instance.</summary>
        public override SimplyEntity CreateInstance()
        {
            // Returns a blank line with the Insert merge rule and no key set.
            return new ITLULi();
        }

        /// <summary>Container calls to create a new DHO.</summary>
        protected override EntityDHO CreateDHO()
        {
			// Each entity owns its DHO; MyDHO casts it back to ITLULiDHO, so no other DHO type may
			// be returned here.
			return new ITLULiDHO();
        }

        /// <summary>Load based on primary key fields.</summary>
        public override bool Load()
        {
            // Loads using the key already held in the DHO. This is normally the key set by the
            // (ITRecId, LineNum) constructor, or 0 and 0 after ResetAsAddedInternal.
            bool isLoaded = Load(MyDHO.ITRecId, MyDHO.LineNum);

			// Notify about the changed property change - the net effect will be to trigger events for data binding.
			if (isLoaded)
				PostPropertySet("", null);
			
			return isLoaded;
        }

        /// <summary>
        /// LoadWithChildren based on primary key fields.
        /// </summary>
        public bool LoadWithChildren(int iTRecId, short lineNum)
        {
            // Builds the composite (ITRecId, LineNum) key and loads the line together with its
            // child records.
            return LoadWithChildren(new KeyInfo<KeyInfoWrapper.ITLULiKey>(new KeyInfoWrapper.ITLULiKey(iTRecId, lineNum)));
        }

		/// <summary>
		/// Reject changes done to DHO.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		#endregion

		#region Internal Methods

		/// <summary>
		/// Support for resetting data so that it looks as if it were just added, but with current data in the entity.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// The base reset runs first. The key is then zeroed so the next save treats this line
			// as a new record rather than updating the old ITRecId and LineNum. The key fields are
			// written straight to the DHO, so no property-change notifications are raised for
			// them.
			base.ResetAsAddedInternal();

			MyDHO.ITRecId = 0;
			MyDHO.LineNum = 0;
		}


		/// <summary>
		/// Intelligently merges specified object into this, taking optomistic 
		/// concurrency into account.
		/// </summary>
		/// <param name="fromDisk">Object being merged from disk.</param>
        /// <param name="throwIfMergeRequired">True if merge without conflict
        /// is not allowed.</param>
        /// <remarks>
        /// <para>The properties of the specified entity are compared with their
        /// original values.  In the event the original values are not available,
        /// the values of this entity are used as the original values.</para>
        /// </remarks>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.MergePropertyException">
        /// Thrown if a merge is required, but not permitted.</exception>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // The incoming object must be an ITLULi. Null or any other type throws a
            // MergePropertyException naming no property ("none") before anything is changed.
            ITLULi from = fromDisk as ITLULi;
            if (from == null)
                throw new MergePropertyException("ITLULi", "none", this, null);

            // originalVal is reused for every property. Each block resets it to the current value
            // when no original exists, so a value left over from the previous property is never
            // compared.
            bool hasOriginal;
			object originalVal = null;

			// Merge property "ITRecId".

			hasOriginal = base.GetOriginalFieldValue("ITRecId", ref originalVal);

			if (!hasOriginal)
				originalVal = this.ITRecId;

			// object.Equals compares the boxed values exactly. For the Double properties, 1.0 and
			// 1.0000000001 count as different and lead to an overwrite or a conflict.
			if (!object.Equals(originalVal, from.ITRecId))
			{
				if (hasOriginal && !object.Equals(this.ITRecId, from.ITRecId))
					throw new MergePropertyException("ITLULi", "ITRecId",
					    this.ITRecId, from.ITRecId);
				this.ITRecId = from.ITRecId;
			}

			// Merge property "LineNum".

			hasOriginal = base.GetOriginalFieldValue("LineNum", ref originalVal);

			if (!hasOriginal)
				originalVal = this.LineNum;

			if (!object.Equals(originalVal, from.LineNum))
			{
				if (hasOriginal && !object.Equals(this.LineNum, from.LineNum))
					throw new MergePropertyException("ITLULi", "LineNum",
					    this.LineNum, from.LineNum);
				this.LineNum = from.LineNum;
			}

			// Merge property "Item".

			hasOriginal = base.GetOriginalFieldValue("Item", ref originalVal);

			if (!hasOriginal)
				originalVal = this.Item;

			if (!object.Equals(originalVal, from.Item))
			{
				if (hasOriginal && !object.Equals(this.Item, from.Item))
					throw new MergePropertyException("ITLULi", "Item",
					    this.Item, from.Item);
				this.Item = from.Item;
			}

			// Merge property "Units".

			hasOriginal = base.GetOriginalFieldValue("Units", ref originalVal);

			if (!hasOriginal)
				originalVal = this.Units;

			if (!object.Equals(originalVal, from.Units))
			{
				if (hasOriginal && !object.Equals(this.Units, from.Units))
					throw new MergePropertyException("ITLULi", "Units",
					    this.Units, from.Units);
				this.Units = from.Units;
			}

			// Merge property "UnitType".

			hasOriginal = base.GetOriginalFieldValue("UnitType", ref originalVal);

			if (!hasOriginal)
				originalVal = this.UnitType;

			if (!object.Equals(originalVal, from.UnitType))
			{
				if (hasOriginal && !object.Equals(this.UnitType, from.UnitType))
					throw new MergePropertyException("ITLULi", "UnitType",
					    this.UnitType, from.UnitType);
				this.UnitType = from.UnitType;
			}

			// Merge property "Desc".

			hasOriginal = base.GetOriginalFieldValue("Desc", ref originalVal);

			if (!hasOriginal)
				originalVal = this.Desc;

			if (!object.Equals(originalVal, from.Desc))
			{
				if (hasOriginal && !object.Equals(this.Desc, from.Desc))
					throw new MergePropertyException("ITLULi", "Desc",
					    this.Desc, from.Desc);
				this.Desc = from.Desc;
			}

			// Merge property "AmtInclTx".

			hasOriginal = base.GetOriginalFieldValue("AmtInclTx", ref originalVal);

			if (!hasOriginal)
				originalVal = this.AmtInclTx;

			if (!object.Equals(originalVal, from.AmtInclTx))
			{
				if (hasOriginal && !object.Equals(this.AmtInclTx, from.AmtInclTx))
					throw new MergePropertyException("ITLULi", "AmtInclTx",
					    this.AmtInclTx, from.AmtInclTx);
				this.AmtInclTx = from.AmtInclTx;
			}

			// Merge property "Ordered".

			hasOriginal = base.GetOriginalFieldValue("Ordered", ref originalVal);

			if (!hasOriginal)
				originalVal = this.Ordered;

			if (!object.Equals(originalVal, from.Ordered))
			{
				if (hasOriginal && !object.Equals(this.Ordered, from.Ordered))
					throw new MergePropertyException("ITLULi", "Ordered",
					    this.Ordered, from.Ordered);
				this.Ordered = from.Ordered;
			}

			// Merge property "Remaining".

			hasOriginal = base.GetOriginalFieldValue("Remaining", ref originalVal);

			if (!hasOriginal)
				originalVal = this.Remaining;

			if (!object.Equals(originalVal, from.Remaining))
			{
				if (hasOriginal && !object.Equals(this.Remaining, from.Remaining))
					throw new MergePropertyException("ITLULi", "Remaining",
					    this.Remaining, from.Remaining);
				this.Remaining = from.Remaining;
			}

			// Merge property "Price".

			hasOriginal = base.GetOriginalFieldValue("Price", ref originalVal);

			if (!hasOriginal)
				originalVal = this.Price;

			if (!object.Equals(originalVal, from.Price))
			{
				if (hasOriginal && !object.Equals(this.Price, from.Price))
					throw new MergePropertyException("ITLULi", "Price",
					    this.Price, from.Price);
				this.Price = from.Price;
			}

			// Merge property "DutyPer".

			hasOriginal = base.GetOriginalFieldValue("DutyPer", ref originalVal);

			if (!hasOriginal)
				originalVal = this.DutyPer;

			if (!object.Equals(originalVal, from.DutyPer))
			{
				if (hasOriginal && !object.Equals(this.DutyPer, from.DutyPer))
					throw new MergePropertyException("ITLULi", "DutyPer",
					    this.DutyPer, from.DutyPer);
				this.DutyPer = from.DutyPer;
			}

			// Merge property "DutyAmt".

			hasOriginal = base.GetOriginalFieldValue("DutyAmt", ref originalVal);

			if (!hasOriginal)
				originalVal = this.DutyAmt;

			if (!object.Equals(originalVal, from.DutyAmt))
			{
				if (hasOriginal && !object.Equals(this.DutyAmt, from.DutyAmt))
					throw new MergePropertyException("ITLULi", "DutyAmt",
					    this.DutyAmt, from.DutyAmt);
				this.DutyAmt = from.DutyAmt;
			}

			// Merge property "Freight".

			hasOriginal = base.GetOriginalFieldValue("Freight", ref originalVal);

			if (!hasOriginal)
				originalVal = this.Freight;

			if (!object.Equals(originalVal, from.Freight))
			{
				if (hasOriginal && !object.Equals(this.Freight, from.Freight))
					throw new MergePropertyException("ITLULi", "Freight",
					    this.Freight, from.Freight);
				this.Freight = from.Freight;
			}

			// Merge property "TaxCode".

			hasOriginal = base.GetOriginalFieldValue("TaxCode", ref originalVal);

			if (!hasOriginal)
				originalVal = this.TaxCode;

			if (!object.Equals(originalVal, from.TaxCode))
			{
				if (hasOriginal && !object.Equals(this.TaxCode, from.TaxCode))
					throw new MergePropertyException("ITLULi", "TaxCode",
					    this.TaxCode, from.TaxCode);
				this.TaxCode = from.TaxCode;
			}

			// Merge property "TaxRev".

			hasOriginal = base.GetOriginalFieldValue("TaxRev", ref originalVal);

			if (!hasOriginal)
				originalVal = this.TaxRev;

			if (!object.Equals(originalVal, from.TaxRev))
			{
				if (hasOriginal && !object.Equals(this.TaxRev, from.TaxRev))
					throw new MergePropertyException("ITLULi", "TaxRev",
					    this.TaxRev, from.TaxRev);
				this.TaxRev = from.TaxRev;
			}

			// Merge property "TaxAmt".

			hasOriginal = base.GetOriginalFieldValue("TaxAmt", ref originalVal);

			if (!hasOriginal)
				originalVal = this.TaxAmt;

			if (!object.Equals(originalVal, from.TaxAmt))
			{
				if (hasOriginal && !object.Equals(this.TaxAmt, from.TaxAmt))
					throw new MergePropertyException("ITLULi", "TaxAmt",
					    this.TaxAmt, from.TaxAmt);
				this.TaxAmt = from.TaxAmt;
			}

			// Merge property "TSLine".

			hasOriginal = base.GetOriginalFieldValue("TSLine", ref originalVal);

			if (!hasOriginal)
				originalVal = this.TSLine;

			if (!object.Equals(originalVal, from.TSLine))
			{
				if (hasOriginal && !object.Equals(this.TSLine, from.TSLine))
					throw new MergePropertyException("ITLULi", "TSLine",
					    this.TSLine, from.TSLine);
				this.TSLine = from.TSLine;
			}

			// Merge property "BasePrice".

			hasOriginal = base.GetOriginalFieldValue("BasePrice", ref originalVal);

			if (!hasOriginal)
				originalVal = this.BasePrice;

			if (!object.Equals(originalVal, from.BasePrice))
			{
				if (hasOriginal && !object.Equals(this.BasePrice, from.BasePrice))
					throw new MergePropertyException("ITLULi", "BasePrice",
					    this.BasePrice, from.BasePrice);
				this.BasePrice = from.BasePrice;
			}

			// Merge property "LineDisc".

			hasOriginal = base.GetOriginalFieldValue("LineDisc", ref originalVal);

			if (!hasOriginal)
				originalVal = this.LineDisc;

			if (!object.Equals(originalVal, from.LineDisc))
			{
				if (hasOriginal && !object.Equals(this.LineDisc, from.LineDisc))
					throw new MergePropertyException("ITLULi", "LineDisc",
					    this.LineDisc, from.LineDisc);
				this.LineDisc = from.LineDisc;
			}

			// Type-specific merging runs only after every plain property has merged without
			// conflict. A conflict exception above skips it, and by then the properties before the
			// conflicting one have already been overwritten.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		
		#endregion
	

        #region Internal Properties

        /// <summary>
        /// Return a new based on this entity.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            ITLULi newEntity = new ITLULi();
            // The copy is read back from storage by this entity's key, so it holds the stored
            // values rather than any unsaved edits made here.
            newEntity.LoadByKey(this.DHO.Key);
            return newEntity;
        }
        
        /// <summary>
        /// Loads all the keyInfo's data into this entity. 
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Calls the base overload directly so the key checks done by this class's Load methods
            // are skipped.
            base.Load(keyInfo); //call base load to avoid the <key> checks
        }        

        #endregion

        #region Class Methods

        /// <summary>
        /// Delete all data from the database.
        /// </summary>
        /// <returns>A count of the rows deleted.</returns>
        public static int DeleteAll()
        {
            // Stays 0 when the delete fails outside a transaction, so a 0 return does not prove
            // the table was empty.
            int deleteCount = 0;

            try
            {
                deleteCount = ITLULiDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Inside a transaction the database error is rethrown so the caller can abort the
                // whole transaction. Outside one, it goes to the shared handler and the method
                // returns its default result instead.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
            }

            return deleteCount;
        }

        /// <summary>
        /// Count of all entities.
        /// </summary>
        public static long CountAll()
        {
			// Stays 0 when counting fails outside a transaction, so 0 can mean either no rows or
			// an error that was handled.
			long count = 0;

			try
			{
				count = ITLULiDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
            }

            return count;
        }

        /// <summary>
        /// Determines if any entities exist.
        /// </summary>
        public static bool DoesAnyExist()
        {
            // Stays false when the query fails outside a transaction.
            bool fAny = false;

			try
			{
				fAny = ITLULiDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
            }

            return fAny;
        }

        /// <summary>
        /// Deletes all entities that correspond to the specified list of keys.
        /// </summary>
        /// <param name="iTRecId">ITRecId</param>
        /// <param name="lineNum">LineNum</param>
        public static void Delete(Int32 iTRecId, Int16 lineNum)
        {
            try
            {
                // The single (ITRecId, LineNum) key is wrapped in a one-element array because
                // DeleteKeys takes a list. Database errors follow the same transaction rule as the
                // other static methods.
                ITLULiDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<KeyInfoWrapper.ITLULiKey>(new KeyInfoWrapper.ITLULiKey(iTRecId, lineNum))}, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Load based on the input key information.
        /// </summary>
        public bool Load(int iTRecId, short lineNum)
        {
            // TryLoad reports a missing record by returning false. Notifications are raised only
            // on success, so a failed load leaves bound controls untouched.
            bool isLoaded = TryLoad(new KeyInfo<KeyInfoWrapper.ITLULiKey>(new KeyInfoWrapper.ITLULiKey(iTRecId, lineNum)));

			// Notify about the changed property change - the net effect will be to trigger events for data binding.
			if (isLoaded)
				PostPropertySet("", null);

            return isLoaded;
        }

        /// <summary>
        /// Load an entity that already exists and NOT create a new one.
        /// </summary>
        public void LoadExists(int iTRecId, short lineNum)
        {
            // Unlike Load(int, short), this calls base.Load rather than TryLoad, so a missing
            // record is not reported through a false return. The binding notification afterwards
            // is raised unconditionally.
            base.Load(new KeyInfo<KeyInfoWrapper.ITLULiKey>(new KeyInfoWrapper.ITLULiKey(iTRecId, lineNum)));

			PostPropertySet("", null);
		}

        /// <summary>
        /// DoesExist the specified key information.
        /// </summary>
        public static bool DoesExist(int iTRecId, short lineNum)
        {
            // Stays false when the check fails outside a transaction, so false does not prove the
            // key is absent.
            bool fExists=false;

			try
			{
                fExists = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.ITLULiKey>(new KeyInfoWrapper.ITLULiKey(iTRecId, lineNum)), ITLULiDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
            }

            return fExists;
        }


        /// <summary>
        /// Deletes all entities that correspond to the specified entity filter.
        /// </summary>
        /// <param name="filter">Filter to select entities to delete.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // Deletes every row the filter matches. Database errors follow the same
                // transaction rule as the other static methods.
                ITLULiDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
            }
        }

        #endregion
        
        #region Framework Event Handling

        /// <summary>
        /// Registers a saved event handler
        /// </summary>
        public static event SavedEventHandler ITLULiSaved
        {   
            add
            { 
                // Handlers are registered per type, so they fire for saves of any ITLULi and not
                // of a single instance. A handler that is never removed stays registered for the
                // life of the type.
                AddStaticSavedEventHandler(value, typeof(ITLULi)); 
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(ITLULi));
            }
        }
        
        /// <summary>
        /// Registers the deleted handler
        /// </summary>
        public static event DeletedEventHandler ITLULiDeleted
        {
            add
            {
                // Handlers are registered per type, so they fire for deletes of any ITLULi. Remove
                // a handler with the same delegate instance that was added.
                AddStaticDeletedEventHandler(value, typeof(ITLULi));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(ITLULi));
            }
        }
        
        #endregion Framework Event Handling
    }
}
