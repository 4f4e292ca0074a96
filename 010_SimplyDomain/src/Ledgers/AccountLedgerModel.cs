using System;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;


namespace Simply.Domain.Ledgers
{
	/// <summary>
	/// AccountLedgerModel class is used for Account Ledger
	/// </summary>
	public class AccountLedgerModel : LedgerModel, ILedgerToBudget
	{
		public const short FOCUS_ACCTNUM = 100;
		#region Constructor
		/// <summary>
		/// AccountLedgerModel constrcutor
		/// </summary>
		public AccountLedgerModel()
		{
			m_budgetUtil = new LedgerBudgetUtil(this);
		}
		#endregion


		#region Public property
		/// <summary>
		/// return the UserDefinedFldsInfo for the current User.
		/// </summary>
		public override AdditionalInfoTitle UserDefinedFieldsTitle
		{
			get { return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).AccountTitles; }
		}

		/// <summary>
		/// return the compFocus for the current ledger
		/// </summary>
		public override short CompanyNamesFocus
		{
			get { throw new Exception("Code not moved from Backup yet"); }
		}

		/// <summary>
		/// return the AcctBudgetInfo object of the current User.
		/// </summary>
		public virtual AccountBudget AccountBudgetInfo
		{
			get { return this.CurrentAcctLedRec.BudgetInfo; }
		}

		/// <summary>
		/// return the balance collection of account record
		/// </summary>
		public IBasicList BalanceCollection
		{
			get { return m_balanceCollection; }
		}
        public int AccountNumLength
        {
            get { return CompOther.Instance.AcctNumLen; }
        }

		/// <summary>
		/// the title of the ledger window.
		/// </summary>
		public override string LedgerWindowTitle
		{
			get { return TerminologyBridge.Create().GeneralLedgerName; }
		}

		/// <summary>
		/// the account number of the current account.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationMethod("ValidateAccountNumber", typeof(AccountLedgerModel))]
		public AcctNum AccountNumber
		{
			get { return CurrentAcctLedRec.AcctNum; }
			set
			{
				if (!CurrentAcctLedRec.AcctNum.Equals(value))
				{
					this.PrePropertySet("AccountNumber", AccountNumber, value);
					try
					{
						CurrentAcctLedRec.AcctNum = value;
					}
					finally
					{
						this.PostPropertySet("AccountNumber", AccountNumber);
					}
				}
			}
		}

		/// <summary>
		/// the English name of the current account.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationMethod("ValidateAccountNameEnglish", typeof(AccountLedgerModel))]
		public string AccountName
		{
			get { return CurrentAcctLedRec.Name; }
			set
			{
				if (!CurrentAcctLedRec.Name.Equals(value))
				{
					this.PrePropertySet("AccountName", AccountName, value);
					try
					{
						CurrentAcctLedRec.Name = value;
						// Filling the alternate name when it is empty keeps both language names
						// non-empty. The French setter mirrors this.
						if (CurrentAcctLedRec.NameAlt == string.Empty)
						{
							CurrentAcctLedRec.NameAlt = value;
						}
					}
					finally
					{
						this.PostPropertySet("AccountName", AccountName);
					}
				}
			}
		}

		/// <summary>
		/// the French name of the current account.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationMethod("ValidateAccountNameFrench", typeof(AccountLedgerModel))]
		public string AccountNameF
		{
			get { return CurrentAcctLedRec.NameAlt; }
			set
			{
				if (!CurrentAcctLedRec.NameAlt.Equals(value))
				{
					this.PrePropertySet("AccountNameF", AccountNameF, value);
					try
					{
						CurrentAcctLedRec.NameAlt = value;
						if (CurrentAcctLedRec.Name == string.Empty)
						{
							CurrentAcctLedRec.Name = value;
						}
					}
					finally
					{
						this.PostPropertySet("AccountNameF", AccountNameF);
					}
				}
			}
		}

		/// <summary>
		/// the currency of the current account.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationMethod("ValidateAccountCurrency", typeof(AccountLedgerModel))]
		public CurrencyInfo Currency
		{
			get { return CurrentAcctLedRec.Currency; }
			set
			{
				if (!CurrentAcctLedRec.Currency.Equals(value))
				{
					this.PrePropertySet("Currency", Currency, value);
					try
					{
						CurrentAcctLedRec.Currency = value;
					}
					finally
					{
						this.PostPropertySet("Currency", Currency);
					}
				}
			}
		}

		/// <summary>
		/// test if the account number can be edited.
		/// </summary>
		public bool IsEditableAccountNumber
		{
			get { return IsVisibleAccountNumber && IsVisibleAccountClass && AEFactoryDomain.Instance.CreateAccountLedgerAEDiff().IsAcctNumEditable(CurrentAcctLedRec); }
		}

		/// <summary>
		/// test if the account number is visible.
		/// </summary>
		public virtual bool IsVisibleAccountNumber
		{
			get { return true; }
		}

		/// <summary>
		/// test if the account class can be edited.
		/// </summary>
		public bool IsEditableAccountClass
		{
			get { return IsVisibleAccountClass; }
		}

		/// <summary>
		/// test if the account class is visible.
		/// </summary>
		public bool IsVisibleAccountClass
		{
			get { return CurrentAcctLedRec.AccountType.IsGroupAccount() || CurrentAcctLedRec.AccountType.IsSubAccount(); }
		}

		/// <summary>
		/// test if the account type can be edited.
		/// </summary>
		public virtual bool IsEditableAccountType
		{
			get { return true; }
		}

		/// <summary>
		/// test if the account currency can be edited.
		/// </summary>
		public bool IsEditableAccountCurrency
		{
			get
			{
				// Currency stays locked once the account is used, or when the ledger is ready and
				// an opening balance exists.
				if (!IsVisibleAccountCurrency || !CompOther.Instance.UseMultiCurr)
				{
					return false;
				}
				if (CurrentAcctLedRec.IsAccountUsed())
				{
					return false;
				}
				if (Company.Instance.ReadyGEN)
				{
					return !CurrentAcctLedRec.StartBalance.NotZero();
				}
				return true;
			}
		}

		/// <summary>
		/// test if the account currency is visible.
		/// </summary>
		public bool IsVisibleAccountCurrency
		{
			get
			{
				if (CompOther.Instance.UseMultiCurr)
				{
					if (CurrentAcctLedRec.AccountType.IsGroupAccount() || CurrentAcctLedRec.AccountType.IsSubAccount())
					{
						// Only group and sub-accounts of bank/cash type show a currency, and only
						// under multi-currency.
						return AccountRanges.Instance.IsAcctBankCashType(CurrentAcctLedRec.AcctNum, CurrentAcctLedRec.AccountType, CurrentAcctLedRec.AcctClass);
					}
				}
				return false;
			}
		}

		/// <summary>
		/// the list model of the account ledger.
		/// </summary>
		public Simply.Domain.LedgersUtil.AccountListModel AccountListModel
		{
			get { return (Simply.Domain.LedgersUtil.AccountListModel)LedgerListModel; }
		}
	
		#endregion

		#region Protected property
		/// <summary>
		/// the account record being edited.
		/// </summary>
		protected AccountLedRec CurrentAcctLedRec
		{
			get { return (AccountLedRec)CurrentLedgerRec; }
		}

		/// <summary>
		/// the account record before editing.
		/// </summary>
		protected AccountLedRec OriginalAcctLedRec
		{
			get { return (AccountLedRec)OriginalLedgerRec; }
		}

		/// <summary>
		/// the account record to commit.
		/// </summary>
		protected AccountLedRec CommitAcctLedRec
		{
			get { return (AccountLedRec)CommitLedgerRec; }
		}

		/// <summary>
		/// the data service of the account ledger.
		/// </summary>
		protected override LedgerDataService LedgerDataService
		{
			get { return new AccountDataService(); }
		}

		/// <summary>
		/// the list record manager of the account ledger.
		/// </summary>
		protected override ListRecMgr ListRecMgr
		{
			get { return AccountListRecMgr.Instance; }
		}

		/// <summary>
		/// the observer of the account ledger.
		/// </summary>
		protected override LedgerObserver LedgerObserver
		{
			get { return AccountLedgerObserver.Instance; }
		}

		/// <summary>
		/// the id used for data synchronization.
		/// </summary>
		protected override int IDForSADataSync
		{
			get { return (Ledger as Account).AcctNum.AcctNumAsID; }
		}
		#endregion

	
		/// <summary>
		/// This class provide property for balance line data.
		/// </summary>
		public class BalanceLine
		{
			/// <summary>
			/// the discription of the balance line.
			/// </summary>
			public string Description { get { return m_desc; } set { m_desc = value; } }
			string m_desc = "";

			/// <summary>
			/// the foreign value of the line.
			/// </summary>
			public string ForeignSourceAmount { get { return m_forTranSrcAmt; } set { m_forTranSrcAmt = value; } }
			string m_forTranSrcAmt = "";

			/// <summary>
			/// the home currency value of the line.
			/// </summary>
			public string HomeAmount { get { return m_forTranHomeAmt; } set { m_forTranHomeAmt = value; } }
			string m_forTranHomeAmt = "";
		}

		#region protected class
		/// <summary>
		/// This internal class is used to hold all the Account related data, For monitor purpose (UI edited but no save yet)
		/// </summary>
		protected class AccountLedRec : Sage.Simply.Domain.Entities.Account, ILedgerRec
		{
			private const double MINDOFLT = -999999999.99;
			private const double MAXDOFLT = 999999999.99;
			private AccountBudget m_budget = new AccountBudget();
			private AccountUDF m_userDefinedFlds = new AccountUDF();
		
			/// <summary>
			/// Default constructor, create a new instance
			/// </summary>
			public AccountLedRec()
				: base()
			{
			}

			/// <summary>
			/// create a new instance of AccountLedRec with the specified id.
			/// </summary>
			/// <param name="id">the user id of the new account</param>
			/// <param name="InternalId">The internal id of the account for the persist purpose</param>
			public AccountLedRec(int id, int InternalId) : base(InternalId)
			{
				this.AcctNum = new AcctNum(id);
			}

			#region public getter and setter
			/// <summary>
			/// the budget info for this current account
			/// </summary>
			public AccountBudget BudgetInfo
			{
				get
				{
					return m_budget;
				}
				set
				{
					m_budget = value;
				}
			}

