/*
 * Maps payroll item ids to packed negative tags and back, defines an abstract change-tracked
 * payroll setting with language-aware names, and exposes the five user-defined expense slots as
 * objects. PayrollRemittanceUtil splits an item id into a type (1, 2 or 3) and a per-type index
 * and packs both into one negative number; GetTypeAndTagFromId unpacks it. ExpenseRemittanceLine
 * wraps one UserDefinedExpense so its fields read and write through remittance-line properties,
 * and takes its report id from the packed tag. CreateExpenseCollection builds the five expense
 * objects, each bound to its own A to E fields of the company objects passed in.
 */
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
   /// <summary>
   /// Encapsulates the ability to remit (pay) a remittance line.
   /// </summary>
   public class PayrollRemittanceUtil
   {
      /// <summary>
      /// Multiplier that separates the type from the per-type index in a packed tag; an index must
      /// stay below 1000 for GetTypeAndTagFromId to split the two back apart.
      /// </summary>
      static readonly private int PAYLIAB_TYPE_ITREC_FACTOR = 1000;

      /// <summary>
      /// Classifies a raw item id by range: 1 to 8 and 29 give type 1, 9 to 28 give type 2, 101 to
      /// 105 give type 3, and anything else, including 0 and negatives, gives -1.
      /// </summary>
      static public int GetPayLiabType( int itemId )
      {
         if ( 1 <= itemId && itemId <= 8 || itemId == 29 )
         {
            return 1;
         }
         else if ( 8 < itemId && itemId < 29 )
         {
            return 2;
         }
         else if ( 101 <= itemId && itemId <= 105 )
         {
            return 3;
         }
         else
         {
            return -1;
         }
      }

      /// <summary>
      /// Packs an item id into a negative tag: the per-type offset turns each range into an index
      /// starting at 1, and the type goes in the thousands. Worked: 5 gives -(1000+5) = -1005; 29
      /// gives -(1000+9) = -1009; 9 gives -(2000+1) = -2001; 103 gives -(3000+3) = -3003. An
      /// unclassified id keeps offset 0 with type -1, so 0 gives +1000 and 200 gives +800, the only
      /// positive results.
      /// </summary>
      static public int GetPayLiabTypeTag( int itemId )
      {
         //asking for tag -- find offset
         int itemType = GetPayLiabType(itemId);
         int offset = 0;

         switch(itemType)
         {
            case 1: // PC_DEDUCTION
               // Id 29 is moved to index 9, so type 1 indexes run 1 to 9 with no gap after ids 1
               // to 8.
               if(itemId == 29) // PC_SOCSEC_EE_1
               {
	               offset = 20;
               }
               else
               {
	               offset = 0;
               }
               break;
            case 2: // PC_EXPENSE
               // Ids 9 to 28 become indexes 1 to 20.
               offset = 8;
               break;
            case 3: // PC_FUND
               // Ids 101 to 105 become indexes 1 to 5.
               offset = 100;
               break;
            default:
	            break;
         }
		   // The comparer in PayrollRemittance negates this again, so lines sort by type and then
		   // by index ascending, for example -1005 before -1009 before -2001.
		   return (itemType * PAYLIAB_TYPE_ITREC_FACTOR + (itemId - offset)) * -1;
      }

      /// <summary>
      /// Given the generic paytype ID, return a type ID and tag.  The tag is generally suitable
      /// for looking up user defined expenses, since expense itemIDs may be 0 (when no balance forward
      /// amount has been entered).
      /// </summary>
      static public void GetTypeAndTagFromId( int itemId, out int type, out int tag )
      {
	      // Reverses GetPayLiabTypeTag: negating gives back type*1000+index, which is split, and
	      // the index is then shifted by the type's offset so the tag output ends up as the
	      // original item id. Worked: -1009 gives val 1009, tag 9, type 1, offset 20, tag 29;
	      // -3002 gives tag 2, type 3, tag 102.
	      int val = itemId * -1;
	      // The C# remainder keeps the sign of the dividend, so a positive itemId gives a zero or
	      // negative tag here; for 1000, val -1000 gives tag 0 and type -1.
	      tag = val % PAYLIAB_TYPE_ITREC_FACTOR;
	      type = (val - tag) / PAYLIAB_TYPE_ITREC_FACTOR;
         // This offset table repeats the one in GetPayLiabTypeTag; the two must change together or
         // the round trip no longer returns the original id.
         int offsetFromTypeTag = PayrollRemittanceUtil_Helper.GetOffsetFromTypeTag(type, tag);
	      tag = tag + offsetFromTypeTag;
      }

      class PayrollRemittanceUtil_Helper
      {
         static public int GetOffsetFromTypeTag(int payLiabType, int tag)
         {
            int offset = 0;
            // 9 is the index GetPayLiabTypeTag gives id 29 (29 - 20); no other type 1 id lands on
            // 9, so the index alone identifies it.
            int socSecEe1Tag=9;
            
            switch(payLiabType)
            {
               case 1: // PC_DEDUCTION
                  if(tag == socSecEe1Tag)
                  {
                     offset = 20; // PC_SOCSEC_EE_1
                  }
                  else
                  {
                     offset = 0;
                  }
                  break;
               case 2: // PC_EXPENSE
                  offset = 8;
                  break;
               case 3: // PC_FUND
                  offset = 100;
                  break;
               // Unknown types add no offset, so the index is returned unshifted.
               default:
                  break;
            }
            return offset;
         }
      }
   }

   /// <summary>
   /// Abstract change-tracked payroll setting that adds a French name, NameF, to the base fields,
   /// along with language-aware name accessors, a linked-account wrapper and the read-only state
   /// used by data grids. Subclasses supply DisplayName and FirstUserDefinedID.
   /// </summary>
   public abstract class PayrollSetting : PayrollSettingBase, IPayrollLinkedAccount, Sage.Simply.Common.IDataGridRow
	{
      #region Constructors

      public PayrollSetting()
		{
			// Each constructor sets the Discard merge rule, as the base constructors also do.
			this.MergeRule = TableMergeRule.Discard;
		}

 
		public PayrollSetting( ITracksChanges parent, string parentPropertyName ) : 
														  base( parent, parentPropertyName )
		{
			this.MergeRule = TableMergeRule.Discard;
		}

 
		public PayrollSetting( ITracksChanges parent, 
								string parentPropertyName, 
								PayrollSettingDHO dho ) : 
														  base( parent, parentPropertyName )
		{
			this.SetDHO(dho);
			
			this.MergeRule = TableMergeRule.Discard;
		}

		#endregion Constructors


      #region Properties
		/// <summary>
		/// Casts the shared base.DHO to the payroll-setting holder; if a DHO of another type is
		/// attached, the first NameF access throws InvalidCastException.
		/// </summary>
		protected PayrollSettingDHO MyDHO																								         
		{
			[DebuggerStepThrough()]
			get { return (PayrollSettingDHO) base.DHO; }
		}

      public virtual string NameF 
		{
			[DebuggerStepThrough()]
			get { return MyDHO.NameF; }
			// Only a real change is tracked: PrePropertySet receives the old and new values, and
			// the finally block makes PostPropertySet run even when the DHO assignment throws.
			set  
			{
				if ( this.NameF != value )
				{
					this.PrePropertySet( "NameF", this.NameF, value );
					try
					{
						MyDHO.NameF = value;
					}
					finally
					{
	               this.PostPropertySet( "NameF", value );
					}
				}
			}
		}


		#endregion Properties


      #region Database Properties




		#endregion Database Properties
      
      #region Methods



      public const int NAME_MAXLENGTH = 12;

      public abstract string DisplayName { get; }

      /// <summary>
      /// System-generated settings show DisplayName and ignore writes, so their stored Name cannot
      /// be changed through this property; user-defined ones read and write Name directly.
      /// </summary>
      public string EditableName // system generated name or user-defined name
      {
         get
         {
            if ( this.IsSystemGenerated )
            {
               return DisplayName;
            }
            else
            {
               return Name;
            }
         }
         set
         {
            if ( !this.IsSystemGenerated )
            {
               Name = value;
            }
         }
      }

      /// <summary>
      /// Same guard as EditableName, but user-defined settings go through NameToUse, so the French
      /// name is used when the interface is not English.
      /// </summary>
      public string EditableNameToUse // uses name or name-French
      {
         get 
         {
            if ( this.IsSystemGenerated )
            {
               return DisplayName;
            }
            else
            {
               return NameToUse;
            }
         }
         set
         {
            if ( !this.IsSystemGenerated )
            {
               NameToUse = value;
            }
         }
      }

      /// <summary>
      /// Uses Name when SimplyLanguage reports English and NameF otherwise, for both reading and
      /// writing; the language is checked on every access, so switching language changes which
      /// field a later write updates.
      /// </summary>
      public string NameToUse
      {
         get
         {
            if ( SimplyLanguage.Instance.UseEnglish() )
            {
               return Name;
            }
            else
            {
               return NameF;
            }
         }
         set
         {
            if ( SimplyLanguage.Instance.UseEnglish() )
            {
               Name = value;
            }
            else
            {
               NameF = value;
            }
         }
      }

      /// <summary>
      /// Builds the account number from the stored account id and department id on each get; the
      /// setter splits the value back into those two fields, which become two separately tracked
      /// changes. A null value throws on the AcctNumAsID read.
      /// </summary>
      public virtual IAcctNum LinkedAcctNum
      {
         get
         {
				return VersionFactoryDomainData.Instance.CreateAccountNum( LinkedAcctNumAsID, LinkedAcctDeptID );
         }
         set
         {
            LinkedAcctNumAsID = value.AcctNumAsID;
            LinkedAcctDeptID = AcctNum.GetDepartmentID( value );
         }
      }

      //IDataGridRow member
      private ReadOnlyPrlState m_readOnlyPrlState; 
      /// <summary>
      /// On first read, lazily creates a ReadOnlyStateSystemGenerated for this setting; callers may
      /// replace it, and assigning null makes the next read build the default again.
      /// </summary>
      public ReadOnlyPrlState ReadOnlyPrlState
      {
         get
         {
            if ( m_readOnlyPrlState == null )
            {
               m_readOnlyPrlState = new ReadOnlyStateSystemGenerated( this );
            }
            return m_readOnlyPrlState;
         }
         set
         {
            m_readOnlyPrlState = value;
         }
      }
      /// <summary>
      /// Delegates to ReadOnlyPrlState, so the default state object is created on the first call if
      /// none was assigned.
      /// </summary>
      public bool ReadOnly
      {
         get
         {
            return ReadOnlyPrlState.ReadOnly;
         }
      }
      /// <summary>
      /// Fixed at false for every payroll setting.
      /// </summary>
      public bool IsErrorState
      {
         get
         {
            return false;
         }
      }

      /// <summary>
      /// Subclasses give the first id that counts as user-defined.
      /// </summary>
      protected abstract int FirstUserDefinedID { get; }

		
		public override void RejectChanges()
		{
         base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
         base.ResetAsAddedInternal();
		}

		/// <summary>
		/// Merges only NameF here, then hands off to PerformSpecialMerging. A fromDisk that is not
		/// a PayrollSetting, including null, throws MergePropertyException with property name none.
		/// </summary>
		public override void Merge( object fromDisk, 
											bool   throwIfMergeRequired )
		{
         PayrollSetting fromDiskPayrollSetting = fromDisk as PayrollSetting;
         if ( fromDiskPayrollSetting == null )
         {
				string className = "PayrollSetting";
				string propertyName = "none";
				object myLocalValue = this;
				object diskValue = null;
				throw new MergePropertyException( className, 
                                              propertyName, 
                                              myLocalValue, 
                                              diskValue );
         }

			bool bKnowOrigValue;
			object origValue = null;
			// When the original is not known, the current local value stands in for it, so any
			// difference from disk is simply adopted.
			bKnowOrigValue = GetOriginalFieldValue("NameF", ref origValue); 
			
			if ( !bKnowOrigValue )   
			{
				origValue = this.NameF; 
			}
			if ( !Object.Equals( origValue, fromDiskPayrollSetting.NameF ) )
			{
				// Throws only when the original is known and the local NameF differs from the disk
				// value; otherwise the disk value is copied in through the tracked setter. Worked:
				// original A, disk B, local C throws; local B copies B, which the setter skips as
				// unchanged.
				if( bKnowOrigValue && !Object.Equals( this.NameF, fromDiskPayrollSetting.NameF ) )
				{
					string className = "PayrollSetting";
					string propertyName = "NameF";
					object myLocalValue = this.NameF;
					object diskValue = fromDiskPayrollSetting.NameF; 
					throw new MergePropertyException( className, 
	                                              propertyName, 
	                                              myLocalValue, 
	                                              diskValue );
	            }
	            else
	            {
	               this.NameF = fromDiskPayrollSetting.NameF; 
				}
			}
			
			// Called last, once NameF has been merged; it is not reached if the NameF conflict
			// threw.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);  
		}

      #endregion// Methods

   }



   /// <summary>
   /// Adapts one UserDefinedExpense to the RemittanceLine interface; every property reads or writes
   /// straight through to the expense, so balance-forward edits from the remittance grid go into
   /// the company objects the expense wraps.
   /// </summary>
   public class ExpenseRemittanceLine : RemittanceLine
   {
      private UserDefinedExpense m_expense;

      public ExpenseRemittanceLine( UserDefinedExpense expense )
      {
         m_expense = expense;

         // generate the PayrollLineTag so we can give this item the same ID as line 1041.
         this.ReportInternalId =  PayrollRemittanceUtil.GetPayLiabTypeTag(m_expense.InternalId);
      }

      /// <summary>
      /// The five expenses use ids 101 to 105, which GetPayLiabType classifies as type 3.
      /// </summary>
      public override int InternalId { get { return m_expense.InternalId; } }
      public override string Name { get { return m_expense.Name; } }
      public override int PayrollAuthority
      {
         get { return m_expense.PayAuthId; }
         set { m_expense.PayAuthId = value; }
      }
      public override DateTime? BalFwdDt
      {
         get { return m_expense.BalFwdDt; }
         set { m_expense.BalFwdDt = value; }
      }
      public override double BalFwd
      {
         get { return m_expense.BalFwd; }
         set { m_expense.BalFwd = value; }
      }
      /// <summary>
      /// Read-only here; PayrollRemittance.AddLine reads it to keep only lines linked to a nonzero
      /// liability account.
      /// </summary>
      public override IAcctNum LinkedAccount { get { return m_expense.LinkedAcctNum; } }
      /// <summary>
      /// Reflects the expense's BalFwdIsUsed flag, which the balance-forward edit handlers check
      /// before showing their alert.
      /// </summary>
      public override bool IsUsed { get { return m_expense.BalFwdIsUsed; } }
   }


   /// <summary>
   /// Access to User Defined Expenses.  Saving is handled by the DisplayEngine.
   /// </summary>
   public abstract class UserDefinedExpense
   {
      /// <summary>
      /// Keeps references to the three company objects; subclasses read and write them directly, so
      /// all expenses built over the same objects share that state.
      /// </summary>
      public UserDefinedExpense( CompName compName, CompPayroll compPayroll, LinkedAccounts linkedAccounts )
      {
         m_compName = compName;
         m_compPayroll = compPayroll;
         m_linkedAccounts = linkedAccounts;
      }

      /// <summary>
      /// Set by each subclass constructor to a value from 101 to 105.
      /// </summary>
      private int m_internalId; public int InternalId { get { return m_internalId; } set { m_internalId = value; } }
      protected CompName m_compName;
      protected CompPayroll m_compPayroll;
      protected LinkedAccounts m_linkedAccounts;

      public abstract string Name { get; set; }
      public abstract IAcctNum LinkedAcctNum { get; set; }
      public abstract int PayAuthId { get; set; }
      public abstract double BalFwd { get; set; }
      public abstract DateTime? BalFwdDt { get; set; }
      public abstract bool BalFwdIsUsed { get; set; }
      /// <summary>
      /// The name held in CompNames for the current language, used as the reference in
      /// IsNameNowBlank.
      /// </summary>
      protected abstract string OrigName { get; }

      /// <summary>
      /// True only when the name has been cleared: the current Name is all blanks while the stored
      /// name for the current language is not. A name that was blank in both places returns false.
      /// </summary>
      public bool IsNameNowBlank()
      {
         return MiscDll.IsStringAllBlanks( Name ) && !MiscDll.IsStringAllBlanks( OrigName );
      }


      #region UserDefinedExpenseX classes.


      /// <summary>
      /// Slot A: id 101, bound to the UDExpA fields, the AcNUExpAP linked account and the UDExpAPA
      /// payroll authority; slots B to E repeat this pattern with their own letter and ids 102 to
      /// 105.
      /// </summary>
      private class UserDefinedExpense1 : UserDefinedExpense
      {
         public UserDefinedExpense1( CompName compName, CompPayroll compPayroll, LinkedAccounts linkedAccounts )
            : base( compName, compPayroll, linkedAccounts )
         {
            InternalId = 101;
         }
         public override string Name
         {
            get { return m_compName.UDExpADef; }
            set { m_compName.UDExpADef = value; }
         }
         public override IAcctNum LinkedAcctNum
         {
            get { return m_linkedAccounts.AcNUExpAP; }
            set { m_linkedAccounts.AcNUExpAP = value; }
         }
         public override int PayAuthId
         {
            get { return m_compPayroll.UDExpAPA; }
            set { m_compPayroll.UDExpAPA = value; }
         }
         public override double BalFwd
         {
            get { return m_compPayroll.UDExpABalFwd; }
            set { m_compPayroll.UDExpABalFwd = value; }
         }
         public override DateTime? BalFwdDt
         {
            get { return m_compPayroll.UDExpABalFwdDate; }
            set { m_compPayroll.UDExpABalFwdDate = value; }
         }
         public override bool BalFwdIsUsed
         {
            get { return m_compPayroll.UDExpABalFwdIsUsed; }
            set { m_compPayroll.UDExpABalFwdIsUsed = value; }
         }
         protected override string OrigName
         {
            // Reads from CompNames.Instance for the current language rather than from the
            // m_compName given to the constructor.
            get { return CompNames.Instance.GetByLanguage( SimplyLanguage.Instance ).UDExpADef; }
         }
      }


      private class UserDefinedExpense2 : UserDefinedExpense
      {
         public UserDefinedExpense2( CompName compName, CompPayroll compPayroll, LinkedAccounts linkedAccounts )
            : base( compName, compPayroll, linkedAccounts )
         {
            InternalId = 102;
         }
         public override string Name
         {
            get { return m_compName.UDExpBDef; }
            set { m_compName.UDExpBDef = value; }
         }
         public override IAcctNum LinkedAcctNum
         {
            get { return m_linkedAccounts.AcNUExpBP; }
            set { m_linkedAccounts.AcNUExpBP = value; }
         }
         public override int PayAuthId
         {
            get { return m_compPayroll.UDExpBPA; }
            set { m_compPayroll.UDExpBPA = value; }
         }
         public override double BalFwd
         {
            get { return m_compPayroll.UDExpBBalFwd; }
            set { m_compPayroll.UDExpBBalFwd = value; }
         }
         public override DateTime? BalFwdDt
         {
            get { return m_compPayroll.UDExpBBalFwdDate; }
            set { m_compPayroll.UDExpBBalFwdDate = value; }
         }
         public override bool BalFwdIsUsed
         {
            get { return m_compPayroll.UDExpBBalFwdIsUsed; }
            set { m_compPayroll.UDExpBBalFwdIsUsed = value; }
         }
         protected override string OrigName
         {
            get { return CompNames.Instance.GetByLanguage( SimplyLanguage.Instance ).UDExpBDef; }
         }
      }


      private class UserDefinedExpense3 : UserDefinedExpense
      {
         public UserDefinedExpense3( CompName compName, CompPayroll compPayroll, LinkedAccounts linkedAccounts )
            : base( compName, compPayroll, linkedAccounts )
         {
            InternalId = 103;
         }
         public override string Name
         {
            get { return m_compName.UDExpCDef; }
            set { m_compName.UDExpCDef = value; }
         }
         public override IAcctNum LinkedAcctNum
         {
            get { return m_linkedAccounts.AcNUExpCP; }
            set { m_linkedAccounts.AcNUExpCP = value; }
         }
         public override int PayAuthId
         {
            get { return m_compPayroll.UDExpCPA; }
            set { m_compPayroll.UDExpCPA = value; }
         }
         public override double BalFwd
         {
            get { return m_compPayroll.UDExpCBalFwd; }
            set { m_compPayroll.UDExpCBalFwd = value; }
         }
         public override DateTime? BalFwdDt
         {
            get { return m_compPayroll.UDExpCBalFwdDate; }
            set { m_compPayroll.UDExpCBalFwdDate = value; }
         }
         public override bool BalFwdIsUsed
         {
            get { return m_compPayroll.UDExpCBalFwdIsUsed; }
            set { m_compPayroll.UDExpCBalFwdIsUsed = value; }
         }
         protected override string OrigName
         {
            get { return CompNames.Instance.GetByLanguage( SimplyLanguage.Instance ).UDExpCDef; }
         }
      }


      private class UserDefinedExpense4 : UserDefinedExpense
      {
         public UserDefinedExpense4( CompName compName, CompPayroll compPayroll, LinkedAccounts linkedAccounts )
            : base( compName, compPayroll, linkedAccounts )
         {
            InternalId = 104;
         }
         public override string Name
         {
            get { return m_compName.UDExpDDef; }
            set { m_compName.UDExpDDef = value; }
         }
         public override IAcctNum LinkedAcctNum
         {
            get { return m_linkedAccounts.AcNUExpDP; }
            set { m_linkedAccounts.AcNUExpDP = value; }
         }
         public override int PayAuthId
         {
            get { return m_compPayroll.UDExpDPA; }
            set { m_compPayroll.UDExpDPA = value; }
         }
         public override double BalFwd
         {
            get { return m_compPayroll.UDExpDBalFwd; }
            set { m_compPayroll.UDExpDBalFwd = value; }
         }
         public override DateTime? BalFwdDt
         {
            get { return m_compPayroll.UDExpDBalFwdDate; }
            set { m_compPayroll.UDExpDBalFwdDate = value; }
         }
         public override bool BalFwdIsUsed
         {
            get { return m_compPayroll.UDExpDBalFwdIsUsed; }
            set { m_compPayroll.UDExpDBalFwdIsUsed = value; }
         }
         protected override string OrigName
         {
            get { return CompNames.Instance.GetByLanguage( SimplyLanguage.Instance ).UDExpDDef; }
         }
      }


      private class UserDefinedExpense5 : UserDefinedExpense
      {
         public UserDefinedExpense5( CompName compName, CompPayroll compPayroll, LinkedAccounts linkedAccounts )
            : base( compName, compPayroll, linkedAccounts )
           {
            InternalId = 105;
         }
         public override string Name
         {
            get { return m_compName.UDExpEDef; }
            set { m_compName.UDExpEDef = value; }
         }
         public override IAcctNum LinkedAcctNum
         {
            get { return m_linkedAccounts.AcNUExpEP; }
            set { m_linkedAccounts.AcNUExpEP = value; }
         }
         public override int PayAuthId
         {
            get { return m_compPayroll.UDExpEPA; }
            set { m_compPayroll.UDExpEPA = value; }
         }
         public override double BalFwd
         {
            get { return m_compPayroll.UDExpEBalFwd; }
            set { m_compPayroll.UDExpEBalFwd = value; }
         }
         public override DateTime? BalFwdDt
         {
            get { return m_compPayroll.UDExpEBalFwdDate; }
            set { m_compPayroll.UDExpEBalFwdDate = value; }
         }
         public override bool BalFwdIsUsed
         {
            get { return m_compPayroll.UDExpEBalFwdIsUsed; }
            set { m_compPayroll.UDExpEBalFwdIsUsed = value; }
         }
         protected override string OrigName
         {
            get { return CompNames.Instance.GetByLanguage( SimplyLanguage.Instance ).UDExpEDef; }
         }
      }

      #endregion // Internal class definitions


      /// <summary>
      /// Returns the five slots in id order 101 to 105, all built over the same three objects;
      /// PayrollRemittance then drops slots that have no name or no liability account.
      /// </summary>
      static public Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList CreateExpenseCollection( CompName compName, CompPayroll compPayroll, LinkedAccounts linkedAccounts )
      {
         Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList myExpenses = new Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<UserDefinedExpense>();

         myExpenses.Add( new UserDefinedExpense1( compName, compPayroll, linkedAccounts ) );
         myExpenses.Add( new UserDefinedExpense2( compName, compPayroll, linkedAccounts ) );
         myExpenses.Add( new UserDefinedExpense3( compName, compPayroll, linkedAccounts ) );
         myExpenses.Add( new UserDefinedExpense4( compName, compPayroll, linkedAccounts ) );
         myExpenses.Add( new UserDefinedExpense5( compName, compPayroll, linkedAccounts ) );

         return myExpenses;
      }
   }
}
