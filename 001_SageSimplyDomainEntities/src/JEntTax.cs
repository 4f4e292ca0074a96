namespace Sage.Simply.Domain.Entities
{
	using System;
	using System.Diagnostics;
	using Sage.Simply.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;

    /// <summary>
    /// A tax line of a journal entry, identified by JEntId and LineNum; it implements
    /// IGJTaxLineToSave.
    /// </summary>
    public abstract class JEntTax: Sage.Simply.Domain.Entities.SimplyEntity ,IGJTaxLineToSave
    {
        //--------------------------------------------------------------------------------
         public JEntTax()
		{
			base.MergeRule = TableMergeRule.None;
		}
        //--------------------------------------------------------------------------------
		public JEntTax(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			base.MergeRule = TableMergeRule.None;
		}
        //--------------------------------------------------------------------------------
		public JEntTax(ITracksChanges parent, string parentPropertyName, JEntTaxDHO dho) : base(parent, parentPropertyName)
		{
			base.SetDHO(dho);
			base.MergeRule = TableMergeRule.None;
		}

    	protected  JEntTaxDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (JEntTaxDHO) this.DHO; }
		}
    
		//--------------------------------------------------------------------------------
		public virtual Int32 TaxAuth
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.TaxAuth; }
			set
			{
 				if(this.TaxAuth != value)
				{
					this.PrePropertySet("TaxAuth", this.TaxAuth, value);
					try
					{
	 
						this.MyDHO.TaxAuth = value;
					}
					finally
					{
						this.PostPropertySet("TaxAuth", value);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		public virtual Int32 TaxCode
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.TaxCode; }
			set
			{
 				if(this.TaxCode != value)
				{
					this.PrePropertySet("TaxCode", this.TaxCode, value);
					try
					{
	 
						this.MyDHO.TaxCode = value;
					}
					finally
					{
						this.PostPropertySet("TaxCode", value);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		public virtual Int32 TaxRevision
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.TaxRevision; }
			set
			{
 				if(this.TaxRevision != value)
				{
					this.PrePropertySet("TaxRevision", this.TaxRevision, value);
					try
					{
	 
						this.MyDHO.TaxRevision = value;
					}
					finally
					{
						this.PostPropertySet("TaxRevision", value);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		public virtual Double Tax
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.Tax; }
			set
			{
 				// Tax, OthTax and Taxable are doubles compared exactly, so a value off by rounding
 				// still counts as a change.
 				if(this.Tax != value)
				{
					this.PrePropertySet("Tax", this.Tax, value);
					try
					{
	 
						this.MyDHO.Tax = value;
					}
					finally
					{
						this.PostPropertySet("Tax", value);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		public virtual Double OthTax
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.OthTax; }
			set
			{
 				if(this.OthTax != value)
				{
					this.PrePropertySet("OthTax", this.OthTax, value);
					try
					{
	 
						this.MyDHO.OthTax = value;
					}
					finally
					{
						this.PostPropertySet("OthTax", value);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		public virtual Double Taxable
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.Taxable; }
			set
			{
 				if(this.Taxable != value)
				{
					this.PrePropertySet("Taxable", this.Taxable, value);
					try
					{
	 
						this.MyDHO.Taxable = value;
					}
					finally
					{
						this.PostPropertySet("Taxable", value);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		public virtual Int32 JEntId
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.JEntId; }
			set
			{
 				if(this.JEntId != value)
				{
					this.PrePropertySet("JEntId", this.JEntId, value);
					try
					{
	 
						this.MyDHO.JEntId = value;
					}
					finally
					{
						this.PostPropertySet("JEntId", value);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		public virtual Int16 LineNum
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.LineNum; }
			set
			{
 				// LineNum is an Int16, so line numbers stop at 32767;
 				// JourEntryNonCash.SetTaxRecords assigns them 1, 2, 3 in list order.
 				if(this.LineNum != value)
				{
					this.PrePropertySet("LineNum", this.LineNum, value);
					try
					{
	 
						this.MyDHO.LineNum = value;
					}
					finally
					{
						this.PostPropertySet("LineNum", value);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		public virtual Int32 CompId
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.CompId; }
			set
			{
 				if(this.CompId != value)
				{
					this.PrePropertySet("CompId", this.CompId, value);
					try
					{
	 
						this.MyDHO.CompId = value;
					}
					finally
					{
						this.PostPropertySet("CompId", value);
					}
				}
			}
		}
		public override void RejectChanges()
		{
			 
			base.RejectChanges();
		}
		
		
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
		}
		//--------------------------------------------------------------------------------
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{

			//##START User_Code:MergeDeclaration
			//##END User_Code:MergeDeclaration

			JEntTax castFromDisk = fromDisk as JEntTax;
			
			if(castFromDisk == null)
			{
				// A null or a different type cannot be merged field by field, so it fails at once
				// with field name "none".
				throw new MergePropertyException("JEntTax", "none", this, null);
			}
			bool canGetOriginalValue;
			object originalValue;
			canGetOriginalValue = this.GetOriginalFieldValue("TaxAuth", out originalValue);

			//##START User_Code:PreMerge_TaxAuth
			//##END User_Code:PreMerge_TaxAuth
						
			if(!canGetOriginalValue)
			{
				// With no recorded original, the current value stands in for it, so a differing
				// disk value is accepted without a conflict check.
				originalValue = this.TaxAuth;
			}
			// Each field follows the same rule: if the disk still equals the original, the local
			// value is kept; if the disk changed and the local value also differs from it, merging
			// throws.
			if(!object.Equals(originalValue, castFromDisk.TaxAuth))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.TaxAuth, castFromDisk.TaxAuth))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("JEntTax", 
						"TaxAuth", this.TaxAuth, castFromDisk.TaxAuth);
				}
				this.TaxAuth = castFromDisk.TaxAuth;					
			}

			//##START User_Code:PostMerge_TaxAuth
			//##END User_Code:PostMerge_TaxAuth			
			canGetOriginalValue = this.GetOriginalFieldValue("TaxCode", out originalValue);

			//##START User_Code:PreMerge_TaxCode
			//##END User_Code:PreMerge_TaxCode
						
			if(!canGetOriginalValue)
			{
				originalValue = this.TaxCode;
			}
			if(!object.Equals(originalValue, castFromDisk.TaxCode))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.TaxCode, castFromDisk.TaxCode))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("JEntTax", 
						"TaxCode", this.TaxCode, castFromDisk.TaxCode);
				}
				this.TaxCode = castFromDisk.TaxCode;					
			}

			//##START User_Code:PostMerge_TaxCode
			//##END User_Code:PostMerge_TaxCode			
			canGetOriginalValue = this.GetOriginalFieldValue("TaxRevision", out originalValue);

			//##START User_Code:PreMerge_TaxRevision
			//##END User_Code:PreMerge_TaxRevision
						
			if(!canGetOriginalValue)
			{
				originalValue = this.TaxRevision;
			}
			if(!object.Equals(originalValue, castFromDisk.TaxRevision))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.TaxRevision, castFromDisk.TaxRevision))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("JEntTax", 
						"TaxRevision", this.TaxRevision, castFromDisk.TaxRevision);
				}
				this.TaxRevision = castFromDisk.TaxRevision;					
			}

			//##START User_Code:PostMerge_TaxRevision
			//##END User_Code:PostMerge_TaxRevision			
			canGetOriginalValue = this.GetOriginalFieldValue("Tax", out originalValue);

			//##START User_Code:PreMerge_Tax
			//##END User_Code:PreMerge_Tax
						
			if(!canGetOriginalValue)
			{
				originalValue = this.Tax;
			}
			// Boxed doubles compare by exact bits here, so disk values that differ only by
			// rounding count as a change or a conflict.
			if(!object.Equals(originalValue, castFromDisk.Tax))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.Tax, castFromDisk.Tax))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("JEntTax", 
						"Tax", this.Tax, castFromDisk.Tax);
				}
				this.Tax = castFromDisk.Tax;					
			}

			//##START User_Code:PostMerge_Tax
			//##END User_Code:PostMerge_Tax			
			canGetOriginalValue = this.GetOriginalFieldValue("OthTax", out originalValue);

			//##START User_Code:PreMerge_OthTax
			//##END User_Code:PreMerge_OthTax
						
			if(!canGetOriginalValue)
			{
				originalValue = this.OthTax;
			}
			if(!object.Equals(originalValue, castFromDisk.OthTax))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.OthTax, castFromDisk.OthTax))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("JEntTax", 
						"OthTax", this.OthTax, castFromDisk.OthTax);
				}
				this.OthTax = castFromDisk.OthTax;					
			}

			//##START User_Code:PostMerge_OthTax
			//##END User_Code:PostMerge_OthTax			
			canGetOriginalValue = this.GetOriginalFieldValue("Taxable", out originalValue);

			//##START User_Code:PreMerge_Taxable
			//##END User_Code:PreMerge_Taxable
						
			if(!canGetOriginalValue)
			{
				originalValue = this.Taxable;
			}
			if(!object.Equals(originalValue, castFromDisk.Taxable))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.Taxable, castFromDisk.Taxable))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("JEntTax", 
						"Taxable", this.Taxable, castFromDisk.Taxable);
				}
				this.Taxable = castFromDisk.Taxable;					
			}

			//##START User_Code:PostMerge_Taxable
			//##END User_Code:PostMerge_Taxable			
			canGetOriginalValue = this.GetOriginalFieldValue("JEntId", out originalValue);

			//##START User_Code:PreMerge_JEntId
			//##END User_Code:PreMerge_JEntId
						
			if(!canGetOriginalValue)
			{
				originalValue = this.JEntId;
			}
			if(!object.Equals(originalValue, castFromDisk.JEntId))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.JEntId, castFromDisk.JEntId))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("JEntTax", 
						"JEntId", this.JEntId, castFromDisk.JEntId);
				}
				this.JEntId = castFromDisk.JEntId;					
			}

			//##START User_Code:PostMerge_JEntId
			//##END User_Code:PostMerge_JEntId			
			canGetOriginalValue = this.GetOriginalFieldValue("LineNum", out originalValue);

			//##START User_Code:PreMerge_LineNum
			//##END User_Code:PreMerge_LineNum
						
			if(!canGetOriginalValue)
			{
				originalValue = this.LineNum;
			}
			if(!object.Equals(originalValue, castFromDisk.LineNum))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.LineNum, castFromDisk.LineNum))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("JEntTax", 
						"LineNum", this.LineNum, castFromDisk.LineNum);
				}
				this.LineNum = castFromDisk.LineNum;					
			}

			//##START User_Code:PostMerge_LineNum
			//##END User_Code:PostMerge_LineNum			
			canGetOriginalValue = this.GetOriginalFieldValue("CompId", out originalValue);

			//##START User_Code:PreMerge_CompId
			//##END User_Code:PreMerge_CompId
						
			if(!canGetOriginalValue)
			{
				originalValue = this.CompId;
			}
			if(!object.Equals(originalValue, castFromDisk.CompId))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.CompId, castFromDisk.CompId))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("JEntTax", 
						"CompId", this.CompId, castFromDisk.CompId);
				}
				this.CompId = castFromDisk.CompId;					
			}

			//##START User_Code:PostMerge_CompId
			//##END User_Code:PostMerge_CompId

			this.PerformSpecialMerging(fromDisk,throwIfMergeRequired);

			//##START User_Code:PostCopyProperties
			//##END User_Code:PostCopyProperties
		}
        
        /// <summary>
        /// Gets or sets the account number.
        /// </summary>
        public IAcctNum AccountNumber
        {
            get
            {
                // Built from the AcctId and AcctDptId columns on each read; a fresh account number
                // object comes back every time.
                return VersionFactoryDomainData.Instance.CreateAccountNum(MyDHO.AcctId, MyDHO.AcctDptId);
            }
            set
            {
                // value must not be null. These writes and the Type setter bypass PrePropertySet,
                // so they are not tracked and Merge does not reconcile them.
                MyDHO.AcctId = value.AcctNumAsID;
                MyDHO.AcctDptId = AcctNum.GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Gets or sets the module type.
        /// </summary>
        public MODULES Type
        {
            get
            {
                // The stored short is cast straight to MODULES; a number with no matching member
                // still casts without error.
                return (MODULES)MyDHO.Type;
            }
            set
            {
                MyDHO.Type = (short)value;
            }
        }
        
        /// <summary>
        /// Is this a sales tax line?
        /// </summary>
        public bool IsSalesTax
        {
            get
            {
                // Only the SALES module counts as sales tax; every other module type gives false.
                return (Type == Sage.Simply.DataTypes.MODULES.SALES);
            }
        }
        
    }
}