			/// <summary>
			/// the UserDefined Field info for this account
			/// </summary>
			public LedgerUDF UserDefinedFlds
			{
				get
				{
					return m_userDefinedFlds;
				}
			}

			/// <summary>
			/// Create a new instance of this account
			/// </summary>
			/// <returns>Entity of the account</returns>
			public override Sage.Simply.Domain.Entities.SimplyEntity CreateInstance()
			{
				return new AccountLedRec();
			}

			/// <summary>
			/// Clone Function
			/// </summary>
			/// <returns></returns>
			public override object Clone()
			{
				// The budget and user-defined fields are deep-cloned, so edits to the copy do not
				// change the original record.
				AccountLedRec clonedObject = (base.Clone() as AccountLedRec);

				//Need to Clone the Contained Objects	
				clonedObject.m_budget	= (AccountBudget)m_budget.Clone();
				clonedObject.m_userDefinedFlds	= (AccountUDF)m_userDefinedFlds.Clone();

				return clonedObject;
			}

			/// <summary>
			/// Equals
			/// </summary>
			/// <param name="o"></param>
			/// <returns></returns>
			public override bool Equals(object o)
			{
				if (o == null)
				{
					return false;
				}
				// Exact type equality makes an AccountLedRec unequal to a plain Account with the
				// same data.
				if (this.GetType() != o.GetType())
				{
					return false;
				}
				if (!base.Equals(o))
				{
					return false;
				}
				AccountLedRec other = (AccountLedRec) o;
				if (!m_budget.Equals(other.m_budget))
				{
					return false;
				}
				if (!m_userDefinedFlds.Equals(other.m_userDefinedFlds))
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Get Hash Code
			/// </summary>
			/// <returns></returns>
			public override int GetHashCode()
			{
				// Hashing uses only the base fields. Records that differ only in budget or
				// user-defined fields are unequal but share a hash.
				return base.GetHashCode();
			}

			/// <summary>
			/// test if current account has any current balance.
			/// </summary>
			/// <returns>true if it has any balance.</returns>
			public virtual bool HasAnyCurrentBalance()
			{
				Money balance = this.GetCurrentBalance();
				if (balance.NotZero())
				{
					return true;
				}
				// Last-year balances count only when a last-year fiscal period exists.
				if (CompOther.Instance.HaveLYFiscal)
				{
					if (this.GetCurrentBalanceLY().NotZero()) 
					{
						return true;
					}
				}
				return false;
			}
		
			/// <summary>
			/// Check the Account Number and name validity
			/// </summary>
			/// <param name="checkDupNum">Check For Duplicated Number</param>
			/// <returns>True is the acct name and num are valid; false otherwise.</returns>
			public bool AcctCheckNamNum(bool checkDupNum)
			{
                if (!Company.Instance.ReadyGEN)
                {
                    // Opening balances are bounds-checked only before the ledger is marked ready.
                    // The range is from -999,999,999.99 to 999,999,999.99.
                    if (!SmpMisc.CheckFltBounds(this.StartBalance, MINDOFLT, MAXDOFLT, "ALRTBALANCE", "Alert"))
                        return false;
                    if (!SmpMisc.CheckFltBounds(this.FrgnStartBalance, MINDOFLT, MAXDOFLT, "ALRTBALANCE", "Alert"))
                        return false;
                }
				// An account number whose id is 0 counts as not entered.
				if ((this.AcctNum.AcctNumAsID == 0))
				{
					LedgerModel.LedgerNoEnterMessage(SimplyLanguage.Instance.GetString("Alert", "ALRTACCT"), SimplyLanguage.Instance.GetString("Alert", "ALRTNUM"));
					return false;
				}
                // The duplicate-number lookup runs only when requested. Updates request it only if
                // the number changed, so an unchanged number does not match itself.
                if (checkDupNum && new AccountDataService().IsAccountRecExists(this.AcctNum))
				{
					LedgerModel.LedgerErrorMessage(SimplyMessageId.ALRT_ALREADYUSED_ID, SimplyLanguage.Instance.GetString("Alert", "ALRTUSEDID"), SimplyLanguage.Instance.GetString("Alert", "ALRTACCT"), SimplyLanguage.Instance.GetString("Alert", "ALRTNUM"), "TITLE_SAMEENTRY");
					return false;
				}
				if (!AccountRanges.Instance.IsValidLastInRange(AcctNum, AccountType))
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT, "Alert", "ALRT99NUM"));
					return false;
				}
				if (!AccountRanges.Instance.IsValidFirstInRange(AcctNum, AccountType))
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT, "Alert", "ALRT00NUM"));
					return false;
				}
				return true;
			}

			/// <summary>
			/// Check if this account has duplicated name in Trn and Rpt module.
			/// </summary>
			/// <param name="oldName">the name before modify</param>
			/// <returns>true if no duplicate; false otherwise.</returns>
			public bool NoDupAcctName(string oldName)
			{
				// Duplicate names are checked only unless both the transaction and report flags
				// are set. An unchanged non-empty name passes without a lookup.
				if (!(CompOther.Instance.AcctInTrn & CompOther.Instance.AcctInRpt))
				{
					if ((oldName != null) && (oldName.Length > 0))
					{
						if (this.Name == oldName)
							return true;
					}
					Int32 i = 0;
					if (new AccountDataService().FindNameNoCase(Name, SimplyLanguage.Instance.UseEnglish(), ref i))
					{
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALREADYUSED_ID, new SimplyString("Alert", "ALRTDUPNAM"), new SimplyTitleString("TITLE_SAMEENTRY")));
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// check if the online banking information of this account is not already used by another account.
			/// </summary>
			/// <param name="origLedRec">the account record before modify</param>
			/// <returns>true if the bank information can be used; false otherwise</returns>
			public bool OFXSDBankAcctOkay(AccountLedRec origLedRec)
			{
				bool acctIsBank = AccountRanges.Instance.GetAccountGroup(AcctNum).IsAcctBankClass(AcctClass);
				// Bank-class accounts need both a transit and an account number before the
				// duplicate check runs. Other accounts need only the account number. Otherwise the
				// check is skipped and the method returns true.
				if ((acctIsBank && (BankTransitNumber.BankTransitNumber.Length == 0 || BankAcctNumber.BankAccountNumber.Length == 0)) || (!acctIsBank && BankAcctNumber.BankAccountNumber.Length == 0)) 
				{
					// Not Validated
					return true;
				}
				AcctNum pAcctNum = new AcctNum();
				bool pbDuplicateFound = false;
				string pstrTransitAcctNum = "";


				bool retVal = AccountRanges.Instance.OLBAcctSetup(acctIsBank, BankTransitNumber.BankTransitNumber,BankAcctNumber.BankAccountNumber, ref pAcctNum, ref pbDuplicateFound, ref pstrTransitAcctNum);
				if (retVal)
				{
					// A match is treated as a conflict only when it belongs to a different account
					// than the record passed in. Inserts pass the current record; updates pass the
					// original one.
					if (!origLedRec.AcctNum.Equals(pAcctNum))
					{
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALREADYUSED_ID, new SimplyString("Alert", "ALRTBANKINFOEXIST"), new SimplyTitleString("TITLE_SAMEENTRY")));
						return false;
					}
				
				}

				return true;
			}

			/// <summary>
			/// Check if this is conflict with any exist number or name.
			/// </summary>
			/// <param name="pOrig"></param>
			/// <param name="pModified"></param>
			/// <param name="pUpdated"></param>
			/// <param name="pbDirty"></param>
			/// <returns>Always returns false</returns>
			public virtual bool HasAcctNoConflict(AccountLedgerModel.AccountLedRec pOrig, AccountLedgerModel.AccountLedRec pModified, AccountLedgerModel.AccountLedRec pUpdated, ref bool pbDirty)
			{
				return false;
			}


		#endregion
		#region private methods
		/// <summary>
		/// Create the info the for Bank reconcilation.
		/// </summary>
		/// <returns>true if the info is created; false otherwise.</returns>
		public bool BRCreateGLInfo()
		{
			bool isOkay = false;
			AccountBRInfo brInfo = new AccountBRInfo(this.AcctNum);

			// The bank reconciliation info and its summary are created only when none exists yet;
			// if it already exists, this returns false.
			if (!this.AcctNum.IsBRInfoExists())
			{
				brInfo.Initialize();
				brInfo.Save();
				isOkay = true;
				if (isOkay)
				{
					isOkay = BRSummCreate();
				}
			}
			return isOkay;
		}

		/// <summary>
		/// Create the Budget information.
		/// </summary>
		/// <returns>true in all case</returns>
		public virtual bool CreateBudgetInfo()
		{
			return CreateOneBudgetData(BudgetInfo);
		}

		/// <summary>
		/// Create the LY information.
		/// </summary>
		public void CreateLYBudgetData(AccountBudget budget)
		{
			// Last-year budget rows exist only when there is a last-year fiscal period.
			if (!CompOther.Instance.HaveLYFiscal) 
			{
				return;
			}
			AccountBudgetLY budgetInfoLY = new AccountBudgetLY(AcctNum, budget.DeptId);
			budgetInfoLY.Save();
		}
	
		/// <summary>
		/// Create the Budget information.
		/// </summary>
		/// <returns>true always.</returns>
		protected bool CreateOneBudgetData(AccountBudget budget)
		{
			// The budget is tied to this record's number before saving, so it follows a renumbered
			// account.
			budget.AcctNum = this.AcctNum;
			budget.Save();
		
			bool retVal = true;
			if (retVal) 
			{ 
				CreateLYBudgetData(budget);
			}
			return retVal;
		}


		/// <summary>
		/// create a bank reconcilation info for current account
		/// </summary>
		/// <returns>true if the creation is suceed</returns>
		private bool BRSummCreate()
		{
			BRSum brSum = new BRSum();
			bool returnValue = true;
		
			brSum.AcctNum = this.AcctNum;
            brSum.Version = AssemblyData.CreateAssemlbyData().VersionNumber;
			brSum.JEAdjust.Source = SimplyLanguage.Instance.GetString("Brec", "BRJSOURCE");
			returnValue = brSum.AddAccountRecSumIncJE();
			
			return returnValue;
		}

		#endregion
		}
		#endregion
		#region Private and Protected Member Variables
		private IBasicList m_balanceCollection = new BasicList<BalanceLine>();
		private bool m_verifyOnly;
		private LedgerBudgetUtil m_budgetUtil;


		#endregion


		#region private method

		private static Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem ValidateAccountNumber(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ValidatingComponent target, string propertyName, object value, Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationMethodAttribute attribute)
		{
			Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem problem = null;
			AccountLedgerModel instance = target as AccountLedgerModel;
			// A failed length or type check returns a Must problem, and the same-range check is
			// then skipped.
			if (!instance.CheckAcctNumOnChange(((AcctNum)value).ToString(), (AcctNum)value))
			{
				problem = new Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem(ValidationResult.Must, target, propertyName, "");
				return problem;
			}
			// The same-range result is ignored; its side effect of resetting the class is what
			// matters here.
			instance.CheckAcctNumSameRangeAsOld((AcctNum)value);
            // New accounts in the revenue or expense range get allocation turned on by default.
            if (instance.Ledger.IsNewRecord())
            {
                instance.CurrentAcctLedRec.Allocate = AccountRanges.Instance.IsRevOrExpAcct((AcctNum)value);
            }
			return problem;
		}

		private static Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem ValidateAccountNameEnglish(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ValidatingComponent target, string propertyName, object value, Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationMethodAttribute attribute)
		{
			Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem problem = null;
			AccountLedgerModel instance = target as AccountLedgerModel;

			BilingualAccountName bilingual = new BilingualAccountName(instance.CurrentAcctLedRec);
			// An empty English name is rejected only when the bilingual blank check fails, taking
			// the French name into account.
			if (((string)value == string.Empty) && (!Simply.Domain.Support.BilingualUtil.CheckBlankBilingualString(bilingual, (string)value, instance.CurrentAcctLedRec.NameAlt)))
			{
					problem = new Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem(ValidationResult.Must, target, propertyName, "");
			}
			return problem;

		}

		private static Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem ValidateAccountNameFrench(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ValidatingComponent target, string propertyName, object value, Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationMethodAttribute attribute)
		{
			Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem problem = null;
			AccountLedgerModel instance = target as AccountLedgerModel;

			BilingualAccountName bilingual = new BilingualAccountName(instance.CurrentAcctLedRec);
			if (((string)value == string.Empty) && (!Simply.Domain.Support.BilingualUtil.CheckBlankBilingualString(bilingual, instance.CurrentAcctLedRec.Name, (string)value)))
			{
					problem = new Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem(ValidationResult.Must, target, propertyName, "");
			}
			return problem;
		}

		private static Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem ValidateAccountCurrency(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ValidatingComponent target, string propertyName, object value, Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationMethodAttribute attribute)
		{
			Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem problem = null;
			AccountLedgerModel instance = target as AccountLedgerModel;
			if (instance.CurrencyCannotChange())
			{
				problem = new Sage.DALRONO.RALNONO.Framework.DataTypes.ValidationProblem(ValidationResult.Must, target, propertyName, "");
			}
			return problem;
		}


		/// <summary>
		/// get the opening balance label for home currency.
		/// </summary>
		/// <returns></returns>
		private string GetOpeningBalanceLable(CurrencyInfo currency)
		{
			string openningBalance = SimplyLanguage.Instance.GetString("Ledger", "GEN_BALFOR");
			return string.Format(openningBalance, currency.CurrCode);
		}

		#endregion

		#region private method
		/// <summary>
		/// update the bank reconcilation data when save
		/// </summary>
		/// <returns></returns>
		private bool UpdateBankReconcilationData()
		{
			bool isOkay = true;
			if (OriginalAcctLedRec.DoBRec)
			{
				if (((Account)this.CommitLedgerRec).DoBRec)
				{
					// get the current AccountBRInfo object
					AccountBRInfo brInfo = new AccountBRInfo(this.OriginalAcctLedRec.AcctNum);
					isOkay = brInfo.Load();

					if (isOkay)
					{
						brInfo.Save();
					}
				}
				if (isOkay && !((Account)this.CommitLedgerRec).DoBRec)
				{
					isOkay = AccountDataService.RemoveAllBankReconInfoByAcct(this.OriginalAcctLedRec.AcctNum);
				}
			}
			else
			{
				if (((Account)this.CommitLedgerRec).DoBRec)
				{
					isOkay = ((AccountLedRec)this.CommitLedgerRec).BRCreateGLInfo();
				}
			}
			return isOkay;
		}

		/// <summary>
		/// Handle the account number changed.
		/// </summary>
		/// <returns></returns>
		private bool AccountsReplaceIfNumberChanged()
		{
            bool numChanged;
            AcctNum oldAcctNum = OriginalAcctLedRec.AcctNum;
            numChanged = !oldAcctNum.Equals(CurrentAcctLedRec.AcctNum);
			if (!numChanged)
			{
				return true;
			}

			LinkedAccounts.Instance.Reload();

			// Foreign balances are renumbered only for a receivable or payable linked account
			// under multi-currency. The linked account list is reloaded first so this test sees
			// current links.
			if (CompOther.Instance.UseMultiCurr & LinkedAccounts.Instance.IsAcctARAP(((Account)this.UpdateLedgerRec).AcctNum))
			{
				AccountDataService.RenumFBal(((Account)this.UpdateLedgerRec).AcctNum, ((Account)this.CommitLedgerRec).AcctNum);
			}
			
			// The linked-account mapping is replaced unconditionally once the number has changed,
			// even for accounts that are not linked.
			LinkedAccounts.Instance.ReplaceLinkedAccount(OriginalAcctLedRec.AcctNum, CurrentAcctLedRec.AcctNum);
			AccountDataService.UpdateAccountForTaxTracking(OldAcctNum(), NewAcctNum());
			if (CompOther.Instance.UseMultiCurr)
			{
				if (OriginalAcctLedRec.AcctNum.IsInForeignBank())
				{
					AccountDataService.RenumFrgnBnk(OldAcctNum(), NewAcctNum());
				}
			}
            if (CountryFactoryDomainData.Instance.CreateEmployeeDataService().IsAnyEmployeeUsingAcct(OriginalAcctLedRec.AcctNum))
			{
                CountryFactoryDomainData.Instance.CreateEmployeeDataService().RenumEmpExpAcct(OldAcctNum(), NewAcctNum());
			}
            if (AccountDataService.AnyVendorUsingAcct(OldAcctNum()))
			{
				AccountDataService.RenumVenDefAcct(OldAcctNum(), NewAcctNum());
			}
			AEFactoryDomain.Instance.CreateAccountLedgerAEDiff().ReplaceAccountNum(OldAcctNum(), NewAcctNum());

			return true;
		}

		/// <summary>
		/// Updat the OFX information
		/// </summary>
		/// <returns></returns>
		private bool UpdateOFXData()
		{
			bool reCalcOLB = false;
			
			//CAN2005071100139 AccountDataService.HasStatementDownloadData(AccountLedRec) cannot find if there is changes of FFI, Bank Acct num and type, and UseOnlineBanking
            AcctNum acctnum = OriginalAcctLedRec.AcctNum;
            bool numChanged = (!acctnum.Equals(CurrentAcctLedRec.AcctNum));
			
			bool okay = true;
			// The duplicate bank-information check runs only in shared mode, and it compares the
			// commit record with itself. If it fails, the method returns false and no download
			// data is touched.
			if (SimplySystem.Instance.SharedMode)
			{
				okay = ((AccountLedRec)this.CommitLedgerRec).OFXSDBankAcctOkay((AccountLedRec)this.CommitLedgerRec);
			}
			if (okay)
			{
				// Any change to the online banking flag, bank account type, transit number or bank
				// account number marks existing statement download data for removal rather than
				// relinking.
				if (OriginalAcctLedRec.UseOnLineBanking != CurrentAcctLedRec.UseOnLineBanking ||
					OriginalAcctLedRec.BankAccountType != CurrentAcctLedRec.BankAccountType ||
					!OriginalAcctLedRec.BankTransitNumber.Equals(CurrentAcctLedRec.BankTransitNumber) ||
					!OriginalAcctLedRec.BankAcctNumber.Equals(CurrentAcctLedRec.BankAcctNumber))
				{
					reCalcOLB = true;
				}
			}

            if (okay)
			{
				bool SDInfoExists = false;
				int statementDownLoadID = 0;

				SDInfoExists = AccountDataService.HasStatementDownloadData(acctnum, ref statementDownLoadID);
				// With no statement download data for the original number there is nothing to
				// remove or move, so the method succeeds.
				if (!SDInfoExists) 
				{
					return true;
				}
				if(reCalcOLB)
				{
					// The removal passes the download id found by the lookup, as the remove path does.
					okay = AccountDataService.RemoveAllSDByID(statementDownLoadID);
				}
				else if (((AccountLedRec)this.CommitLedgerRec).UseOnLineBanking)
				{
					// If only the account number changed, the existing download heading is
					// reloaded and re-saved under the new number.
					if (numChanged)
					{
						StmtDwnLdHeading statementDownLoad = new StmtDwnLdHeading(statementDownLoadID);
						statementDownLoad.Load();
						statementDownLoad.AcctNum = this.CurrentAcctLedRec.AcctNum;
						statementDownLoad.Save();
					}
				}
			}

			return okay;
		}

		/// <summary>
		/// test if current account number is valid to the current account type.
		/// </summary>
		/// <returns></returns>
		private bool IsAcctInValidRange()
		{
			if (!AccountRanges.Instance.IsAcctInValidRange(this.CurrentAcctLedRec.AcctNum))
			{
				AccountRanges.Instance.PostRangeMessage(AccountGroup.AllClassFlag(), "Alert", "ALRTBADNUM");
				return false;
			}
			return true;
		}

		/// <summary>
		/// test if the account has duplicate name  in shared mode.
		/// </summary>
		/// <returns>true if pass the test; false otherwise</returns>
		private bool NoDuplicatedNameInSharedMode()
		{
			bool returnValue = true;
			if (SimplySystem.Instance.SharedMode)
			{
				if (!(CompOther.Instance.AcctInTrn & CompOther.Instance.AcctInRpt))
				{
					returnValue = !AccountDataService.AcctNameUsedTwice(((Account)this.CommitLedgerRec).Name);
					if (!returnValue)
					{
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALREADYUSED_ID, new SimplyString("Alert", "ALRTDUPNAM"), new SimplyTitleString("TITLE_SAMEENTRY")));
					}
				}
			}
			return returnValue;
		}

		/// <summary>
		/// remove the Deposit Slip WIP record of the DR account, only when the account isn't a bank /cash account (value = 0).
		/// For the performance purpose, clean the remaining table here because the WIP table can only temporaryly store the info.
		/// </summary>
		private void RemoveDepositSlipWIP()
		{
            DepositSlipWIPList wipCol = new DepositSlipWIPList();
            wipCol.SortAndFilter(new DepositSlipWIPByAcctNumFilter(OriginalAcctLedRec.AcctNum));
			// Only the first matching work-in-progress slip is removed, along with its cash and
			// cheque rows.
			if ((wipCol == null) || (wipCol.Count == 0)) 
			{
				return;
			}
			int depsositWIPID = wipCol[0].ID;
			DepositSlipDataService.RemoveDepositSlipWIPByID(depsositWIPID);
			DepositSlipDataService.RemoveDepositSlipCashWIPByID(depsositWIPID);
			DepositSlipDataService.RemoveDepositSlipChequeWIPByID(depsositWIPID);
		}

		/// <summary>
		/// Check if current acct is linked/used/posted.
		/// </summary>
		/// <returns></returns>
		private bool IsAcctLinkedORPosted()
		{
          
			// A ledger with id 0 has not been stored yet, so it cannot be linked or posted.
			if (Ledger.ID == 0) 
			{
				return false;
			}
			Account account = new Account(OriginalAcctLedRec.ID);
			account.Load();
			if (LinkedAccounts.Instance.IsLinkedAccount(account.AcctNum)) 
			{
				return true;
			}
			if (AccountDataService.IsAcctNumUsedByAnyBR(account.AcctNum)) 
			{
				return true;
			}
			if (account.AcctNum.IsInForeignBank())
			{
				return true;
			}
			// An unused account that is not inventory, credit or wage expense counts as not posted
			// only if both its current and last-year opening balances are zero.
			if (!account.IsAccountUsed() &&
				!account.IsInventAccount() &&
				!account.Credit &&
				!account.WageExp)
			{
				Money stardingBal = account.StartBalance;
				if (!stardingBal.NotZero())
				{
					if (!account.StartBalanceLY.NotZero())
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Check if the currency value can be changed.
		/// </summary>
		/// <returns></returns>
		private bool CurrencyCannotChange()
		{
			// New records have nothing stored, so their currency can always change.
			if (Ledger.IsNewRecord()) 
			{
				return false;
			}
			// Linkage is checked on a freshly loaded copy of the stored account, not the edited
			// record.
			Account account = new Account(OriginalAcctLedRec.ID);
			account.Load();
			return CurrencyCannotChangeForLinkedAcct(account);
		}

		/// <summary>
		/// test if the account can be changed its currency
		/// </summary>
		/// <param name="acct"></param>
		/// <returns></returns>
		private bool CurrencyCannotChangeForLinkedAcct(Account acct)
		{
			if (acct.IsLinkedAccount())
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, "Currency", "CURRACCTLINKED"));
				return true;
			}
			return false;
		}
		#endregion
        
		#region Public Method

		/// <summary>
		/// Clear the wage expense flag of the old and new accounts when employees use them.
		/// </summary>
		/// <param name="oldAcct">the old account</param>
		/// <param name="newAcct">the new account</param>
		/// <returns>always true</returns>
		public static bool UpdateWageExpAccount(IAcctNum oldAcct, IAcctNum newAcct)
		{
			EmployeeDataService employeeDataService = new EmployeeDataService();
			// Id 0 is treated as no account and is skipped. The wage expense flag is cleared only
			// on accounts employees use and that load successfully.
			if (oldAcct.AcctNumAsID > 0 && employeeDataService.IsAnyEmployeeUsingAcct(oldAcct))
			{
				Account oldAccount = new Account(oldAcct);
				if (oldAccount.Load())
				{
					oldAccount.WageExp = false;
					oldAccount.Save();
				}
			}
			if (newAcct.AcctNumAsID > 0 && employeeDataService.IsAnyEmployeeUsingAcct(newAcct))
			{
				Account newAccount = new Account(newAcct);
				if (newAccount.Load())
				{
					newAccount.WageExp = false;
					newAccount.Save();
				}
			}
			return true;
		}

		/// <summary>
		/// test if the bank reconcilation option can be changed.
		/// </summary>
		/// <returns>true if the option is enabled</returns>
		public bool EnableBROption()
		{
			// In shared mode, reconciliation cannot be switched off once it was on in the stored
			// record.
			return !SimplySystem.Instance.SharedMode || !OriginalAcctLedRec.DoBRec;
		}

		/// <summary>
		/// For AE UseCase:Account Ledger Switching: Allocate Available Toggle
		/// </summary>
		/// <returns></returns>
		public virtual bool AllowAllocateAvailable()
		{
            return CurrentAcctLedRec.AccountType.IsPostable();
		}

		/// <summary>
		/// change the DoBudget field of current ledger.
		/// </summary>
		public void DoBudget_Switch()
		{
            CurrentAcctLedRec.DoBudget = !CurrentAcctLedRec.DoBudget;
			DoBudgetChanged();
		}

		/// <summary>
		/// return opening balance label for home currency.
		/// </summary>
		/// <returns></returns>
		public string GetOpeningBalanceLable()
		{
			return GetOpeningBalanceLable(Currencies.Instance.GetHomeCurrency());
		}

	    public string GetOpeningBalanceForeignLable()
		{
            return GetOpeningBalanceLable(CurrentAcctLedRec.Currency);
		}

		/// <summary>
		/// for AE UseCase: Acct Ledger Switching: Bank Names to List (turn on if bank), always true before we understand what this Use Case does, if the use case means always tun on, then can remove the function
		/// </summary>
		/// <returns></returns>
		public bool UseListForBankNames()
		{
			return true;
		}

		/// <summary>
		/// return the array of valid class for the current ledger.
		/// </summary>
		/// <returns></returns>
		public ListItemCollection GetAccountClassList()
		{
            // Existing accounts list classes from the original record, so they are offered the
            // classes valid for their stored number.
            if (this.CurrentAcctLedRec.IsNewRecord())
            {
			    return CurrentAcctLedRec.GetAccountClassList();
            }
            else
            {
                return OriginalAcctLedRec.GetAccountClassList();
            }
		}

		/// <summary>
		/// Get the current bank list collection
		/// </summary>
		/// <returns>a Instance of object list wrapper</returns>
		public ListItemCollection GetBankListCollection()
		{
			return BankList.GetBankListCollection();
		}
		
		/// <summary>
		/// get the bank logo of the bank with specified index
		/// </summary>
		/// <param name="indexSelect">index of bank.</param>
		/// <returns></returns>
		public string GetBankLogo(short indexSelect)
		{
			return BankList.GetBankLogo(indexSelect);
		}

		/// <summary>
		/// Give a list of bank account types for the user to choose
		/// </summary>
		/// <returns></returns>
		public ListItemCollection GetAcctTypeList()
		{			
			// The values 0 to 2 map to checking, savings and other bank account types.
			StringIdToValueMap[] bankAcctTypes = { new StringIdToValueMap("OFX_CHECKING", 0), new StringIdToValueMap("OFX_SAVINGS", 1), new StringIdToValueMap("OFX_OTHER", 2) };
			return SimplyLanguage.GetDataListFromMappingInfo(bankAcctTypes, "ofx");
		}

		/// <summary>
		/// Test if current ledger show budget tab
		/// </summary>
		/// <returns></returns>
		public virtual bool ShowBudgetTab()
		{
            return AccountRanges.Instance.IsRevOrExpAcct(CurrentAcctLedRec.AcctNum);
		}

		/// <summary>
		/// test if current ledger shows bank recon tab
		/// </summary>
		/// <returns>true if shows; false otherwise</returns>
		public virtual bool ShowBankRecTab()
		{
            return AccountRanges.Instance.IsAssOrLiaOrEquAcct(CurrentAcctLedRec.AcctNum);
		}

		/// <summary>
		/// test if current ledger shows the balance tab.
		/// </summary>
		/// <returns>shows if true; false otherwise</returns>
		public bool ShowBalanceTab()
		{           
            // Both branches test the vendor ready flag, including the receivable branch.
            return (CompOther.Instance.UseMultiCurr && ((LinkedAccounts.Instance.AccountPayable.Equals(CurrentAcctLedRec.AcctNum) && Company.Instance.ReadyVEN)
                || (LinkedAccounts.Instance.AccountReceivable.Equals(CurrentAcctLedRec.AcctNum) && Company.Instance.ReadyVEN)));
		}

		/// <summary>
		/// Check if current ledger shows the note tab.
		/// </summary>
		/// <returns></returns>
		public bool ShowNotesTab()
		{
			return AEFactoryDomain.Instance.CreateAccountLedgerAEDiff().ShowAccountNotes();
		}

		/// <summary>
		/// test if current account has budget information to display.
		/// </summary>
		/// <returns>true is has budget information; false otherwise</returns>
		public bool HasBudget()
		{
            return CompOther.Instance.BudgetGL && CurrentAcctLedRec.AccountType.IsPostable();
		}

		/// <summary>
		/// test if current account can be reconcile
		/// </summary>
		/// <returns>true if the account can be reconcil; false otherwise</returns>
		public bool CanReconcil()
		{
			if (!AccountRanges.Instance.IsAssOrLiaOrEquAcct(CurrentAcctLedRec.AcctNum))
			{
				return false;
			}
            IncomePrlSettings prlSettingMgr = IncomePrlSettings.Instance;

			if (!CurrentAcctLedRec.AccountType.IsPostable())
			{
				return false;
			}

			//CAN05-05-054-0616  In non-Shared Mode a BR can be used on MULTIcurrency inventory accounts as long as they are liabilities or Equities.
			//CAN05-01-052-0177：
			//In shared mode if the Account number linked is located within the inventory account range by system definition BR is not permitted. See Note 4.10.2 - This Process
			bool rtn = true;
			if (rtn)
			{
				if (!SimplySystem.Instance.InventoryNotIntegrated)
				{
					// With integrated inventory, inventory accounts in the asset range cannot be
					// reconciled.
					rtn = !(CurrentAcctLedRec.IsInventAccount() && AccountRanges.Instance.IsAssetAcct(CurrentAcctLedRec.AcctNum));
				}
			}

			//Canada - CAN05-05-054-0616  In non-Shared Mode a BR can be used on MULTIcurrency inventory accounts as long as they are liabilities or Equities
			if (rtn)
			{
				if (CompOther.Instance.UseMultiCurr)
				{
					// Under multi-currency, liability and equity accounts pass even if they are
					// inventory accounts; only asset-range inventory accounts are excluded.
					rtn = !(CurrentAcctLedRec.IsInventAccount() && AccountRanges.Instance.IsAssetAcct(CurrentAcctLedRec.AcctNum)) || AccountRanges.Instance.IsLiabilityAcct(CurrentAcctLedRec.AcctNum) || AccountRanges.Instance.IsEquityAcct(CurrentAcctLedRec.AcctNum);
				}
			}

			if (rtn)
			{
				// The linked receivable, payable and the AcNholOwe linked account are never
				// reconcilable, nor is the payroll advance linked account below.
				rtn = !(LinkedAccounts.Instance.AccountReceivable.Equals(CurrentAcctLedRec.AcctNum) ||
					LinkedAccounts.Instance.AccountPayable.Equals(CurrentAcctLedRec.AcctNum) ||
					LinkedAccounts.Instance.AcNholOwe.Equals(CurrentAcctLedRec.AcctNum));
			}
			if (rtn)
			{
				rtn = !prlSettingMgr.GetPayrollSettingByID(prlSettingMgr.AdvRecSettingID).LinkedAcctNum.Equals(CurrentAcctLedRec.AcctNum);
			}
			return rtn;
		}

		/// <summary>
		/// Testing valid acct num and  recalculate the account rang if possible
		/// </summary>
		/// <param name="strNumber"></param>
		/// <returns></returns>
		public bool AcctNumChangeCauseOtherChange(string strNumber)
		{
            AcctNum oldAcctNum = CurrentAcctLedRec.AcctNum;
			// The current record takes the new number before validation, so it keeps that number
			// even if validation fails.
			CurrentAcctLedRec.AcctNum = AcctNum.SetFromString(strNumber);
			if (!CheckAcctNumOnChange(strNumber, CurrentAcctLedRec.AcctNum))
            {
				return false;
            }
			// If the old number was outside every valid range, no range comparison is possible and
			// the change is accepted.
			bool result = !AccountRanges.Instance.IsAcctInValidRange(oldAcctNum);
			if (result) 
			{
				return true;
			}
			// The result is inverted, so it returns true when the new number falls in a different
			// range from the old. The class is reset to 0 in that case.
			result = !CheckAcctNumSameRangeAsOld(oldAcctNum);
			return result;
		}

		/// <summary>
		/// AcctNum length and first integer conform to the account type case.
		/// </summary>
		/// <param name="strNumber"></param>
		/// <param name="acctNum"></param>
		/// <returns></returns>
		public bool CheckAcctNumOnChange(string strNumber, AcctNum acctNum)
		{
			if (!AcctNum.IsCorrectLength(strNumber))
			{
				return false;
			}
			if (!OriginalAcctLedRec.CheckAcctNum(acctNum))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Check if acct number belongs to the same range as old number
		/// </summary>
		/// <param name="acctNum">The account number before modify</param>
		/// <returns>true if the new number belongs to the same range; false otherwise</returns>
        public bool CheckAcctNumSameRangeAsOld(AcctNum acctNum)
		{
            // Moving to a different range resets the class to 0 so it must be chosen again. The
            // alert is shown only for existing accounts.
            if (AccountRanges.Instance.GetAccountRangeBelong(acctNum) != AccountRanges.Instance.GetAccountRangeBelong(CurrentAcctLedRec.AcctNum))
			{
				if (!(Ledger.IsNewRecord()))
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALREADYUSED_ID, "Alert", "ALRTGLCHGCLASS"));
				}
				CurrentAcctLedRec.AcctClass = 0;
				return false;
			}
			return true;
		}


		

		/// <summary>
		/// allocate the total amount to the budget for current ledger
		/// data was NOT persisted yet.
		/// </summary>
		/// <param name="totalAmt">total amount</param>
		public void AllocateTotalBudget(Money totalAmt)
		{
			LedgerBudgetUtil.AllocateTotalBudget(totalAmt, AccountBudgetInfo, CompOther.Instance.AcctBudgetPeriod);
		}


		/// <summary>
		/// load data into balance collection.
		/// </summary>
		public void LoadBalanceCollection()
		{
			this.m_balanceCollection.Clear();
            AcctNum temAccNum = CurrentAcctLedRec.AcctNum;

			// Only the linked receivable and payable accounts keep foreign balances here; for any
			// other account the collection stays empty after the Clear above.
			if (!temAccNum.Equals(LinkedAccounts.Instance.AccountReceivable) && !CurrentAcctLedRec.AcctNum.Equals(LinkedAccounts.Instance.AccountPayable))
			{
				return;
			}
			AcctFrgnBalanceList lst = new AcctFrgnBalanceList();
            lst.SortAndFilter(new AcctFrgnBalanceByAcctNumFilter(CurrentAcctLedRec.AcctNum));
			
			Money homeAmountSummed = Money.CreateMoneyInHome();
			foreach (AcctFrgnBalance frgnBalance in lst)
			{
				// Only rows with department id 0 are listed; department-level rows are skipped, so
				// the sum excludes them.
				if (frgnBalance.DeptId == 0)
				{
					BalanceLine entry = new BalanceLine();
					entry.Description = frgnBalance.Currency.Description;
					// A home-currency row gets a description but no amounts and is not added to
					// the sum, because the synthetic home row inserted afterwards carries that
					// value.
					if (!frgnBalance.Currency.IsHome)
					{
						entry.HomeAmount = frgnBalance.CurrentBalHome.ToString();
						entry.ForeignSourceAmount = frgnBalance.CurrentBalSrc.ToString(4, true);
						homeAmountSummed += frgnBalance.CurrentBalHome;
					}
					m_balanceCollection.Add(entry);
				}
			}

			BalanceLine line = new BalanceLine();
            // The home-currency row is what is left after subtracting every foreign row's home
            // value from the account's current balance. Example: a current balance of 1,000.00
            // with foreign rows worth 300.00 and 200.00 in home currency gives a home row of
            // 500.00.
            line.HomeAmount = (CurrentAcctLedRec.CurrentBalance - homeAmountSummed).ToString();
			line.Description = Currencies.Instance.GetHomeCurrency().Description;
			line.ForeignSourceAmount = "--";
			// The home row is inserted at index 0 so it always heads the list, ahead of the
			// foreign rows added in the loop.
			this.m_balanceCollection.Insert(0, line);
		}

		#endregion

		#region CheckFuncs
		//---------------------------------------------------------------------
		/// <summary>
		/// Check if the Currency of current account is editable
		/// </summary>
		/// <returns>true if editable</returns>
		public bool IsCurrencyEditable()
		{
			return IsEditableAccountCurrency;
		}

		/// <summary>
		/// if the ledger can be setup BR, Call GLGC's BRMain.
		/// </summary>
		/// <returns>true if ledger can be BR; false otherwise</returns>
		public bool CheckForSetupBR()
		{
			// no necessary to update UI when doing this
			this.UIToUpdate = false;

			return this.SaveCurrentLedger();
		}


		/// <summary>
		/// Set the account as inactive.
		/// Check if the account has deposit slip, if the account is linked or posted, alert message before really do inactive.
		/// The sample alert message is "The account name is already in 'Linked Accounts', Transactions have been posted to it, and the Account is a Bank account with a Deposit Slip. In future only 'Not Posted ' to and Not linked accounts will be permiited to be made inactive."
		/// Cashier Syst: Deposit Slip
		/// </summary>
		/// <param name="inactive">true to set inactive; false to set active</param>
		/// <returns>true if suceess; false otherwise</returns>
		public override bool SetInactiveFlag(bool inactive)
		{
			// The check runs only when going from active to inactive; reactivating is never
			// blocked here.
			if (inactive && !this.Ledger.Inactive)
			{
				if (IsAcctLinkedORPosted())
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_NOMODIFY_ID, "Alert", "ALRTNOSETINACTIVE"));
					return false;
				}
			}
			return base.SetInactiveFlag(inactive);
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Change the Account Ledger Curency
		/// </summary>
		/// <param name="newCurrency">The new currency</param>
		/// <returns>true if suceess; false otherwise</returns>
		public bool SetCurrencyChange(CurrencyInfo newCurrency)
		{
			if (newCurrency.Equals(CurrentAcctLedRec.Currency))
			{
				return false;
			}
			if (CurrencyCannotChange())
			{
				return false;
			}
            CurrentAcctLedRec.Currency = newCurrency;
			return true;
		}

		/// <summary>
		/// For AE UseCase:Account Ledger Switching: Editable Account Number
		/// </summary>
		/// <returns></returns>
		public bool IsAcctNumEditable()
		{
			return this.IsEditableAccountNumber;
		}

        public bool CanSwitchToNewType(AccountType newType)
		{
            if (newType.IsCurrentEarningAccount())
            {
				return false;
            }
			// New records may take any type except current earnings. For existing records, an
			// account whose balances are nonzero, linked, reconciled, or postable under shared
			// mode can switch only between group and sub-account types.
			if (!Ledger.IsNewRecord())
			{
				if (CurrentAcctLedRec.AccountType.IsGroupAccount() || CurrentAcctLedRec.AccountType.IsSubAccount())
				{
					bool freeToChange = false;
					//Balance info doesn't rely on whether the account is used
					if (!CurrentAcctLedRec.IsAccountUsed())
					{
						Money startBalance = CurrentAcctLedRec.StartBalance;
						if (!startBalance.NotZero()
                            && !CurrentAcctLedRec.CurrentBalance.NotZero()
                            && !CurrentAcctLedRec.FrgnStartBalance.NotZero()
                            && !CurrentAcctLedRec.FrgnCurrentBalance.NotZero())
						{
							// Any nonzero last-year balance limits the change to group or
							// sub-account types, as the current-year balances do above.
							if (CompOther.Instance.HaveLYFiscal)
							{
								if (CurrentAcctLedRec.StartBalanceLY.NotZero()) 
								{
									return (newType.IsGroupAccount() || newType.IsSubAccount());
								}
								if (CurrentAcctLedRec.CurrentBalanceLY.NotZero())
								{
									return (newType.IsGroupAccount() || newType.IsSubAccount());
								}
								if (CurrentAcctLedRec.FrgnStartBalanceLY.NotZero())
								{
									return (newType.IsGroupAccount() || newType.IsSubAccount());
								}
								if (CurrentAcctLedRec.FrgnCurrentBalanceLY.NotZero())
								{
									return (newType.IsGroupAccount() || newType.IsSubAccount());
								}
							}
							if (!CurrentAcctLedRec.IsLinkedAccount() && (!((SimplySystem.Instance.SharedMode) && CurrentAcctLedRec.AccountType.IsPostable()) && !AccountDataService.IsAcctNumUsedByAnyBR(CurrentAcctLedRec.AcctNum)))
							{
                                freeToChange = true;
							}
						}
					}
					if (!freeToChange)
					{
						return (newType.IsGroupAccount() || newType.IsSubAccount());
					}
				}
				if (CurrentAcctLedRec.AccountType.IsCurrentEarningAccount())
				{
					// can't change from current earning account to any other type if it's a non-new account
					return false; 
				}
				// Under shared mode an existing account cannot become a group or sub-account type
				// once the checks above have been passed.
				if (SimplySystem.Instance.SharedMode && (newType.IsGroupAccount() || newType.IsSubAccount()))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// test if the name/no of account is set.
		/// </summary>
		/// <returns>true if name/no is set; false otherwise</returns>
		public override bool LedgerHasRequiredInfo()
		{
			// A negative class means none was chosen, and an all-blank name counts as missing.
			if ((this.Ledger.Name.Length == 0) || MiscDll.IsStringAllBlanks(this.Ledger.Name) || (CurrentAcctLedRec.AcctClass < 0) || (CurrentAcctLedRec.AcctNum.AcctNumAsID == 0))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// test if the default class is changed.
		/// </summary>
		/// <returns>true if default class is changed; false otherwise</returns>
		public override bool DefaultClassChanged()
		{
			// -1 means the class was never chosen.
			return !(CurrentAcctLedRec.AcctClass == -1);
		}

		/// <summary>
		/// test if the commit ledger has the budget flag
		/// </summary>
		/// <returns>true is DoBudget is set; false otherwise</returns>
		public virtual bool CommitRecDoBudget()
		{
			return ((Account) CommitLedgerRec).DoBudget;
		}

		/// <summary>
		/// test if the orginal ledger has the budget flag
		/// </summary>
		/// <returns>true is DoBudget is set; false otherwise</returns>
		public virtual bool OrigRecDoBudget()
		{
			return OriginalAcctLedRec.DoBudget;
		}

		/// <summary>
		/// Create budget information
		/// </summary>
		/// <returns>true if success; false otherwise</returns>
		public virtual bool CreateBudgetData()
		{
			return CreateBudgetInfo();
		}

		/// <summary>
		/// remove the budget data.
		/// </summary>
		public virtual void RemoveBudgetData()
		{
			AccountDataService.RemoveBudgetInfoByAcct(OldAcctNum());
		}

		/// <summary>
		/// Update the budget information.
		/// </summary>
		/// <returns></returns>
		public virtual bool MergeAndSaveBudgetInfo()
		{
			//Flush all Budget data if anything are saved
			if (!MergeAndSaveBudgetInfoThisYear())
			{
				return false;
			}
            // Budget rows are moved to the new number with department 0 only after this year's
            // budget saved.
            bool retVal = !OriginalAcctLedRec.AcctNum.Equals(CurrentAcctLedRec.AcctNum);

            if (retVal)
            {
                AccountDataService.UpdateAcctBgtDeptChangeAcctNum(OriginalAcctLedRec.AcctNum, CurrentAcctLedRec.AcctNum, 0);
            }
            return true;
		}
		#endregion
		#region Overrides from LedgerModel

		/// <summary>
		/// Actions called just Before InsertLedger or UpdateLedger.
		/// </summary>
		/// <returns>true for success; false for fail</returns>
		protected override bool LedgerPreInsertUpdateOk()
		{
			if (!Company.Instance.ReadyGEN) 
			{
                double startBal, frgnStartBal;
                Money startingBalance = CurrentAcctLedRec.StartBalance;
                startBal = startingBalance.Amount;
                frgnStartBal = CurrentAcctLedRec.FrgnStartBalance.Amount;

				bool hasOB = !(startBal == 0);
				if (CompOther.Instance.UseMultiCurr)
				{
					hasOB |= !(frgnStartBal == 0);
				}
				if (CompOther.Instance.UseMultiCurr)
				{
					// This alert applies to active accounts, or inactive ones with a zero home
					// opening balance, when the account is a foreign-currency bank/cash account.
					// It asks whether to save when exactly one of the home and foreign opening
					// balances is zero.
					if (CurrentAcctLedRec.Inactive && startBal == 0 || !CurrentAcctLedRec.Inactive)
					{
						if (CurrentAcctLedRec.IsBankCashClassType() && CompOther.Instance.HomeCurrencyID != CurrentAcctLedRec.Currency.ID)
						{
							if (startBal == 0 && frgnStartBal != 0 || startBal != 0 && frgnStartBal == 0)
							{
								if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.ALRT_CANTBEZERO_ID, "Ledger", "GLBNOOPENBAL")) == AlertResult.AlertNo)
								{
									return false;
								}
							}
						}
					}
				}
				// An inactive account cannot have an opening balance; under multi-currency the
				// foreign opening balance counts too.
				if (hasOB && CurrentAcctLedRec.Inactive) 
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_NOMODIFY_ID, "Alert", "ALRTNOINACTIVE_BALANCE"));
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Check if current account has duplicated name.
		/// </summary>
		/// <returns>Always returns false</returns>
		protected override bool LedgerNameIsDuplicate()
		{
			return false;
		}

		/// <summary>
		/// Save budget data and budget data of all open years.
		/// </summary>
		/// <returns></returns>
		protected virtual bool MergeAndSaveBudgetInfoThisYear()
		{
			return MergeAndUpdateRecord(((AccountLedRec)this.CommitLedgerRec).BudgetInfo);
		}

		/// <summary>
		/// Set the focus for new account ledger.  Focus the ID field
		/// </summary>
		protected override void SetFocusForNewLedger()
		{
			base.FocusID = FOCUS_ACCTNUM;
		}

		/// <summary>
		/// what happen after the DoBudget flag is switched
		/// </summary>
		protected virtual void DoBudgetChanged()
		{
		}

		/// <summary>
		/// when a new account is being create (GetNewLedger called), CurrentAcctLedRec is 
		/// called up and the ID field was initialized to 0.  If the user just tabbed out the
		/// ID field, the ID field has not change, but the modified bit is set, so SaveCurrentLedger
		/// is called to save the name already in the ledger widget.
		/// </summary>
		/// <param name="newName"></param>
		protected override void SetNewNameOfNewLedger(string newName)
		{
            CurrentAcctLedRec.AcctNum = AcctNum.SetFromString(newName);
		}

		/// <summary>
		/// create a new Account Ledger Rec
		/// </summary>
		/// <returns>the account ledge rec created</returns>
		protected override ILedgerRec CreateLedgerRec()
		{
			return new AccountLedRec();
		}

		/// <summary>
		/// create a new account object
		/// </summary>
		/// <returns>the account created.</returns>
		protected override Ledger CreateLedger()
		{
			return new Account();
		}

		/// <summary>
		/// read the account
		/// </summary>
		/// <param name="ledRec">the account to read</param>
		/// <returns>true if the read suceess; false otherwise</returns>
		protected override bool ReadLedgerRec(ILedgerRec ledRec)
		{
			AccountLedRec accountLed = (AccountLedRec) ledRec;

			int indexAccnt = 0;
			if (!AccountListRecMgr.Instance.FindNdxById(ledRec.ID, ref indexAccnt))
			{
				return false;
			}
			accountLed.Load();

			// Budget data is loaded only for accounts flagged for budgeting. A failed budget load
			// fails the whole read.
			if (accountLed.DoBudget)
			{
				if (!ReadBudgetInfo(accountLed))
				{
					return false;
				}
			}
			bool retVal = this.LoadUserDefinedFlds(ledRec);

            // The balance tab is rebuilt from this record's number on every read.
            LoadBalanceCollection();
			return retVal;
		}

		/// <summary>
		/// Load Budget info.
		/// </summary>
		/// <returns>true is succeed.</returns>
		protected virtual bool ReadBudgetInfo(AccountLedRec accountLed)
		{
            accountLed.BudgetInfo.AcctNum = accountLed.AcctNum;
			return accountLed.BudgetInfo.Load();
		}

		/// <summary>
		/// Create the list model of the account ledger.
		/// </summary>
		/// <returns>the account list model</returns>
		protected override LedgerListModel CreateLedgerListModel()
		{
			return new Simply.Domain.LedgersUtil.AccountListModel(true);
		}

		/// <summary>
		/// Test if the current original Acct ledger record is valid.
		/// </summary>
		/// <returns></returns>
		protected override bool ValidRecordToSave()
		{
            if (!OriginalAcctLedRec.CheckAcctNum(CurrentAcctLedRec.AcctNum))
			{
				// A failed number check marks field 0 as invalid.
				InvalidField = 0;
				return false;
			}
			return true;
		}


		/// <summary>
		/// Initialize the class member for the new ledger object.
		/// </summary>
		/// <remarks>
		/// This function is called after GetNewLedger.  It is used to initialize fields which are
		/// specific to the object type with default values.
		/// </remarks>
		protected override void InitializeMembersOfNewLedger()
		{
			// New accounts default to a group account in home currency, with cheque and deposit
			// slip numbering starting at 1.
			OriginalAcctLedRec.AccountType = AccountType.GroupAccount;
            if (CurrentAcctLedRec != null)
            {
			    OriginalAcctLedRec.AcctClass = CurrentAcctLedRec.AcctClass;
            } 
			OriginalAcctLedRec.Currency = Currencies.Instance.GetHomeCurrency();
			OriginalAcctLedRec.SamePmtPrlCheque = true;
			OriginalAcctLedRec.ChequeDateFormatPayment = 1;
			OriginalAcctLedRec.ChequeDateFormatPayroll = 1;
			OriginalAcctLedRec.NextChequeNum = 1;
			OriginalAcctLedRec.NextDSNum = 1;
			OriginalAcctLedRec.CompId = Company.Instance.Id;
		}


		/// <summary>
		/// check if the ledger can be removed.
		/// </summary>
		/// <param name="delLed">the Ledger to be tested</param>
		/// <returns>true if the ledger can be removed; false otherwise.</returns>
		protected override bool CanRemoveCurrentLed(Ledger delLed)
		{

			Account delAcct = (Account) delLed;

			// Linked, inventory, wage-expense, credit, tracked, foreign-bank,
			// employee/vendor/customer-referenced, group-expense or reconciled accounts can never
			// be removed.
			if (LinkedAccounts.Instance.IsLinkedAccount(delAcct.AcctNum) || delAcct.Invent || delAcct.InvBld || delAcct.WageExp || delAcct.Credit ||
                delAcct.AcctNum.IsTrackingOrInFrgnBank() || delAcct.IsAnyEmployeeUsingAcct() || delAcct.IsAnyVendorUsingAcct() ||
                delAcct.IsAnyCustomerUsingAcct() || AccountDataService.AccountUsedForTracking(delAcct.AcctNum) ||
                GroupExpenseUtil.AccountUsed(delAcct.ID) || AccountDataService.IsAcctNumUsedByAnyBR(delAcct.AcctNum))
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_CANTDELETE_ID, new SimplyString("Alert", "ALRTDELINTEG"), 8690));
				return false;
			}
			// For postable accounts, a used account is blocked only while cash-basis entries still
			// reference it. An unused one is blocked by any balance this year or last year.
			if (delAcct.AccountType.IsPostable())
			{
				if (delAcct.IsAccountUsed())
				{
					if (CompOther.Instance.IsCashAccounting && AccountDataService.IsAcctInCashEntry(delAcct.AcctNum))
					{
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_CANTDELETE_ID, new SimplyString("Alert", "ALRTINUNPAID")));
						return false;
					}
				}
				else
				{
					if (delAcct.HasAnyBalanceThisYear())
					{
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_CANTDELETE_ID, new SimplyString("Alert", "ALRTDELBAL")));
						return false;
					}
					if (delAcct.HasAnyBalanceLastYear())
					{
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_CANTDELETE_ID, new SimplyString("Alert", "ALRTDELBALLY")));
						return false;
					}
				}
			}
			if (delAcct.Used)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_CANTDELETE_ID, new SimplyString("Alert", "ALRTDELUSED"), 8700));
				return false;
			}
			if (delAcct.UsedLY)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_CANTDELETE_ID, new SimplyString("Alert", "ALRTDELUSEDLY"), 8700));
				return false;
			}
			if (AccountDataService.AcctUsedInBudget(delAcct.AcctNum))
			{
                string strMessage = SimplyLanguage.Instance.GetString("Alert", "ALRTGLNOTDELPROJBUDGET");

				strMessage = string.Format(strMessage, delAcct.GetAcctNumAndDesc(), CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_DONTDO_ID, strMessage));
				return false;
			}
			// In verify-only mode an account that still has reconciliation data gets a warning and
			// is reported as not removable.
			if (m_verifyOnly)
			{
				if (delAcct.AcctNum.IsBRInfoExists())
				{
                    SimplySystem.Instance.AlertInstance.WarnAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, new SimplyString("Brec", "BRWARN2")));
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// check if current ledger can be inserted into DB
		/// </summary>
		/// <returns>true if the ledger can be inserted, false otherwise.</returns>
		protected override bool CanInsertCurrentLed()
		{
			if (!CurrentAcctLedRec.AcctCheckNamNum(true))
			{
				return false;
			}

			// 4.10.1.1.2 Account Dialog: Error Check Name / No
			if (!CurrentAcctLedRec.NoDupAcctName(OriginalAcctLedRec.Name))
			{
				return false;
			}
			if (!CurrentAcctLedRec.OFXSDBankAcctOkay(CurrentAcctLedRec)) 
			{
				return false;
			}
			if (!IsAcctInValidRange())
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Check if current ledger can be updated to DB
		/// </summary>
		/// <returns>return true if current Ledger can be updated to DB, false otherwise.</returns>
		protected override bool CanUpdateCurrentLed()
		{
			// 4.10.1.1.2.1.1 Verification 1 and 2
			if (AEFactoryDomain.Instance.CreateAccountLedgerAEDiff().NoSave(this))
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, "Ledger", "ACCT_INUSE"));
				return false;
			}

            // The duplicate-number check is requested only when the number differs from the
            // original.
            bool updateAcct = !CurrentAcctLedRec.AcctNum.Equals(OriginalAcctLedRec.AcctNum);
			if (!CurrentAcctLedRec.AcctCheckNamNum(updateAcct))
			{
				return false;
			}

			// 4.10.1.1.2 Account Dialog: Error Check Name / No
			if (!CurrentAcctLedRec.NoDupAcctName(OriginalAcctLedRec.Name))
			{
				return false;
			}
			if (!AccountNumberStillInRange()) 
			{
				return false;
			}
			if (!CurrentAcctLedRec.OFXSDBankAcctOkay(OriginalAcctLedRec))
			{
				return false;
			}
			string strMessage;
			// Turning budgeting off needs confirmation; declining cancels the save.
			if (!CurrentAcctLedRec.DoBudget && OriginalAcctLedRec.DoBudget)
			{
				strMessage = SimplyLanguage.Instance.GetString("Alert", "ALRTBUDGETOFF");
				strMessage = string.Format(strMessage, ListRecMgr.GetNameOfLedger());
				if (SimplySystem.Instance.AlertInstance.WarnAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, strMessage)) == AlertResult.AlertNo)
				{
					return false;
				}
			}
			if (OriginalAcctLedRec.DoBRec)
			{
				if (!CurrentAcctLedRec.DoBRec)
				{
					strMessage = SimplyLanguage.Instance.GetString("Brec", "BRWARN1") + SimplyLanguage.Instance.GetString("Brec", "BRWARN2");
					if (SimplySystem.Instance.AlertInstance.WarnAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, strMessage)) == AlertResult.AlertNo)
					{
						return false;
					}
				}
				// When the ledger is not yet marked ready and a reconciliation-ready account's
				// opening balance changes, the user is asked to confirm. On confirmation
				// reconciliation is switched off on the current record, and the update then
				// removes its stored data.
				if (!Company.Instance.ReadyGEN && CurrentAcctLedRec.DoBRec && CurrentAcctLedRec.ReadyBR)
				{
					if (CurrentAcctLedRec.StartBalance != OriginalAcctLedRec.StartBalance)
					{
						strMessage = SimplyLanguage.Instance.GetString("Brec", "BRWARNSTARTBAL") + SimplyLanguage.Instance.GetString("Brec", "BRWARN2");
						if (SimplySystem.Instance.AlertInstance.WarnAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, strMessage)) == AlertResult.AlertNo)
						{
							return false;
						}
						CurrentAcctLedRec.DoBRec = false;
						CurrentAcctLedRec.ReadyBR = false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Test if can discard the current Dirty Account.
		/// </summary>
		/// <returns>true if can discard</returns>
		protected override bool OkayToLeaveDirtyLedger()
		{
			if (AEFactoryDomain.Instance.CreateAccountLedgerAEDiff().NoSave(this))
			{
				return (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, "Ledger", "ACCT_INUSE_DISCARD")) == AlertResult.AlertYes);
			}
			return base.OkayToLeaveDirtyLedger();
		}

		/// <summary>
		/// Do Other actions for remove ledger.
		/// </summary>
		/// <returns></returns>
		protected override bool DoOtherRecordRelatedRemove()
		{
			bool isOkay = true;

			if (AccountRanges.Instance.IsAcctBankCashType(OriginalAcctLedRec.AcctNum, OriginalAcctLedRec.AccountType, OriginalAcctLedRec.AcctClass))
			{
				RemoveDepositSlipWIP();
			}

			// Reconciliation data is removed first; the later budget, project and download
			// removals run only if that succeeded.
			if (OriginalAcctLedRec.AcctNum.IsBRInfoExists())
			{
				isOkay = AccountDataService.RemoveAllBankReconInfoByAcct(OriginalAcctLedRec.AcctNum);
			}

			if (isOkay && OriginalAcctLedRec.DoBudget)
			{
				AccountDataService.RemoveAllBdgtAcctAmtByAcct(OriginalAcctLedRec.AcctNum);
			}

			if (isOkay && OriginalAcctLedRec.Allocate)
			{
				AccountDataService.RemoveAllProjBFwdByAcct(OriginalAcctLedRec.AcctNum);
			}

			if (isOkay && OriginalAcctLedRec.UseOnLineBanking)
			{
				//Remove the Statement Download main entry
				int statementDwnLdID = 0;

				// The download lookup uses the original record's number, as the other removals do.
				if( AccountDataService.HasStatementDownloadData(OriginalAcctLedRec.AcctNum, ref statementDwnLdID) )
				{
					isOkay = AccountDataService.RemoveAllSDByID(statementDwnLdID);
				}
			}
			return isOkay;
		}

		/// <summary>
		/// Do other Updates action for current Account, including handle the Bank recoc, budget date, OFX data, linked account and employee account, creditcard account.
		/// </summary>
		/// <returns></returns>
		protected override bool DoOtherRecordRelatedUpdate()
		{
			bool result = true;

			// Deposit slip work-in-progress rows are removed only when the account stops being
			// bank/cash type, comparing the original record to the current one.
			if (!AccountRanges.Instance.IsAcctBankCashType(CurrentAcctLedRec.AcctNum, CurrentAcctLedRec.AccountType, CurrentAcctLedRec.AcctClass)
				&& AccountRanges.Instance.IsAcctBankCashType(OriginalAcctLedRec.AcctNum, OriginalAcctLedRec.AccountType, OriginalAcctLedRec.AcctClass))
			{
				RemoveDepositSlipWIP();
			}

			// A duplicate shared-mode name fails the whole update, so none of the later
			// related-data steps run.
			result = NoDuplicatedNameInSharedMode();
			if (result)
			{
				ShowAdjustLYBalancesMsg();
			}
			if (result)
			{
				// Bank reconciliation is updated before the renumbering step, so it still uses the
				// original account number to load or remove the existing info.
				result = UpdateBankReconcilationData();
			}
			if (result)
			{
				// Renumbering of linked accounts, tax tracking, foreign bank, employee and vendor
				// references happens before the budget and OFX steps, which compare original and
				// current numbers again.
				result = AccountsReplaceIfNumberChanged();
			}
			// Project brought-forward rows are removed only when allocation was on in the stored
			// record and is off in the record being committed.
			if (result && ((Account)UpdateLedgerRec).Allocate && !((Account)CommitLedgerRec).Allocate)
			{
				AccountDataService.RemoveAllProjBFwdByAcct(OldAcctNum());	
			}
			if (result)
			{
				result = m_budgetUtil.UpdateBudgetInformation();
				if (result)
				{
					AfterBudgetUpdated();
				}
			}
			if (result)
			{
				// OFX runs last; it can delete statement download data or move it to the new
				// account number, depending on which banking fields changed.
				result = UpdateOFXData();
			}

			return result;
		}

		/// <summary>
		/// Do other actions for new account insertion, including check duplicate name, create budget and brec information.
		/// </summary>
		/// <returns></returns>
		protected override bool DoOtherRecordRelatedInsert()
		{
			bool retVal = NoDuplicatedNameInSharedMode();
			if (retVal && CurrentAcctLedRec.DoBRec)
			{
				retVal = CurrentAcctLedRec.BRCreateGLInfo();
			}

			if (retVal && CurrentAcctLedRec.DoBudget)
			{
				retVal = CurrentAcctLedRec.CreateBudgetInfo();
			}
			return retVal;
		}

		
		/// <summary>
		/// return the name of LedgerList, for exception message.
		/// </summary>
		/// <returns>ALRTACCT</returns>
		protected override string GetLedgerNameString()
		{
			return SimplyLanguage.Instance.GetString("Alert", "ALRTACCT");
		}

		/// <summary>
		/// the report title of Ledger List, for report setting
		/// </summary>
		/// <returns>CHARTACTS</returns>
		protected override string GetLedgerListReportName()
		{
			return SimplyLanguage.Instance.GetString("Bookrep", "CHARTACTS");
		
		}

		/// <summary>
		/// test if account number has changed
		/// </summary>
		/// <returns>true if account number changed; false otherwise</returns>
		protected override bool ListRecIndexChanged()
		{
            AcctNum acctnum = OriginalAcctLedRec.AcctNum;

            return (!acctnum.Equals(CurrentAcctLedRec.AcctNum));
		}

		/// <summary>
		/// get the new position to insert into the list
		/// </summary>
		/// <returns>the new position number, if error happen returns -1</returns>
		protected override int GetNewListRecIndex()
		{
			return AccountListRecMgr.Instance.GetNdxByAcctNum(CurrentAcctLedRec.AcctNum);
		}

		#endregion

		#region Protected 
		/// <summary>
		/// test if AccountNumber still within the range when it is updated
		/// </summary>
		/// <returns>true if the account number is AccountNumberStillInRange; false otherwise</returns>
		protected bool AccountNumberStillInRange()
		{
			bool retVal = CreditCards.Instance.UsedInCreditCards(OriginalAcctLedRec.AcctNum);
			bool firm = (LinkedAccounts.Instance.IsLinkedAccount(OriginalAcctLedRec.AcctNum) || GroupExpenseUtil.AccountUsed(OriginalAcctLedRec.ID));
			// Accounts referenced elsewhere must stay in the same account group when renumbered.
			// Other accounts only need to land in any valid range.
			if (firm || retVal || (OriginalAcctLedRec.WageExp) || (OriginalAcctLedRec.AcctNum.IsTrackingOrInFrgnBank()
                || (OriginalAcctLedRec.HasAnyCurrentBalance())))
			{
                //bug CAN07081000092: user shouldn't be allowed to change the account group. 
                if (!AccountRanges.Instance.GetAccountGroup(OriginalAcctLedRec.AcctNum).IsSameGroup((AccountGroup.SimplyAcctGroup)((int)AccountRanges.Instance.GetAccountGroup(CurrentAcctLedRec.AcctNum).AccountGroupNum())))
				{
					return false;
				}
			}
			else if (!AccountRanges.Instance.IsAcctInValidRange(CurrentAcctLedRec.AcctNum))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// return the old account num of the Account Ledger
		/// </summary>
		/// <returns>the old account Num</returns>
		protected AcctNum OldAcctNum()
		{
			return OriginalAcctLedRec.AcctNum;
		}

		/// <summary>
		/// return the new account num of the Account Ledger
		/// </summary>
		/// <returns>the new account Num</returns>
		protected AcctNum NewAcctNum()
		{
			return CurrentAcctLedRec.AcctNum;
		}

		/// <summary>
		/// Create budget information
		/// </summary>
		/// <returns>true if success; false otherwise</returns>
		protected virtual bool CreateBudgetInfo()
		{
            ((AccountLedRec)CommitLedgerRec).BudgetInfo = CurrentAcctLedRec.BudgetInfo.Clone() as AccountBudget;
            return ((AccountLedRec)CommitLedgerRec).CreateBudgetInfo();
		}

		/// <summary>
		/// what happen after the budget info is updated
		/// </summary>
		protected virtual void AfterBudgetUpdated()
		{
			// With budgeting off, the commit record's budget is replaced with an empty one after
			// the update, so no stale figures remain.
			if (!CurrentAcctLedRec.DoBudget)
			{
				(this.CommitLedgerRec as AccountLedRec).BudgetInfo = new AccountBudget();
			}
		}

        protected override object GetKeyForMutexCheck()
        {
            return CurrentAcctLedRec.AcctNum;
        }

		/// <summary>
		/// 4.6 After	BEGIN_ TRANS.  this method extends the LedgerModel.CheckAfterTransBegin to provide account specific handling.
		/// </summary>
		protected override bool CheckAfterTransBegin()
		{
			if (!SimplySystem.Instance.SharedMode) 
			{
				return true;
			}
			string message;

			// In shared mode the currency is rechecked after the transaction begins, against the
			// stored record, because another user may have linked or used the account since
			// editing began.
			if (!CurrentAcctLedRec.Currency.Equals(OriginalAcctLedRec.Currency))
			{
				if (CurrencyCannotChangeForLinkedAcct(OriginalAcctLedRec)) 
				{
					return false;
				}
				Account acct = UpdateLedgerRec as Account;
				if (acct.IsAccountUsed())
				{
					message = SimplyLanguage.Instance.GetString("Alert", "ALRT_ACT_USED");
					message = string.Format(message, OldAcctNum().ToString());
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, message));
					return false;
				}
			}
			// The class change check reloads and locks the linked accounts first, so the
			// linked-account warning reads current data.
			if (CurrentAcctLedRec.AcctClass != OriginalAcctLedRec.AcctClass)
			{
				LinkedAccounts.Instance.ReloadAndLock();
				
				if (OriginalAcctLedRec.IsLinkAcctNoClassChgWarn()) 
				{
					return false;
				}
				Account acct = UpdateLedgerRec as Account;
				// This blocks a class change when the stored account became used after editing
				// began and is a foreign-currency bank/cash account both before and after.
				if (CompOther.Instance.UseMultiCurr && (!OriginalAcctLedRec.IsAccountUsed()) && acct.IsAccountUsed()
					&& (!acct.Currency.IsHome) && acct.IsBankCashClassType() && CurrentAcctLedRec.IsBankCashClassType())
				{
					message = SimplyLanguage.Instance.GetString("Alert", "ALRTNOTACCTCLSCHANGE") + SimplyLanguage.Instance.GetString("Alert", "ALRT_OTHER_CHGREC");
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, message));
					return false;
				}
			}
			return true;
		}

		#endregion
		private void ShowAdjustLYBalancesMsg()
		{
			if (Company.Instance.ReadyGEN) 
            {
				return;
            }
			bool showMessage = false;
            double amount;
			if (OriginalAcctLedRec.StartBalance != CommitAcctLedRec.StartBalance)
			{
                Money startingBalance = CommitAcctLedRec.StartBalance;
				// The change is truncated to the currency's decimals before the zero test, so
				// changes smaller than a cent are ignored.
				amount = MiscDll.DiscardDecs(startingBalance.Amount - OriginalAcctLedRec.StartBalance.Amount, Currencies.Instance.GetHomeCurrencyDec());
				if (CompOther.Instance.HaveLYFiscal)
				{
				    if (amount != 0 && !CompOther.Instance.ClearedJE )
					{
						showMessage = true;
					}
				}
			}
			// The foreign check runs only if the home-balance change did not already trigger the
			// message, so the message is shown at most once.
			if (!showMessage)
			{
				if (HasHistoricalForeignBalance())
				{
					if (OriginalAcctLedRec.FrgnStartBalance != CommitAcctLedRec.FrgnStartBalance)
					{
						int curID = CommitAcctLedRec.Currency.ID;
                        Money frgnStartingBalance = CommitAcctLedRec.FrgnStartBalance;
						amount = MiscDll.DiscardDecs(frgnStartingBalance.Amount - OriginalAcctLedRec.FrgnStartBalance.Amount, Currencies.Instance.GetCurrencyDec(curID));
						if (CompOther.Instance.HaveLYFiscal)
						{
						    if (amount != 0 && !CompOther.Instance.ClearedJE )
							{
								showMessage = true;
							}
						}
					}
				}
			}
			if (showMessage)
			{
				SimplySystem.Instance.AlertInstance.InfoAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID, "Alert", "ALRTCHGLY"));
			}
		}

		/// <summary>
		/// Only foreign-currency bank/cash accounts under multi-currency have a foreign opening
		/// balance to compare.
		/// </summary>
		private bool HasHistoricalForeignBalance()
		{
			if (!CompOther.Instance.UseMultiCurr)
			{
				return false;
			}
            if (!AccountRanges.Instance.IsAcctBankCashType(CommitAcctLedRec.AcctNum, CommitAcctLedRec.AccountType, CommitAcctLedRec.AcctClass))
			{
				return false;
			}
			if (CommitAcctLedRec.Currency.IsHome)
			{
				return false;
			}
			return true;
		}
        
	}
}
