/*
 * Abstract budget entity that exposes one stored row as change-tracked properties: an account
 * number, a department id and thirteen period amounts. The properties read and write a data
 * hand-off object (DHO). Each setter ignores a value equal to the current one, and otherwise
 * brackets the DHO write between PrePropertySet and PostPropertySet. Merge reconciles this
 * in-memory record with a copy read from disk, one field at a time, and throws
 * MergePropertyException where both sides changed a field differently. Index helpers map
 * zero-based 0–12 onto Period1–Period13 and wrap the amounts as Money in Currency, which falls
 * back to the account's currency unless one was set.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Concrete subclasses inherit all field access, merging and period arithmetic from here; the
	/// class itself only adds the typed view over the DHO and the Money helpers required by
	/// IBudgetRecord.
	/// </summary>
	public abstract class AccountBudgetBase : SimplyEntity, IBudgetRecord
	{
        /// <summary>
        /// Stored set currency to keep budgets separated
        ///     from account records
        /// </summary>
        private CurrencyInfo m_currency = null;

		/// <summary>
		/// All three constructors set MergeRule to TableMergeRule.Default after the base
		/// constructor has run.
		/// </summary>
		public AccountBudgetBase() : base()	
		{
            MergeRule = TableMergeRule.Default;
		}
		
		/// <summary>
		/// Links the entity to a change-tracking parent through the base constructor; this overload
		/// supplies no DHO itself.
		/// </summary>
		public AccountBudgetBase(DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)		{
            MergeRule = TableMergeRule.Default;
		}

		public AccountBudgetBase(DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, AccountBudgetBaseDHO dho) : base(parent, parentPropertyName)
		{
			// The DHO is bound before MergeRule is set, so the entity is already backed by the
			// supplied record when the constructor returns.
			base.SetDHO( dho );
            
            MergeRule = TableMergeRule.Default;
		}

        /// <summary>
        /// Gets the DHO (Data Hand-off).
        /// </summary>
        /// <value>The DHO.</value>
        protected AccountBudgetBaseDHO MyDHO
        {
            // The explicit cast throws InvalidCastException if the base DHO is some other type,
            // and yields null if none is attached; property access then fails on that null.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (AccountBudgetBaseDHO) DHO; }
        }
		
		public virtual AcctNum AcctNum
		{
			// Each read wraps the stored raw number in a new AcctNum, so comparisons must use
			// Equals rather than reference identity.
			get { return new AcctNum(MyDHO.AcctNum); }
			set
			{
				// The current value is rebuilt through the getter for the comparison; only a
				// differing account number reaches the change notification.
				if( !AcctNum.Equals( value ) )
				{
					// The old value is passed as the AcctNum object while the new value is passed
					// as its raw id, matching what the DHO stores.
					PrePropertySet( "AcctNum", AcctNum, value.AcctNumAsID );
					try
					{
						MyDHO.AcctNum = value.AcctNumAsID;
					}
					finally
					{
						// Running PostPropertySet in finally keeps every PrePropertySet paired
						// with it even when the DHO write throws.
						PostPropertySet( "AcctNum", value.AcctNumAsID );
					}
				}
			}
		}
		
		
		public virtual int DeptId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.DeptId; }
			
			set
			{
				// Only an actual change in the integer id is reported; assigning the same id is
				// silent.
				if( DeptId != value )
				{
					PrePropertySet( "DeptId", DeptId, value );
					try
					{
						MyDHO.DeptId = value;
					}
					finally
					{
						PostPropertySet( "DeptId", value );
					}
				}
			}
		}
		
		
		/// <summary>
		/// Period setters compare doubles with !=, so equality is exact: 10.0 over 10.0 is skipped,
		/// but NaN over NaN counts as a change because NaN != NaN is true.
		/// </summary>
		public virtual double Period1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period1; }
			
			set
			{
				if( Period1 != value )
				{
					PrePropertySet( "Period1", Period1, value );
					try
					{
						MyDHO.Period1 = value;
					}
					finally
					{
						PostPropertySet( "Period1", value );
					}
				}
			}
		}
		
		
		/// <summary>
		/// Reached through index 1 in GetPeriodAmount and SetPeriodAmount; same notify pattern as
		/// Period1.
		/// </summary>
		public virtual double Period2
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period2; }
			
			set
			{
				if( Period2 != value )
				{
					PrePropertySet( "Period2", Period2, value );
					try
					{
						MyDHO.Period2 = value;
					}
					finally
					{
						PostPropertySet( "Period2", value );
					}
				}
			}
		}
		
		
		/// <summary>
		/// Index 2 in the period helpers.
		/// </summary>
		public virtual double Period3
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period3; }
			
			set
			{
				if( Period3 != value )
				{
					PrePropertySet( "Period3", Period3, value );
					try
					{
						MyDHO.Period3 = value;
					}
					finally
					{
						PostPropertySet( "Period3", value );
					}
				}
			}
		}
		
		
		/// <summary>
		/// Index 3 in the period helpers.
		/// </summary>
		public virtual double Period4
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period4; }
			
			set
			{
				if( Period4 != value )
				{
					PrePropertySet( "Period4", Period4, value );
					try
					{
						MyDHO.Period4 = value;
					}
					finally
					{
						PostPropertySet( "Period4", value );
					}
				}
			}
		}
		
		
		public virtual double Period5
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period5; }
			
			set
			{
				if( Period5 != value )
				{
					PrePropertySet( "Period5", Period5, value );
					try
					{
						MyDHO.Period5 = value;
					}
					finally
					{
						PostPropertySet( "Period5", value );
					}
				}
			}
		}
		
		
		public virtual double Period6
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period6; }
			
			set
			{
				if( Period6 != value )
				{
					PrePropertySet( "Period6", Period6, value );
					try
					{
						MyDHO.Period6 = value;
					}
					finally
					{
						PostPropertySet( "Period6", value );
					}
				}
			}
		}
		
		
		/// <summary>
		/// Index 6 in the period helpers.
		/// </summary>
		public virtual double Period7
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period7; }
			
			set
			{
				if( Period7 != value )
				{
					PrePropertySet( "Period7", Period7, value );
					try
					{
						MyDHO.Period7 = value;
					}
					finally
					{
						PostPropertySet( "Period7", value );
					}
				}
			}
		}
		
		
		public virtual double Period8
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period8; }
			
			set
			{
				if( Period8 != value )
				{
					PrePropertySet( "Period8", Period8, value );
					try
					{
						MyDHO.Period8 = value;
					}
					finally
					{
						PostPropertySet( "Period8", value );
					}
				}
			}
		}
		
		
		public virtual double Period9
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period9; }
			
			set
			{
				if( Period9 != value )
				{
					PrePropertySet( "Period9", Period9, value );
					try
					{
						MyDHO.Period9 = value;
					}
					finally
					{
						PostPropertySet( "Period9", value );
					}
				}
			}
		}
		
		
		/// <summary>
		/// Index 9 in the period helpers.
		/// </summary>
		public virtual double Period10
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period10; }
			
			set
			{
				if( Period10 != value )
				{
					PrePropertySet( "Period10", Period10, value );
					try
					{
						MyDHO.Period10 = value;
					}
					finally
					{
						PostPropertySet( "Period10", value );
					}
				}
			}
		}
		
		
		public virtual double Period11
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period11; }
			
			set
			{
				if( Period11 != value )
				{
					PrePropertySet( "Period11", Period11, value );
					try
					{
						MyDHO.Period11 = value;
					}
					finally
					{
						PostPropertySet( "Period11", value );
					}
				}
			}
		}
		
		
		public virtual double Period12
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period12; }
			
			set
			{
				if( Period12 != value )
				{
					PrePropertySet( "Period12", Period12, value );
					try
					{
						MyDHO.Period12 = value;
					}
					finally
					{
						PostPropertySet( "Period12", value );
					}
				}
			}
		}
		
		
		/// <summary>
		/// Index 12 in the period helpers, the last one they accept.
		/// </summary>
		public virtual double Period13
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  { return MyDHO.Period13; }
			
			set
			{
				if( Period13 != value )
				{
					PrePropertySet( "Period13", Period13, value );
					try
					{
						MyDHO.Period13 = value;
					}
					finally
					{
						PostPropertySet( "Period13", value );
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

		protected override void AttachToDataSource(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			DetachFromWrappers();
			base.AttachToDataSource (dho);
		}
		protected override void DetachFromDataSource()
		{
			DetachFromWrappers();
			base.DetachFromDataSource();
		}
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
		}
		
		/// <summary>
		/// Three-way merge: for each field it compares the value before local edits, the current
		/// value and the disk value, takes disk changes into unedited fields and throws on a
		/// conflicting edit.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// The as cast gives null both for a null argument and for an object of another type,
			// and both cases throw below with property name "none".
			AccountBudgetBase inDisk = fromDisk as AccountBudgetBase;
			
			if( inDisk == null )
			{
				throw new MergePropertyException( "AccountBudgetBase", "none", this, null );
			}
			
			object pretouchValue;
			bool wasModified;
			
			// GetOriginalFieldValue reports whether the field was edited and supplies its value
			// before the edit; for an unedited field the current value stands in as that original.
			wasModified = GetOriginalFieldValue( "AcctNum", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = AcctNum;
			// Example with original 100, current 150 and disk 100: no disk change, so the local
			// 150 is kept. With disk 120 and the field edited, 150 differs from 120 and this
			// throws. With disk 150, both sides agree and the assignment is a no-op.
			if( !object.Equals( pretouchValue, inDisk.AcctNum ))
			{
				if(wasModified && !object.Equals( AcctNum, inDisk.AcctNum ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "AcctNum", AcctNum, inDisk.AcctNum );
				}
				// The assignment goes through the setter, so a value taken from disk is itself
				// recorded as a tracked change.
				AcctNum = inDisk.AcctNum;
			}
			
			// DeptId follows the same rule as AcctNum; object.Equals compares the boxed ints by
			// value.
			wasModified = GetOriginalFieldValue( "DeptId", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = DeptId;
			if( !object.Equals( pretouchValue, inDisk.DeptId ))
			{
				if(wasModified && !object.Equals( DeptId, inDisk.DeptId ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "DeptId", DeptId, inDisk.DeptId );
				}
				DeptId = inDisk.DeptId;
			}
			
			// Periods are merged in order 1 to 13; a conflict on a later period throws after
			// earlier periods have already been overwritten from disk, and those writes are not
			// undone here.
			wasModified = GetOriginalFieldValue( "Period1", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period1;
			if( !object.Equals( pretouchValue, inDisk.Period1 ))
			{
				if(wasModified && !object.Equals( Period1, inDisk.Period1 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period1", Period1, inDisk.Period1 );
				}
				Period1 = inDisk.Period1;
			}
			
			wasModified = GetOriginalFieldValue( "Period2", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period2;
			if( !object.Equals( pretouchValue, inDisk.Period2 ))
			{
				if(wasModified && !object.Equals( Period2, inDisk.Period2 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period2", Period2, inDisk.Period2 );
				}
				Period2 = inDisk.Period2;
			}
			
			wasModified = GetOriginalFieldValue( "Period3", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period3;
			if( !object.Equals( pretouchValue, inDisk.Period3 ))
			{
				if(wasModified && !object.Equals( Period3, inDisk.Period3 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period3", Period3, inDisk.Period3 );
				}
				Period3 = inDisk.Period3;
			}
			
			wasModified = GetOriginalFieldValue( "Period4", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period4;
			if( !object.Equals( pretouchValue, inDisk.Period4 ))
			{
				if(wasModified && !object.Equals( Period4, inDisk.Period4 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period4", Period4, inDisk.Period4 );
				}
				Period4 = inDisk.Period4;
			}
			
			wasModified = GetOriginalFieldValue( "Period5", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period5;
			if( !object.Equals( pretouchValue, inDisk.Period5 ))
			{
				if(wasModified && !object.Equals( Period5, inDisk.Period5 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period5", Period5, inDisk.Period5 );
				}
				Period5 = inDisk.Period5;
			}
			
			wasModified = GetOriginalFieldValue( "Period6", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period6;
			if( !object.Equals( pretouchValue, inDisk.Period6 ))
			{
				if(wasModified && !object.Equals( Period6, inDisk.Period6 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period6", Period6, inDisk.Period6 );
				}
				Period6 = inDisk.Period6;
			}
			
			wasModified = GetOriginalFieldValue( "Period7", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period7;
			if( !object.Equals( pretouchValue, inDisk.Period7 ))
			{
				if(wasModified && !object.Equals( Period7, inDisk.Period7 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period7", Period7, inDisk.Period7 );
				}
				Period7 = inDisk.Period7;
			}
			
			wasModified = GetOriginalFieldValue( "Period8", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period8;
			if( !object.Equals( pretouchValue, inDisk.Period8 ))
			{
				if(wasModified && !object.Equals( Period8, inDisk.Period8 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period8", Period8, inDisk.Period8 );
				}
				Period8 = inDisk.Period8;
			}
			
			wasModified = GetOriginalFieldValue( "Period9", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period9;
			if( !object.Equals( pretouchValue, inDisk.Period9 ))
			{
				if(wasModified && !object.Equals( Period9, inDisk.Period9 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period9", Period9, inDisk.Period9 );
				}
				Period9 = inDisk.Period9;
			}
			
			wasModified = GetOriginalFieldValue( "Period10", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period10;
			if( !object.Equals( pretouchValue, inDisk.Period10 ))
			{
				if(wasModified && !object.Equals( Period10, inDisk.Period10 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period10", Period10, inDisk.Period10 );
				}
				Period10 = inDisk.Period10;
			}
			
			wasModified = GetOriginalFieldValue( "Period11", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period11;
			if( !object.Equals( pretouchValue, inDisk.Period11 ))
			{
				if(wasModified && !object.Equals( Period11, inDisk.Period11 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period11", Period11, inDisk.Period11 );
				}
				Period11 = inDisk.Period11;
			}
			
			wasModified = GetOriginalFieldValue( "Period12", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period12;
			if( !object.Equals( pretouchValue, inDisk.Period12 ))
			{
				if(wasModified && !object.Equals( Period12, inDisk.Period12 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period12", Period12, inDisk.Period12 );
				}
				Period12 = inDisk.Period12;
			}
			
			wasModified = GetOriginalFieldValue( "Period13", out pretouchValue );
			if ( wasModified == false )
				pretouchValue = Period13;
			if( !object.Equals( pretouchValue, inDisk.Period13 ))
			{
				if(wasModified && !object.Equals( Period13, inDisk.Period13 ))
				{
					throw new MergePropertyException( "AccountBudgetBase", "Period13", Period13, inDisk.Period13 );
				}
				Period13 = inDisk.Period13;
			}

			// Runs only if every field above merged without conflict; throwIfMergeRequired is only
			// forwarded here, since the field checks throw regardless of it.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

        /// <summary>
        /// Gets or sets the budget record's currency
        /// </summary>
        public CurrencyInfo Currency
        {
            // Without a stored currency, each read looks up the account record by AcctNum and
            // resolves its currency id, so a loop over periods repeats the lookup on every call.
            get
            {
                //If our stored currency is null, get the currency from the account
                if (m_currency == null)
                    return Currencies.Instance.GetCurrency(AccountListRecMgr.Instance.GetRecByAcctNum(AcctNum).Currency.ID);
                else
                    return m_currency;
            }

            set
            {
                // Assigning null brings back the fallback to the account's currency on the next
                // read.
                m_currency = value;
            }
        }

        /// <summary>
        /// Returns whether this is the account's total budget record
        /// </summary>
        public bool IsBudgtTotalRecord()
        {
            // DeptId 0 marks the account-wide total row; any other id is treated as a department
            // row.
            return (0 == DeptId);
        }

        /// <summary>
        /// Returns the amount in the specified budget period
        /// </summary>
        public Money GetPeriodAmount(short index)
        {
            // The index is zero-based: 3 returns Period4 and 12 returns Period13; anything outside
            // 0–12 throws ArgumentOutOfRangeException.
            switch (index)
            {
                case 0:
                    return new Money(Period1, Currency);
                case 1:
                    return new Money(Period2, Currency);
                case 2:
                    return new Money(Period3, Currency);
                case 3:
                    return new Money(Period4, Currency);
                case 4:
                    return new Money(Period5, Currency);
                case 5:
                    return new Money(Period6, Currency);
                case 6:
                    return new Money(Period7, Currency);
                case 7:
                    return new Money(Period8, Currency);
                case 8:
                    return new Money(Period9, Currency);
                case 9:
                    return new Money(Period10, Currency);
                case 10:
                    return new Money(Period11, Currency);
                case 11:
                    return new Money(Period12, Currency);
                case 12:
                    return new Money(Period13, Currency);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Sets the amount in the specified budget period
        /// This method assumes the amount is in the same currency as the budget record
        /// </summary>
        public void SetPeriodAmount(short index, double amount)
        {
            // Wraps the raw amount in the record's own currency and forwards it to the Money
            // overload, which stores only the numeric amount.
            SetPeriodAmount(index, new Money(amount, Currency));
        }

        /// <summary>
        /// Sets all periods to 0
        /// </summary>
        public void ClearPeriods()
        {
            // Clears all thirteen periods through the setters, so each period that was nonzero
            // raises a tracked change and periods already at zero are skipped.
            for (short i = 0; i < 13; i++)
            {
                SetPeriodAmount(i, 0d);
            }
        }

        /// <summary>
        /// Sets the amount in the specified budget period
        /// This method assumes the amount is in the same currency as the budget record
        /// </summary>
        public void SetPeriodAmount(short index, Money amount)
        {
            // Only amount.Amount is stored; the currency carried by the Money value is ignored and
            // no conversion is done.
            switch (index)
            {
                case 0:
                    Period1 = amount.Amount;
                    break;
                case 1:
                    Period2 = amount.Amount;
                    break;
                case 2:
                    Period3 = amount.Amount;
                    break;
                case 3:
                    Period4 = amount.Amount;
                    break;
                case 4:
                    Period5 = amount.Amount;
                    break;
                case 5:
                    Period6 = amount.Amount;
                    break;
                case 6:
                    Period7 = amount.Amount;
                    break;
                case 7:
                    Period8 = amount.Amount;
                    break;
                case 8:
                    Period9 = amount.Amount;
                    break;
                case 9:
                    Period10 = amount.Amount;
                    break;
                case 10:
                    Period11 = amount.Amount;
                    break;
                case 11:
                    Period12 = amount.Amount;
                    break;
                case 12:
                    Period13 = amount.Amount;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Gets the total budget amount for the account / department
        /// </summary>
        public Money GetTotalBudgetAmount()
        {
            //Total the budget periods
            Money totalBudget = new Money(0);

            //Only the first N periods are considered active.
            for (short period = 0; period < CompOther.Instance.AcctBudgetPeriod; period++)
            {
                // Sums periods 0 through AcctBudgetPeriod-1, so a setting of 12 adds
                // Period1–Period12 and leaves out Period13; a setting of 0 or less returns the
                // starting zero, and a setting above 13 reaches index 13, where GetPeriodAmount
                // throws.
                totalBudget += GetPeriodAmount(period);
            }

            // The total starts from Money(0), built without a currency argument, before the period
            // amounts are added to it.
            return totalBudget;
        }
	}
}
