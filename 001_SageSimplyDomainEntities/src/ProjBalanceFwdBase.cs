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

    public abstract class ProjBalanceFwdBase: Sage.Simply.Domain.Entities.SimplyEntity 
    {
        //--------------------------------------------------------------------------------
         public ProjBalanceFwdBase()
		{
			base.MergeRule = TableMergeRule.None;
		}
        //--------------------------------------------------------------------------------
		public ProjBalanceFwdBase(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			base.MergeRule = TableMergeRule.None;
		}
        //--------------------------------------------------------------------------------
		public ProjBalanceFwdBase(ITracksChanges parent, string parentPropertyName, ProjBalanceFwdBaseDHO dho) : base(parent, parentPropertyName)
		{
			base.SetDHO(dho);
			base.MergeRule = TableMergeRule.None;
		}

    	protected  ProjBalanceFwdBaseDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (ProjBalanceFwdBaseDHO) this.DHO; }
		}
    
		//--------------------------------------------------------------------------------
		public virtual Money Balance
		{
			get
			{
				// Balance is stored as a nullable decimal; wrapping it in Money on every read
				// means callers get a fresh value, and Merge compares against .Amount rather than
				// the Money.
				return new Money(this.MyDHO.Balance);
			}
			set
			{
 				// The equality guard keeps PrePropertySet and PostPropertySet from running when
 				// nothing changes, so assigning the current value records no change.
 				if(this.Balance != value)
				{
					// PrePropertySet gets the old value as a Money but the new one as a decimal;
					// the change tracker therefore sees mixed types for this field.
					this.PrePropertySet("Balance", this.Balance, value.Amount);
					try
					{
	 
						this.MyDHO.Balance = value.Amount;
					}
					finally
					{
						// PostPropertySet runs in finally so the tracker sees the end of the
						// change even if the write to the DHO throws.
						this.PostPropertySet("Balance", value.Amount);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------
		public virtual Int32 PrjId
		{
			[DebuggerStepThrough]
			get { return this.MyDHO.PrjId; }
			set
			{
 				if(this.PrjId != value)
				{
					this.PrePropertySet("PrjId", this.PrjId, value);
					try
					{
	 
						this.MyDHO.PrjId = value;
					}
					finally
					{
						this.PostPropertySet("PrjId", value);
					}
				}
			}
		}
		public override void RejectChanges()
		{
			 
			base.RejectChanges();
		}
		private void DetachFromWrappers()
		{
       }
		protected override void AttachToDataSource(EntityDHO dho)
		{
			this.DetachFromWrappers();
			base.AttachToDataSource (dho);
		}		
		protected override void DetachFromDataSource()
		{
			this.DetachFromWrappers();
			base.DetachFromDataSource();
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

			ProjBalanceFwdBase castFromDisk = fromDisk as ProjBalanceFwdBase;
			
			// A null or a different type cannot be merged field by field, so it fails at once with
			// field name "none".
			if(castFromDisk == null)
			{
				throw new MergePropertyException("ProjBalanceFwdBase", "none", this, null);
			}
			bool canGetOriginalValue;
			object originalValue;
			canGetOriginalValue = this.GetOriginalFieldValue("Balance", out originalValue);

			//##START User_Code:PreMerge_Balance
			//##END User_Code:PreMerge_Balance
						
			if(!canGetOriginalValue)
			{
				// With no recorded original, the current value stands in for it, so a disk value
				// that differs is taken over and never reported as a conflict.
				originalValue = this.Balance;
			}
			if(originalValue is Money)
			{
				originalValue = ((Money)originalValue).Amount;
			}
			//the original is compared by its amount, as the disk value is
			if(!object.Equals(originalValue, castFromDisk.Balance.Amount))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.Balance.Amount, castFromDisk.Balance.Amount))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("ProjBalanceFwdBase", 
						"Balance", this.Balance, castFromDisk.Balance);
				}
				// Reached when this copy is unchanged or already matches the disk, so taking the
				// disk value loses no local edit.
				this.Balance = castFromDisk.Balance;					
			}

			//##START User_Code:PostMerge_Balance
			//##END User_Code:PostMerge_Balance			
			canGetOriginalValue = this.GetOriginalFieldValue("PrjId", out originalValue);

			//##START User_Code:PreMerge_PrjId
			//##END User_Code:PreMerge_PrjId
						
			if(!canGetOriginalValue)
			{
				originalValue = this.PrjId;
			}
			if(!object.Equals(originalValue, castFromDisk.PrjId))
			{
				//mine is unchanged from original, update it.
				if(canGetOriginalValue &&
					!object.Equals(this.PrjId, castFromDisk.PrjId))
				{
					//og not the same as mine and my changed value is different
					//then the disk, this is a problem we can't fix
					throw new MergePropertyException("ProjBalanceFwdBase", 
						"PrjId", this.PrjId, castFromDisk.PrjId);
				}
				this.PrjId = castFromDisk.PrjId;					
			}

			//##START User_Code:PostMerge_PrjId
			//##END User_Code:PostMerge_PrjId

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
                // Account and department ids are combined into one account number on each read;
                // nothing here checks that the pair exists.
                return VersionFactoryDomainData.Instance.CreateAccountNum(MyDHO.AcctId, MyDHO.DeptId);
            }
            set
            {
                // value must not be null: the setter reads from it directly. These writes go
                // straight to the DHO and skip PrePropertySet, so they are not tracked as field
                // changes and Merge does not reconcile them.
                MyDHO.AcctId = value.AcctNumAsID;
                MyDHO.DeptId = AcctNum.GetDepartmentID(value);
            }
        }
        
    }
}
