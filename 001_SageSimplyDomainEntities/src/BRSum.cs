using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	//
	// <summary>
	//  Business logic encapsulator for the BRsum entity.
	// </summary>
	//
	
	public class BRSum: SimplyEntity
	{
        #region ctor(s)
		
		//
		// <summary>
		//  Constructor for the BRSum entity.
		// </summary>
		//
		
		public BRSum()
		{
			// Every constructor sets the same merge rule, so all instances resolve concurrent
			// edits by combining fields.
			MergeRule = TableMergeRule.CombineRule;
		}


        //
        // <summary>
		//  Used by the command line generation process when a parent wants
		//  to add a child entity, typically in a 0..1 or 1 relationship.
		//  equired by the command line when a parent wants to add a child
		//  entity.
		// </summary>
		//
		
		public BRSum(ITracksChanges parent, string parentPropertyName)
			: base(parent,parentPropertyName)
		{
			MergeRule = TableMergeRule.CombineRule;
		}


        //
        // <summary>
        //  Used by the command line generation process for children.
        // </summary>
        //
		
		public BRSum(ITracksChanges parent, string parentPropertyName,BRSumDHO dho)
			: base(parent,parentPropertyName)
		{
			// Set this entity's Data Holder Object.
			
			base.SetDHO(dho);
			MergeRule = TableMergeRule.CombineRule;
		}


        //
        // <summary>
		//  Constructor for instances where only the ID is known
		// </summary>
		//
		
		public BRSum(int id)
		{
			// ID is written straight to the DHO, so no change notification or original value is
			// recorded for it.
			MyDHO.ID = id;
			MergeRule = TableMergeRule.CombineRule;
		}
		
		#endregion
		
		#region Non-generated Properties and Methods

        /// <summary>
        /// These codes are written to BRSumJE.BRTransType. FetchAccountRecSumIncJE sorts loaded
        /// entries by them, so stored values must stay within 0 to 3.
        /// </summary>
        public const short BRTRANSTYPE_INCOME = 0;
        public const short BRTRANSTYPE_EXPENSE = 1;
        public const short BRTRANSTYPE_ADJUST = 2;
        public const short BRTRANSTYPE_SETUPADJUST = 3;

        //
        // <summary>
        //  Non-Generated field. This property references the journal entry for any adjustment.
        // </summary>
        //
        public const int LENGTH_USR_LOCK = 14;

        /// <summary>
        /// Starts as an empty entry rather than null, so the save and update methods can run even
        /// when no adjustment was fetched.
        /// </summary>
        private BRSumJE m_adjustJE = new BRSumJE();
        public BRSumJE JEAdjust
        {
            get 
            {
                return m_adjustJE;
            }
            set 
            {
                m_adjustJE = value; 
            }
        }


        //
        // <summary>
        //  Non-Generated field. This property references the journal entry for any intial setup adjustment.
        // </summary>
        //
        private BRSumJE m_setupAdjustJE = new BRSumJE();
        public BRSumJE JESetupAdjust
        {
            get
            {
                return m_setupAdjustJE;
            }
            set
            {
                m_setupAdjustJE = value;
            }
        }

        //
        // <summary>
        //  Non-Generated field. This property references the income journal entries.
        // </summary>
        //
        private IBasicList m_incomeJEs = new BasicList<BRSumJE>();
        public IBasicList IncomeJEs
        {
            get 
            {
                return m_incomeJEs;
            }
        }

        //
        // <summary>
        //  Non-Generated field. This property references the expense journal entries.
        // </summary>
        //
        private IBasicList m_expenseJEs = new BasicList<BRSumJE>();
        public IBasicList ExpenseJEs
        {
            get
            {
                return m_expenseJEs;
            }
        }

        //<summary>
        //  Save parent jes and child jes for the current BrSum.
        //  If any of the saves fails, return false. Return true if all
        //  pass.
        //</summary>
        public bool AddAccountRecSumIncJE()
        {
            bool retVal = true;

            //Save the parent.
            Save();

            //Save the child ones one at a time. Stop the process if return value is false.
            if (retVal)
            {
                // Income and expense entries are numbered separately, so each list starts again at
                // line 1.
                retVal = AddSumJEs(this.IncomeJEs, BRTRANSTYPE_INCOME);
            }
            if (retVal)
            {
                retVal = AddSumJEs(this.ExpenseJEs, BRTRANSTYPE_EXPENSE);
            }
            if (retVal)
            {
                // The adjustment is a single entry. It is told apart from the setup adjustment
                // only by BRTransType, and both use line 1.
                this.JEAdjust.BRSumId = this.ID;
                this.JEAdjust.BRTransType = BRTRANSTYPE_ADJUST;
                this.JEAdjust.LineNum = 1;
                this.JEAdjust.Save();
            }
            if (retVal)
            {
                this.JESetupAdjust.BRSumId = this.ID;
                this.JESetupAdjust.BRTransType = BRTRANSTYPE_SETUPADJUST;
                this.JESetupAdjust.LineNum = 1;
                this.JESetupAdjust.Save();
            }
            return retVal;
        }

        private bool AddSumJEs(IBasicList jeCollection, short transType)
        {
            bool retVal = true;
            // The loop also ends early once retVal becomes false. With an empty list nothing is
            // saved and true is returned.
            for (int i = 0; i < jeCollection.Count && retVal != false; i++)
            {
                BRSumJE je = (BRSumJE)jeCollection[i];
                je.BRSumId = this.ID;
                je.BRTransType = transType;
                // Line numbers are 1-based in list order: index 0 becomes line 1, and index 4
                // becomes line 5. The short cast limits this to 32767 lines.
                je.LineNum = (short)(i + 1);
                je.Save();
            }
            return retVal;
        }

        //<summary>
        //  Retrieve circular list of journal entries for the journal entries.
        //  Recall all circulars with the key of BRSumId.
        //  split each one up into two list incomelist and expenliist for current BRSum
        //</summary>
        public bool FetchAccountRecSumIncJE()
        {
            // The lists are cleared, but JEAdjust and JESetupAdjust are not. If no adjustment rows
            // exist, the instances already held are kept.
            IncomeJEs.Clear();
            ExpenseJEs.Clear();
            BRSumJEList jeList = new BRSumJEList();
            // Loads every journal entry whose BRSumId equals this summary's ID, of all four types.
            jeList.Load(new BRSumJournalEntryByBRSumIDFilter(this.ID));
            foreach (BRSumJE je in jeList)
            {
                // Loaded entries are detached from any parent, so they stand alone when saved
                // later.
                je.SetParentInfo(null, string.Empty);
                if (je.BRTransType == BRTRANSTYPE_INCOME)
                {
                    // Income and expense entries must have a positive line number. On the first
                    // one that does not, the method returns false and the lists keep only the
                    // entries read so far.
                    if(je.LineNum > 0 )
                    {
                        IncomeJEs.Add(je);
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (je.BRTransType == BRTRANSTYPE_EXPENSE)
                {
                    if(je.LineNum > 0 )
                    {
                        ExpenseJEs.Add(je);
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (je.BRTransType == BRTRANSTYPE_ADJUST)
                {
                    // If several adjustment rows exist, the last one enumerated wins.
                    this.JEAdjust = je;
                }
                else if (je.BRTransType == BRTRANSTYPE_SETUPADJUST)
                {
                    this.JESetupAdjust = je;
                }
                else
                {
                    // Any BRTransType outside the four constants makes the whole fetch fail, again
                    // leaving partial lists.
                    return false;
                }
            }
            return true;
        }


        //<summary>
        //  This method wipes out all the existing journal entries in the database
        //  for this myself and then saves the new ones in the collections.
        //</summary>
        public void UpdateAccountRecAllJE()
        {
            //Some may have been deleted.  Get rid of them all and save them again.
            GenericDLO dlo = GenericDLO.Instance;
            // Every journal-entry row keyed by this summary's ID is removed first. Whatever is
            // still in the collections is then written back as new rows. Entries dropped from the
            // lists therefore vanish from the database. Reversing the order would delete the rows
            // just saved.
            dlo.DeleteByID("SBL_TBL_ACCOUNTRECSUMJE", "lBRSumId", this.ID,
                ConnectionManager.Instance.GlobalOperation);

            // ResetAsAdded makes Save insert rather than update, because the rows were deleted
            // above. BRSumId, BRTransType and LineNum are not reassigned here. They must already
            // hold valid values, as set by AddAccountRecSumIncJE or FetchAccountRecSumIncJE.
            foreach (BRSumJE je in IncomeJEs)
            {
                je.ResetAsAdded();
                je.Save(); 
            }

            foreach (BRSumJE je in ExpenseJEs)
            {
                je.ResetAsAdded();
                je.Save(); 
            }

            // The adjustment and setup adjustment are always rewritten, even when they were never
            // loaded. In that case the default instances created with the object are saved.
            this.JEAdjust.ResetAsAdded();
            this.JEAdjust.Save();

            this.JESetupAdjust.ResetAsAdded();
            this.JESetupAdjust.Save();

        }


        //
        // <summary>
        //  Copy non-DHO field values to the target BRSum object.
        // </summary>
        //
		
		public override void CopyNonDHOFieldsTo(object target)
		{
			// A non-null object of another type fails this cast with InvalidCastException. A null
			// passes the cast and is reported by the check below.
			BRSum genTarget = (BRSum)target;
			
			if (genTarget == null)
			{
				throw new ArgumentException("Parameter Target is null", "target");
			}

			base.CopyNonDHOFieldsTo(target);

            // The target gets clones instead of shared references, so edits to one object's
            // entries do not reach the other.
            genTarget.m_adjustJE = m_adjustJE.Clone() as BRSumJE;
            genTarget.m_setupAdjustJE = m_setupAdjustJE.Clone() as BRSumJE;

            genTarget.m_incomeJEs = m_incomeJEs.Clone() as IBasicList;
            genTarget.m_expenseJEs = m_expenseJEs.Clone() as IBasicList;
		}

        //
        // <summary>
        //  See whether two entities are equal.
        // </summary>
        //
		
		public override bool Equals(object obj)
		{
			if (!base.Equals(obj))
			{
				return false;
			}

			// The cast relies on base.Equals having returned false for objects that are not
			// BRSums.
			BRSum target = (BRSum) obj;

            // Besides the DHO fields, both entries and both lists must also be equal.
            if (
                !m_adjustJE.Equals(target.m_adjustJE) ||
                !m_setupAdjustJE.Equals(target.m_setupAdjustJE) ||
                !m_incomeJEs.Equals(target.m_incomeJEs) ||
                !m_expenseJEs.Equals(target.m_expenseJEs)
                )
            {
                    return false;
            }

			return true;
		}

        //
        // <summary>
        //  Compute a hash code for the object.
        // </summary>
        //
		
		public override int GetHashCode()
		{
			// Hashing only the base part keeps the hash consistent with Equals, because objects
			// that pass Equals also pass base.Equals.
			return base.GetHashCode();
		}
		
		#endregion

        #region Type Access
		
		//
		// <summary>
		//  Strongly-typed accessor to the data holder object.
		// </summary>
		//

		protected BRSumDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return (BRSumDHO)this.DHO;
			}
		}
		
		//
		// <summary>
		//  Return the Key of the underlying data object.
		// </summary>
		//
		
		public KeyInfo<int> Key
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return (KeyInfo<int>)MyDHO.Key;
			}
		}

		//
		// <summary>
		//  Gets the cached data access object (DLO) associated with this data object (DHO).
		// </summary>
		//
		
		override protected EntityDLO DLO
		{
			get 
			{
                return BRSumDLO.Instance; 
			}
		}

        #endregion

        #region Properties
		
		//
		// <summary>
		//  Get the value of property ID.
		// </summary>
		// <remarks>
		//  ID is mapped to the PID field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual int ID
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.ID; 
			}
			
			set 
			{
				// Setting an equal value raises no change events and leaves the original-value
				// record untouched. The same guard is used in every setter below.
				if (ID != value)
				{
					PrePropertySet("ID", ID, value);
                    // PostPropertySet runs even if the DHO assignment throws, so the Pre/Post pair
                    // always stays balanced.
                    try
                    {
					MyDHO.ID = value;
				}
                    finally
                    {
                        PostPropertySet("ID", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property AcctNum.
		// </summary>
		// <remarks>
		//  AcctNum is mapped to the lAcctNum field in the database.
		//  This is a required field.
		// </remarks>
		//
        		
		public virtual AcctNum AcctNum
		{
			get 
			{
				// A new AcctNum wrapper is built on every read. That is why the setter compares
				// with Equals rather than by reference.
				return new AcctNum(MyDHO.AcctNum);
			}
			
			set 
			{
				if (!AcctNum.Equals(value))
				{
					// The old value is recorded as the wrapper but the new one as its numeric ID.
					// The DHO stores only AcctNumAsID.
					PrePropertySet("AcctNum", AcctNum, value.AcctNumAsID);
				    try
				    {
				        MyDHO.AcctNum = value.AcctNumAsID;
					}
				    finally
                    {
					    PostPropertySet("AcctNum", value.AcctNumAsID);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StatEndDate.
		// </summary>
		// <remarks>
		//  StatEndDate is mapped to the dStatEndDate field in the database.
		// </remarks>
		//

		public virtual Nullable<DateTime> StatEndDate
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StatEndDate; 
			}
			
			set 
			{
				if (StatEndDate != value)
				{
					PrePropertySet("StatEndDate", StatEndDate, value);
                    try
                    {
					MyDHO.StatEndDate = value;
				}
                    finally
                    {
                        PostPropertySet("StatEndDate", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property Posted.
		// </summary>
		// <remarks>
		//  Posted is mapped to the dPosted field in the database.
		// </remarks>
		//

		public virtual Nullable<DateTime> Posted
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.Posted; 
			}
			
			set 
			{
				if (Posted != value)
				{
					PrePropertySet("Posted", Posted, value);
                    try
                    {
					MyDHO.Posted = value;
				}
                    finally
                    {
                        PostPropertySet("Posted", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property LastRC.
		// </summary>
		// <remarks>
		//  LastRC is mapped to the dLastRec field in the database.
		// </remarks>
		//

		public virtual Nullable<DateTime> LastRC
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.LastRC; 
			}
			
			set 
			{
				if (LastRC != value)
				{
					PrePropertySet("LastRC", LastRC, value);
                    try
                    {
					MyDHO.LastRC = value;
				}
                    finally
                    {
                        PostPropertySet("LastRC", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property BalFwd.
		// </summary>
		// <remarks>
		//  BalFwd is mapped to the dBalFwd field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double BalFwd
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.BalFwd; 
			}
			
			set 
			{
				if (BalFwd != value)
				{
					PrePropertySet("BalFwd", BalFwd, value);
                    try
                    {
					MyDHO.BalFwd = value;
				}
                    finally
                    {
                        PostPropertySet("BalFwd", value);
                    }
				}
			}
		}


		//
		// <summary>
		//  Get the value of property EndBal.
		// </summary>
		// <remarks>
		//  EndBal is mapped to the dEndBal field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double EndBal
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.EndBal; 
			}
			
			set 
			{
				if (EndBal != value)
				{
					PrePropertySet("EndBal", EndBal, value);
                    try
                    {
					MyDHO.EndBal = value;
				}
                    finally
                    {
                        PostPropertySet("EndBal", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property BookBal.
		// </summary>
		// <remarks>
		//  BookBal is mapped to the dBookBal field in the database.
		//  It is a nullable field.
		// </remarks>
		//

		public virtual Nullable<DateTime> BookBal
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.BookBal; 
			}
			
			set 
			{
				if (BookBal != value)
				{
					PrePropertySet("BookBal", BookBal, value);
                    try
                    {
					MyDHO.BookBal = value;
				}
                    finally
                    {
                        PostPropertySet("BookBal", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property BalOnPost.
		// </summary>
		// <remarks>
		//  BalOnPost is mapped to the dBalOnPost field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double BalOnPost
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.BalOnPost; 
			}
			
			set 
			{
				if (BalOnPost != value)
				{
					PrePropertySet("BalOnPost", BalOnPost, value);
                    try
                    {
					MyDHO.BalOnPost = value;
				}
                    finally
                    {
                        PostPropertySet("BalOnPost", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property TotClrDr.
		// </summary>
		// <remarks>
		//  TotClrDr is mapped to the dTotClrDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double TotClrDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.TotClrDr; 
			}
			
			set 
			{
				if (TotClrDr != value)
				{
					PrePropertySet("TotClrDr", TotClrDr, value);
                    try
                    {
					MyDHO.TotClrDr = value;
				}
                    finally
                    {
                        PostPropertySet("TotClrDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property TotClrCr.
		// </summary>
		// <remarks>
		//  TotClrCr is mapped to the dTotClrCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double TotClrCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.TotClrCr; 
			}
			
			set 
			{
				if (TotClrCr != value)
				{
					PrePropertySet("TotClrCr", TotClrCr, value);
                    try
                    {
					MyDHO.TotClrCr = value;
				}
                    finally
                    {
                        PostPropertySet("TotClrCr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaCLRDDr.
		// </summary>
		// <remarks>
		//  StaCLRDDr is mapped to the dStaCLRDDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaCLRDDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaCLRDDr; 
			}
			
			set 
			{
				if (StaCLRDDr != value)
				{
					PrePropertySet("StaCLRDDr", StaCLRDDr, value);
                    try
                    {
					MyDHO.StaCLRDDr = value;
				}
                    finally
                    {
                        PostPropertySet("StaCLRDDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaCLRDCr.
		// </summary>
		// <remarks>
		//  StaCLRDCr is mapped to the dStaCLRDCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaCLRDCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaCLRDCr; 
			}
			
			set 
			{
				if (StaCLRDCr != value)
				{
					PrePropertySet("StaCLRDCr", StaCLRDCr, value);
                    try
                    {
					MyDHO.StaCLRDCr = value;
				}
                    finally
                    {
                        PostPropertySet("StaCLRDCr", value);
                    }
				}
			}
		}


		//
		// <summary>
		//  Get the value of property StaDERRDr.
		// </summary>
		// <remarks>
		//  StaDERRDr is mapped to the dStaDERRDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaDERRDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaDERRDr; 
			}
			
			set 
			{
				if (StaDERRDr != value)
				{
					PrePropertySet("StaDERRDr", StaDERRDr, value);
                    try
                    {
					MyDHO.StaDERRDr = value;
				}
                    finally
                    {
                        PostPropertySet("StaDERRDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaDERRCr.
		// </summary>
		// <remarks>
		//  StaDERRCr is mapped to the dStaDERRCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaDERRCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaDERRCr; 
			}
			
			set 
			{
				if (StaDERRCr != value)
				{
					PrePropertySet("StaDERRCr", StaDERRCr, value);
                    try
                    {
					MyDHO.StaDERRCr = value;
				}
                    finally
                    {
                        PostPropertySet("StaDERRCr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaPERRDr.
		// </summary>
		// <remarks>
		//  StaPERRDr is mapped to the dStaPERRDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaPERRDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaPERRDr; 
			}
			
			set 
			{
				if (StaPERRDr != value)
				{
					PrePropertySet("StaPERRDr", StaPERRDr, value);
                    try
                    {
					MyDHO.StaPERRDr = value;
				}
                    finally
                    {
                        PostPropertySet("StaPERRDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaPERRCr.
		// </summary>
		// <remarks>
		//  StaPERRCr is mapped to the dStaPERRCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaPERRCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaPERRCr; 
			}
			
			set 
			{
				if (StaPERRCr != value)
				{
					PrePropertySet("StaPERRCr", StaPERRCr, value);
                    try
                    {
					MyDHO.StaPERRCr = value;
				}
                    finally
                    {
                        PostPropertySet("StaPERRCr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaNSFDr.
		// </summary>
		// <remarks>
		//  StaNSFDr is mapped to the dStaNSFDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaNSFDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaNSFDr; 
			}
			
			set 
			{
				if (StaNSFDr != value)
				{
					PrePropertySet("StaNSFDr", StaNSFDr, value);
                    try
                    {
					MyDHO.StaNSFDr = value;
				}
                    finally
                    {
                        PostPropertySet("StaNSFDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaNSFCr.
		// </summary>
		// <remarks>
		//  StaNSFCr is mapped to the dStaNSFCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaNSFCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaNSFCr; 
			}
			
			set 
			{
				if (StaNSFCr != value)
				{
					PrePropertySet("StaNSFCr", StaNSFCr, value);
                    try
                    {
					MyDHO.StaNSFCr = value;
				}
                    finally
                    {
                        PostPropertySet("StaNSFCr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaRVSDDr.
		// </summary>
		// <remarks>
		//  StaRVSDDr is mapped to the dStaRVSDDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaRVSDDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaRVSDDr; 
			}
			
			set 
			{
				if (StaRVSDDr != value)
				{
					PrePropertySet("StaRVSDDr", StaRVSDDr, value);
                    try
                    {
					MyDHO.StaRVSDDr = value;
				}
                    finally
                    {
                        PostPropertySet("StaRVSDDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaRVSDCr.
		// </summary>
		// <remarks>
		//  StaRVSDCr is mapped to the dStaRVSDCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaRVSDCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaRVSDCr; 
			}
			
			set 
			{
				if (StaRVSDCr != value)
				{
					PrePropertySet("StaRVSDCr", StaRVSDCr, value);
                    try
                    {
					MyDHO.StaRVSDCr = value;
				}
                    finally
                    {
                        PostPropertySet("StaRVSDCr", value);
                    }
				}
			}
		}


		//
		// <summary>
		//  Get the value of property StaVOIDDr.
		// </summary>
		// <remarks>
		//  StaVOIDDr is mapped to the dStaVOIDDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaVOIDDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaVOIDDr; 
			}
			
			set 
			{
				if (StaVOIDDr != value)
				{
					PrePropertySet("StaVOIDDr", StaVOIDDr, value);
                    try
                    {
					MyDHO.StaVOIDDr = value;
				}
                    finally
                    {
                        PostPropertySet("StaVOIDDr", value);
                    }
				}
			}
		}


		//
		// <summary>
		//  Get the value of property StaVOIDCr.
		// </summary>
		// <remarks>
		//  StaVOIDCr is mapped to the dStaVOIDCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaVOIDCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaVOIDCr; 
			}
			
			set 
			{
				if (StaVOIDCr != value)
				{
					PrePropertySet("StaVOIDCr", StaVOIDCr, value);
                    try
                    {
					MyDHO.StaVOIDCr = value;
				}
                    finally
                    {
                        PostPropertySet("StaVOIDCr", value);
                    }
				}
			}
		}


		//
		// <summary>
		//  Get the value of property StaADJTDr.
		// </summary>
		// <remarks>
		//  StaADJTDr is mapped to the dStaADJTDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaADJTDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaADJTDr; 
			}
			
			set 
			{
				if (StaADJTDr != value)
				{
					PrePropertySet("StaADJTDr", StaADJTDr, value);
                    try
                    {
					MyDHO.StaADJTDr = value;
				}
                    finally
                    {
                        PostPropertySet("StaADJTDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaADJTCr.
		// </summary>
		// <remarks>
		//  StaADJTCr is mapped to the dStaADJTCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaADJTCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaADJTCr; 
			}
			
			set 
			{
				if (StaADJTCr != value)
				{
					PrePropertySet("StaADJTCr", StaADJTCr, value);
                    try
                    {
					MyDHO.StaADJTCr = value;
				}
                    finally
                    {
                        PostPropertySet("StaADJTCr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaURSVDr.
		// </summary>
		// <remarks>
		//  StaURSVDr is mapped to the dStaURSVDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaURSVDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaURSVDr; 
			}
			
			set 
			{
				if (StaURSVDr != value)
				{
					PrePropertySet("StaURSVDr", StaURSVDr, value);
                    try
                    {
					MyDHO.StaURSVDr = value;
				}
                    finally
                    {
                        PostPropertySet("StaURSVDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property StaURSVCr.
		// </summary>
		// <remarks>
		//  StaURSVCr is mapped to the dStaURSVCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double StaURSVCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.StaURSVCr; 
			}
			
			set 
			{
				if (StaURSVCr != value)
				{
					PrePropertySet("StaURSVCr", StaURSVCr, value);
                    try
                    {
					MyDHO.StaURSVCr = value;
				}
                    finally
                    {
                        PostPropertySet("StaURSVCr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property IsPosted.
		// </summary>
		// <remarks>
		//  IsPosted is mapped to the bIsPosted field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual bool IsPosted
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.IsPosted; 
			}
			
			set 
			{
				if (IsPosted != value)
				{
					PrePropertySet("IsPosted", IsPosted, value);
                    try
                    {
					MyDHO.IsPosted = value;
				}
                    finally
                    {
                        PostPropertySet("IsPosted", value);
                    }
				}
			}
		}



		//
		// <summary>
		//  Get the value of property GLBalFw.
		// </summary>
		// <remarks>
		//  GLBalFw is mapped to the dGLBalFw field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double GLBalFw
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.GLBalFw; 
			}
			
			set 
			{
				if (GLBalFw != value)
				{
					PrePropertySet("GLBalFw", GLBalFw, value);
                    try
                    {
					MyDHO.GLBalFw = value;
				}
                    finally
                    {
                        PostPropertySet("GLBalFw", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property ToOStDr.
		// </summary>
		// <remarks>
		//  ToOStDr is mapped to the dToOStDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double ToOStDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.ToOStDr; 
			}
			
			set 
			{
				if (ToOStDr != value)
				{
					PrePropertySet("ToOStDr", ToOStDr, value);
                    try
                    {
					MyDHO.ToOStDr = value;
				}
                    finally
                    {
                        PostPropertySet("ToOStDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property ToOStCr.
		// </summary>
		// <remarks>
		//  ToOStCr is mapped to the dToOStCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double ToOStCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.ToOStCr; 
			}
			
			set 
			{
				if (ToOStCr != value)
				{
					PrePropertySet("ToOStCr", ToOStCr, value);
                    try
                    {
					MyDHO.ToOStCr = value;
				}
                    finally
                    {
                        PostPropertySet("ToOStCr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property PRStmDr.
		// </summary>
		// <remarks>
		//  PRStmDr is mapped to the dPRStmDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double PRStmDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.PRStmDr; 
			}
			
			set 
			{
				if (PRStmDr != value)
				{
					PrePropertySet("PRStmDr", PRStmDr, value);
                    try
                    {
					MyDHO.PRStmDr = value;
				}
                    finally
                    {
                        PostPropertySet("PRStmDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property PRStmCr.
		// </summary>
		// <remarks>
		//  PRStmCr is mapped to the dPRStmCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double PRStmCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.PRStmCr; 
			}
			
			set 
			{
				if (PRStmCr != value)
				{
					PrePropertySet("PRStmCr", PRStmCr, value);
                    try
                    {
					MyDHO.PRStmCr = value;
				}
                    finally
                    {
                        PostPropertySet("PRStmCr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property PROStDr.
		// </summary>
		// <remarks>
		//  PROStDr is mapped to the dPROStDr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double PROStDr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.PROStDr; 
			}
			
			set 
			{
				if (PROStDr != value)
				{
					PrePropertySet("PROStDr", PROStDr, value);
                    try
                    {
					MyDHO.PROStDr = value;
				}
                    finally
                    {
                        PostPropertySet("PROStDr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property PROStCr.
		// </summary>
		// <remarks>
		//  PROStCr is mapped to the dPROStCr field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual double PROStCr
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.PROStCr; 
			}
			
			set 
			{
				if (PROStCr != value)
				{
					PrePropertySet("PROStCr", PROStCr, value);
                    try
                    {
					MyDHO.PROStCr = value;
				}
                    finally
                    {
                        PostPropertySet("PROStCr", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property Version.
		// </summary>
		// <remarks>
		//  Version is mapped to the lVersion field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual int Version
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.Version; 
			}
			
			set 
			{
				if (Version != value)
				{
					PrePropertySet("Version", Version, value);
                    try
                    {
					MyDHO.Version = value;
				}
                    finally
                    {
                        PostPropertySet("Version", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property UsrLock.
		// </summary>
		// <remarks>
		//  UsrLock is mapped to the sUsrLock field in the database.
		//  It is a nullable field.
		// </remarks>
		//
        [ValidateStringLength(MaxLength = LENGTH_USR_LOCK)]
		public virtual string UsrLock
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.UsrLock; 
			}
			
			set 
			{
				if (UsrLock != value)
				{
					PrePropertySet("UsrLock", UsrLock, value);
                    try
                    {
					MyDHO.UsrLock = value;
				}
                    finally
                    {
                        PostPropertySet("UsrLock", value);
                    }
				}
			}
		}

		//
		// <summary>
		//  Get the value of property AcIntrnal.
		// </summary>
		// <remarks>
		//  AcIntrnal is mapped to the lIntrnl field in the database.
		//  This is a required field.
		// </remarks>
		//

		public virtual int AcIntrnal
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get 
			{
				return MyDHO.AcIntrnal; 
			}
			
			set 
			{
				if (AcIntrnal != value)
				{
					PrePropertySet("AcIntrnal", AcIntrnal, value);
                    try
                    {
					MyDHO.AcIntrnal = value;
				}
                    finally
                    {
                        PostPropertySet("AcIntrnal", value);
                    }
				}
			}
		}
		
		#endregion

        #region Methods
        //
        // <summary>
        //  Locks in the next PID to use.
        // </summary>
        //		
		
		public override int LockNextPID()
		{
			// Reserves the PID so another caller cannot take it. GetNextPID only reads it.
			return  BRSumDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

        //
        // <summary>
        //  Gets next PID.
        // </summary>
        // <remarks>
        //  This method does not lock in the PID.
        // </remarks>
        //
		
		public override int GetNextPID()
		{
			return  BRSumDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

        //
        // <summary>
        //  Checks to see if the version number had changed.
        // </summary>
        //
        public override bool IsStatusChanged()
		{
			return  BRSumDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

        //
        // <summary>
        //  Creates another instance of this entity type.
        // </summary>
        //
		
		public override SimplyEntity CreateInstance()
		{
			return new BRSum();
		}

        //
        // <summary>
        //  Gets DHO associated with this entity.
        // </summary>
        //
		
		protected override EntityDHO CreateDHO()
		{
			return new BRSumDHO();
		}
		
		//
		// <summary>
        //  Loads this entity.
		// </summary>
		//
		
		public override bool Load()
		{
			// Loads by the ID already held in the DHO, so it must have been set, for example by
			// the BRSum(int id) constructor.
			bool result = Load(MyDHO.ID);

			if (result)
			{
				// An empty property name with a null value signals that every property may have
				// changed after the load.
				PostPropertySet("", null);
			}

			return result;
		}
		
		//
		// <summary>
		//  Load the entity and its children.
		// </summary>
		//
		
		public bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<int>(id));
		}

        //
        // <summary>
        // Undoes any changes that have taken place since the last save.
        // </summary>
        //
        public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		#region Wrappers
		/// <summary>
		/// Left empty, but both data-source hooks call it before handing over to the base.
		/// </summary>
		private void DetachFromWrappers()
		{
		}
		
		#endregion
		
		//
		// <summary>
		//  Attach to the specified DHO, which is the new data source.
		// </summary>
		//
		
		protected override void AttachToDataSource(EntityDHO dho)
		{
			DetachFromWrappers();
			base.AttachToDataSource (dho);
		}
		
		//
		// <summary>
		//  Detach from the existing data source.
		// </summary>
		//
		
		protected override void DetachFromDataSource()
		{
			DetachFromWrappers();
			base.DetachFromDataSource ();
		}
		
		//
		// <summary>
		//  Resets this object to the added state.
		// </summary>
		//
		
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			
			// After the base reset, ID becomes 0 so the next save gets a new key instead of
			// overwriting the old row.
			MyDHO.ID = 0;
		}

        //
        // <summary>
        //  Merge the fromDisk BRSum into this BRSum.
        // </summary>
        // <param name="fromDisk">The existing BRSum to merge into this BRSum.</param>
        // <param name="throwIfMergeRequired">True if we should throw or false if we should CombineRule.</param>
        //
        
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			BRSum genFromDisk = fromDisk as BRSum;
			// A null or non-BRSum argument cannot be merged and always throws, before any property
			// is touched.
			if (genFromDisk == null)
			{
				// Property "none" marks a failure of the whole object, not of a single field.
				throw new MergePropertyException("BRSum", "none", this, null);
			}
			bool found;
			{
				// Merge Property ID
				
				object fieldOriginal;
				found = GetOriginalFieldValue("ID", out fieldOriginal);
				if (!found)
				{
					// Without a recorded original, any difference from disk counts as a disk
					// change and overwrites the local value without a conflict.
					fieldOriginal = ID;
				}
				
				// Three-way rule shared by every block below. fieldOriginal is the value at load
				// if this property was edited, otherwise the current value. If disk matches that
				// original, nothing happens. Example: original 100, local 150, disk 120 throws.
				// Original 100, local untouched, disk 120 makes the local value 120.
				if (!Object.Equals(fieldOriginal, genFromDisk.ID))
				{
					// A conflict exists only when this property was edited locally (found) and the
					// edit differs from disk. If both sides made the same change, the disk value
					// is simply taken.
					if (found && !Equals(ID, genFromDisk.ID))
					{
						throw new MergePropertyException(
							"BRSum", "ID", ID, genFromDisk.ID);
					}
					ID = genFromDisk.ID;
				}
			}
			{
				// Merge Property AcctNum
				
				object fieldOriginal;
				found = GetOriginalFieldValue("AcctNum", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = AcctNum;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.AcctNum))
				{
					if (found && !Equals(AcctNum, genFromDisk.AcctNum))
					{
						throw new MergePropertyException(
							"BRSum", "AcctNum", AcctNum, genFromDisk.AcctNum);
					}
					AcctNum = genFromDisk.AcctNum;
				}
			}
			{
				// Merge Property StatEndDate
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StatEndDate", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StatEndDate;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StatEndDate))
				{
					if (found && !Equals(StatEndDate, genFromDisk.StatEndDate))
					{
						throw new MergePropertyException(
							"BRSum", "StatEndDate", StatEndDate, genFromDisk.StatEndDate);
					}
					StatEndDate = genFromDisk.StatEndDate;
				}
			}
			{
				// Merge Property Posted
				
				object fieldOriginal;
				found = GetOriginalFieldValue("Posted", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = Posted;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.Posted))
				{
					if (found && !Equals(Posted, genFromDisk.Posted))
					{
						throw new MergePropertyException(
							"BRSum", "Posted", Posted, genFromDisk.Posted);
					}
					Posted = genFromDisk.Posted;
				}
			}
			{
				// Merge Property LastRC
				
				object fieldOriginal;
				found = GetOriginalFieldValue("LastRC", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = LastRC;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.LastRC))
				{
					if (found && !Equals(LastRC, genFromDisk.LastRC))
					{
						throw new MergePropertyException(
							"BRSum", "LastRC", LastRC, genFromDisk.LastRC);
					}
					LastRC = genFromDisk.LastRC;
				}
			}
			{
				// Merge Property BalFwd
				
				object fieldOriginal;
				found = GetOriginalFieldValue("BalFwd", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = BalFwd;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.BalFwd))
				{
					if (found && !Equals(BalFwd, genFromDisk.BalFwd))
					{
						throw new MergePropertyException(
							"BRSum", "BalFwd", BalFwd, genFromDisk.BalFwd);
					}
					BalFwd = genFromDisk.BalFwd;
				}
			}
			{
				// Merge Property EndBal
				
				object fieldOriginal;
				found = GetOriginalFieldValue("EndBal", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = EndBal;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.EndBal))
				{
					if (found && !Equals(EndBal, genFromDisk.EndBal))
					{
						throw new MergePropertyException(
							"BRSum", "EndBal", EndBal, genFromDisk.EndBal);
					}
					EndBal = genFromDisk.EndBal;
				}
			}
			{
				// Merge Property BookBal
				
				object fieldOriginal;
				found = GetOriginalFieldValue("BookBal", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = BookBal;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.BookBal))
				{
					if (found && !Equals(BookBal, genFromDisk.BookBal))
					{
						throw new MergePropertyException(
							"BRSum", "BookBal", BookBal, genFromDisk.BookBal);
					}
					BookBal = genFromDisk.BookBal;
				}
			}
			{
				// Merge Property BalOnPost
				
				object fieldOriginal;
				found = GetOriginalFieldValue("BalOnPost", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = BalOnPost;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.BalOnPost))
				{
					if (found && !Equals(BalOnPost, genFromDisk.BalOnPost))
					{
						throw new MergePropertyException(
							"BRSum", "BalOnPost", BalOnPost, genFromDisk.BalOnPost);
					}
					BalOnPost = genFromDisk.BalOnPost;
				}
			}
			{
				// Merge Property TotClrDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("TotClrDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = TotClrDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.TotClrDr))
				{
					if (found && !Equals(TotClrDr, genFromDisk.TotClrDr))
					{
						throw new MergePropertyException(
							"BRSum", "TotClrDr", TotClrDr, genFromDisk.TotClrDr);
					}
					TotClrDr = genFromDisk.TotClrDr;
				}
			}
			{
				// Merge Property TotClrCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("TotClrCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = TotClrCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.TotClrCr))
				{
					if (found && !Equals(TotClrCr, genFromDisk.TotClrCr))
					{
						throw new MergePropertyException(
							"BRSum", "TotClrCr", TotClrCr, genFromDisk.TotClrCr);
					}
					TotClrCr = genFromDisk.TotClrCr;
				}
			}
			{
				// Merge Property StaCLRDDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaCLRDDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaCLRDDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaCLRDDr))
				{
					if (found && !Equals(StaCLRDDr, genFromDisk.StaCLRDDr))
					{
						throw new MergePropertyException(
							"BRSum", "StaCLRDDr", StaCLRDDr, genFromDisk.StaCLRDDr);
					}
					StaCLRDDr = genFromDisk.StaCLRDDr;
				}
			}
			{
				// Merge Property StaCLRDCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaCLRDCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaCLRDCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaCLRDCr))
				{
					if (found && !Equals(StaCLRDCr, genFromDisk.StaCLRDCr))
					{
						throw new MergePropertyException(
							"BRSum", "StaCLRDCr", StaCLRDCr, genFromDisk.StaCLRDCr);
					}
					StaCLRDCr = genFromDisk.StaCLRDCr;
				}
			}
			{
				// Merge Property StaDERRDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaDERRDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaDERRDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaDERRDr))
				{
					if (found && !Equals(StaDERRDr, genFromDisk.StaDERRDr))
					{
						throw new MergePropertyException(
							"BRSum", "StaDERRDr", StaDERRDr, genFromDisk.StaDERRDr);
					}
					StaDERRDr = genFromDisk.StaDERRDr;
				}
			}
			{
				// Merge Property StaDERRCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaDERRCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaDERRCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaDERRCr))
				{
					if (found && !Equals(StaDERRCr, genFromDisk.StaDERRCr))
					{
						throw new MergePropertyException(
							"BRSum", "StaDERRCr", StaDERRCr, genFromDisk.StaDERRCr);
					}
					StaDERRCr = genFromDisk.StaDERRCr;
				}
			}
			{
				// Merge Property StaPERRDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaPERRDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaPERRDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaPERRDr))
				{
					if (found && !Equals(StaPERRDr, genFromDisk.StaPERRDr))
					{
						throw new MergePropertyException(
							"BRSum", "StaPERRDr", StaPERRDr, genFromDisk.StaPERRDr);
					}
					StaPERRDr = genFromDisk.StaPERRDr;
				}
			}
			{
				// Merge Property StaPERRCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaPERRCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaPERRCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaPERRCr))
				{
					if (found && !Equals(StaPERRCr, genFromDisk.StaPERRCr))
					{
						throw new MergePropertyException(
							"BRSum", "StaPERRCr", StaPERRCr, genFromDisk.StaPERRCr);
					}
					StaPERRCr = genFromDisk.StaPERRCr;
				}
			}
			{
				// Merge Property StaNSFDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaNSFDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaNSFDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaNSFDr))
				{
					if (found && !Equals(StaNSFDr, genFromDisk.StaNSFDr))
					{
						throw new MergePropertyException(
							"BRSum", "StaNSFDr", StaNSFDr, genFromDisk.StaNSFDr);
					}
					StaNSFDr = genFromDisk.StaNSFDr;
				}
			}
			{
				// Merge Property StaNSFCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaNSFCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaNSFCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaNSFCr))
				{
					if (found && !Equals(StaNSFCr, genFromDisk.StaNSFCr))
					{
						throw new MergePropertyException(
							"BRSum", "StaNSFCr", StaNSFCr, genFromDisk.StaNSFCr);
					}
					StaNSFCr = genFromDisk.StaNSFCr;
				}
			}
			{
				// Merge Property StaRVSDDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaRVSDDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaRVSDDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaRVSDDr))
				{
					if (found && !Equals(StaRVSDDr, genFromDisk.StaRVSDDr))
					{
						throw new MergePropertyException(
							"BRSum", "StaRVSDDr", StaRVSDDr, genFromDisk.StaRVSDDr);
					}
					StaRVSDDr = genFromDisk.StaRVSDDr;
				}
			}
			{
				// Merge Property StaRVSDCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaRVSDCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaRVSDCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaRVSDCr))
				{
					if (found && !Equals(StaRVSDCr, genFromDisk.StaRVSDCr))
					{
						throw new MergePropertyException(
							"BRSum", "StaRVSDCr", StaRVSDCr, genFromDisk.StaRVSDCr);
					}
					StaRVSDCr = genFromDisk.StaRVSDCr;
				}
			}
			{
				// Merge Property StaVOIDDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaVOIDDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaVOIDDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaVOIDDr))
				{
					if (found && !Equals(StaVOIDDr, genFromDisk.StaVOIDDr))
					{
						throw new MergePropertyException(
							"BRSum", "StaVOIDDr", StaVOIDDr, genFromDisk.StaVOIDDr);
					}
					StaVOIDDr = genFromDisk.StaVOIDDr;
				}
			}
			{
				// Merge Property StaVOIDCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaVOIDCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaVOIDCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaVOIDCr))
				{
					if (found && !Equals(StaVOIDCr, genFromDisk.StaVOIDCr))
					{
						throw new MergePropertyException(
							"BRSum", "StaVOIDCr", StaVOIDCr, genFromDisk.StaVOIDCr);
					}
					StaVOIDCr = genFromDisk.StaVOIDCr;
				}
			}
			{
				// Merge Property StaADJTDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaADJTDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaADJTDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaADJTDr))
				{
					if (found && !Equals(StaADJTDr, genFromDisk.StaADJTDr))
					{
						throw new MergePropertyException(
							"BRSum", "StaADJTDr", StaADJTDr, genFromDisk.StaADJTDr);
					}
					StaADJTDr = genFromDisk.StaADJTDr;
				}
			}
			{
				// Merge Property StaADJTCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaADJTCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaADJTCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaADJTCr))
				{
					if (found && !Equals(StaADJTCr, genFromDisk.StaADJTCr))
					{
						throw new MergePropertyException(
							"BRSum", "StaADJTCr", StaADJTCr, genFromDisk.StaADJTCr);
					}
					StaADJTCr = genFromDisk.StaADJTCr;
				}
			}
			{
				// Merge Property StaURSVDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaURSVDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaURSVDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaURSVDr))
				{
					if (found && !Equals(StaURSVDr, genFromDisk.StaURSVDr))
					{
						throw new MergePropertyException(
							"BRSum", "StaURSVDr", StaURSVDr, genFromDisk.StaURSVDr);
					}
					StaURSVDr = genFromDisk.StaURSVDr;
				}
			}
			{
				// Merge Property StaURSVCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("StaURSVCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = StaURSVCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.StaURSVCr))
				{
					if (found && !Equals(StaURSVCr, genFromDisk.StaURSVCr))
					{
						throw new MergePropertyException(
							"BRSum", "StaURSVCr", StaURSVCr, genFromDisk.StaURSVCr);
					}
					StaURSVCr = genFromDisk.StaURSVCr;
				}
			}
			{
				// Merge Property IsPosted
				
				object fieldOriginal;
				found = GetOriginalFieldValue("IsPosted", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = IsPosted;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.IsPosted))
				{
					if (found && !Equals(IsPosted, genFromDisk.IsPosted))
					{
						throw new MergePropertyException(
							"BRSum", "IsPosted", IsPosted, genFromDisk.IsPosted);
					}
					IsPosted = genFromDisk.IsPosted;
				}
			}
			{
				// Merge Property GLBalFw
				
				object fieldOriginal;
				found = GetOriginalFieldValue("GLBalFw", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = GLBalFw;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.GLBalFw))
				{
					if (found && !Equals(GLBalFw, genFromDisk.GLBalFw))
					{
						throw new MergePropertyException(
							"BRSum", "GLBalFw", GLBalFw, genFromDisk.GLBalFw);
					}
					GLBalFw = genFromDisk.GLBalFw;
				}
			}
			{
				// Merge Property ToOStDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("ToOStDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = ToOStDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.ToOStDr))
				{
					if (found && !Equals(ToOStDr, genFromDisk.ToOStDr))
					{
						throw new MergePropertyException(
							"BRSum", "ToOStDr", ToOStDr, genFromDisk.ToOStDr);
					}
					ToOStDr = genFromDisk.ToOStDr;
				}
			}
			{
				// Merge Property ToOStCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("ToOStCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = ToOStCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.ToOStCr))
				{
					if (found && !Equals(ToOStCr, genFromDisk.ToOStCr))
					{
						throw new MergePropertyException(
							"BRSum", "ToOStCr", ToOStCr, genFromDisk.ToOStCr);
					}
					ToOStCr = genFromDisk.ToOStCr;
				}
			}
			{
				// Merge Property PRStmDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("PRStmDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = PRStmDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.PRStmDr))
				{
					if (found && !Equals(PRStmDr, genFromDisk.PRStmDr))
					{
						throw new MergePropertyException(
							"BRSum", "PRStmDr", PRStmDr, genFromDisk.PRStmDr);
					}
					PRStmDr = genFromDisk.PRStmDr;
				}
			}
			{
				// Merge Property PRStmCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("PRStmCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = PRStmCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.PRStmCr))
				{
					if (found && !Equals(PRStmCr, genFromDisk.PRStmCr))
					{
						throw new MergePropertyException(
							"BRSum", "PRStmCr", PRStmCr, genFromDisk.PRStmCr);
					}
					PRStmCr = genFromDisk.PRStmCr;
				}
			}
			{
				// Merge Property PROStDr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("PROStDr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = PROStDr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.PROStDr))
				{
					if (found && !Equals(PROStDr, genFromDisk.PROStDr))
					{
						throw new MergePropertyException(
							"BRSum", "PROStDr", PROStDr, genFromDisk.PROStDr);
					}
					PROStDr = genFromDisk.PROStDr;
				}
			}
			{
				// Merge Property PROStCr
				
				object fieldOriginal;
				found = GetOriginalFieldValue("PROStCr", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = PROStCr;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.PROStCr))
				{
					if (found && !Equals(PROStCr, genFromDisk.PROStCr))
					{
						throw new MergePropertyException(
							"BRSum", "PROStCr", PROStCr, genFromDisk.PROStCr);
					}
					PROStCr = genFromDisk.PROStCr;
				}
			}
			{
				// Merge Property Version
				
				object fieldOriginal;
				// Version is merged like any data field, so a disk version that differs from an
				// edited local version raises a conflict.
				found = GetOriginalFieldValue("Version", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = Version;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.Version))
				{
					if (found && !Equals(Version, genFromDisk.Version))
					{
						throw new MergePropertyException(
							"BRSum", "Version", Version, genFromDisk.Version);
					}
					Version = genFromDisk.Version;
				}
			}
			{
				// Merge Property UsrLock
				
				object fieldOriginal;
				found = GetOriginalFieldValue("UsrLock", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = UsrLock;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.UsrLock))
				{
					if (found && !Equals(UsrLock, genFromDisk.UsrLock))
					{
						throw new MergePropertyException(
							"BRSum", "UsrLock", UsrLock, genFromDisk.UsrLock);
					}
					UsrLock = genFromDisk.UsrLock;
				}
			}
			{
				// Merge Property AcIntrnal
				
				object fieldOriginal;
				found = GetOriginalFieldValue("AcIntrnal", out fieldOriginal);
				if (!found)
				{
					fieldOriginal = AcIntrnal;
				}
				
				if (!Object.Equals(fieldOriginal, genFromDisk.AcIntrnal))
				{
					if (found && !Equals(AcIntrnal, genFromDisk.AcIntrnal))
					{
						throw new MergePropertyException(
							"BRSum", "AcIntrnal", AcIntrnal, genFromDisk.AcIntrnal);
					}
					AcIntrnal = genFromDisk.AcIntrnal;
				}
			}
			// The per-property blocks throw on conflict whatever throwIfMergeRequired holds. The
			// flag is passed on only here, after every mapped field has been merged.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		
		//
		// <summary>
        //  Creates a detached copy of this entity that is initialized to the values of the entity at the
        //  last save point.
		// </summary>
		//
		
		protected override Entity NewBasedOnCurrent()
		{
			BRSum result = new BRSum();
			// Reads from the store by the current key, so the copy shows the last saved state, not
			// unsaved edits.
			result.LoadByKey( DHO.Key );
			return result;
		}

		//
		// <summary>
		//  Load the entity from a specified key.
		// </summary>
		//
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			Load( keyInfo );
		}
		
		
		//
		// <summary>
		//  Deletes all of the BRSums from persistent store.
		// </summary>
		//
		

		public static int DeleteAll()
		{
			int count = 0;

			try
			{
                count = BRSumDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside a transaction the database error is rethrown so the caller can roll back.
				// Outside one, it is handled here and the default result is returned: 0, or false
				// for the boolean methods.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);		
			}
			
			return count;
		}
		
		//
		// <summary>
		//  Counts all of the BRSums in persistent store.
		// </summary>
		//
		
		public static long CountAll()
		{
			long count = 0;

			try
			{
                count = BRSumDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);		
			}
			
			return count;
		}
		
		//
		// <summary>
		//  See if any BRSums exist.
		// </summary>
		//
		
		public static bool DoesAnyExist()
		{
			bool result = false;
			
			try
			{
                result = BRSumDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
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
		
		//
		// <summary>
		//  Static method to delete BRSums by key.
		// </summary>
		//
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily", MessageId = "0#")]
		public static void Delete( int id )
		{
			try
			{
                // Deletes only the summary row for this key. The helper shown here does not touch
                // journal-entry rows in SBL_TBL_ACCOUNTRECSUMJE.
                BRSumDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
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
		
		//
		// <summary>
		//  Non-static method to load BRSums by key.
		// </summary>
		//
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#")]
		public bool Load( int id )
		{
			// TryLoad reports a missing row as false instead of throwing. The notification is
			// raised only on success.
			bool result = TryLoad(new KeyInfo<int>(id));
			
			
			if (result)
			{
				PostPropertySet("", null);
			}
			
			return result;
		}
		
		//
		// <summary>
		//  Non-static method to load BRSums by key.
		//  Throws exception if it cannot be loaded.
		// </summary>
		//
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#")]
		public void LoadExists( int id )
		{
            // Unlike Load(int), this path calls the throwing Load, so a missing row ends in an
            // exception before the notification.
            Load(new KeyInfo<int>(id));
			
            PostPropertySet("", null);
		}
		
		//
		// <summary>
		//  Check to see whether BRSums exist in the database.
		// </summary>
		//
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#")]
		public static bool DoesExist( int id )
		{
			bool result = false;
			
			try
			{
				// Errors are handled with the same transaction rule as the other static helpers.
				result = DoesEntityExist( new KeyInfo<int>(id), BRSumDLO.Instance, ConnectionManager.Instance.GlobalOperation );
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
		
		//
		// <summary>
		//  Deletes BRSums.
		// </summary>
		// 

		public static void Delete( EntityFilter filter )
		{
			try
			{
				BRSumDLO.Instance.Delete( filter, ConnectionManager.Instance.GlobalOperation );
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
		#region Events

		public static event SavedEventHandler BRSumSaved
		{
			add
			{
				// Handlers are registered per type, so they fire for saves of any BRSum, not of
				// one instance.
				AddStaticSavedEventHandler( value, typeof(BRSum) );
			}
			remove
			{
				RemoveStaticSavedEventHandler( value, typeof(BRSum) );
			}
		}

		public static event DeletedEventHandler BRSumDeleted
		{
			add
			{
				AddStaticDeletedEventHandler( value, typeof(BRSum) );
			}
			remove
			{
				RemoveStaticDeletedEventHandler( value, typeof(BRSum) );
			}
		}
		#endregion

		#endregion
	}
}
