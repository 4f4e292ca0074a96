namespace Simply.Domain.HomeWindows.Payroll_Improvements
{
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
    using Sage.Simply.Common;
    using Sage.Simply.InteropToLegacy;
    using Sage.Simply.DataTypes.Interfaces;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.LedgersUtil;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// displays info on the setup of incomes in the payroll settings and payroll form.
    /// </summary>
    public class PayrollSettingsIncomeModel : ValidatingComponentNonData, IBilingualText
	{
        private Simply.Domain.LedgersUtil.AccountListModel m_accountListModel;
		private ListItemCollection m_accountTypeModel;
		private int m_accountInternalID;
		private int m_incId;
		private PayrollSettingsModel m_payParent;
		private string m_unitOfMeasureUpdated;

		/// <summary>
		/// this method just creates a payroll income model instance based on the passed in income number
		/// </summary>
		/// <param name="payParent"></param>
		/// <param name="id"></param>
        public PayrollSettingsIncomeModel(PayrollSettingsModel payParent, int id)
		{
			// sets passed in ID
			m_payParent = payParent;
			// The parent's income types are reset before this model reads any of its settings.
			m_payParent.Incomes.ResetIncomeTypes();
			m_incId = id;

			// The account list and type list depend only on the id, so both are built once here. A
			// later change to IncomeId does not rebuild them.
			InitAccountList(id);

			InitTypeList(id);
		}

		#region IBilingualText Properties

		/// <summary>
		/// Gets the name of the title
		/// </summary>
		public string TitleText
		{
			get { return SimplyLanguage.Instance.GetString("Misc", "BILINGUAL_ENTERINCNAME"); }
		}

		/// <summary>
		/// Gets and sets the english text
		/// </summary>
		public string EnglishText
		{
			get { return IncomePayrollSetting.Name; }
			set
			{
				if (IncomePayrollSetting.Name != value)
				{
					try
					{
						PrePropertySet("EnglishText", EnglishText, value);

						IncomePayrollSetting.Name = value;
					}
					finally { PostPropertySet("EnglishText", value); }
				}
			}
		}

		/// <summary>
		/// Gets and sets the french text
		/// </summary>
		public string FrenchText
		{
			get { return IncomePayrollSetting.NameF; }
			set
			{
				if (IncomePayrollSetting.NameF != value)
				{
					try
					{
						PrePropertySet("FrenchText", FrenchText, value);

						IncomePayrollSetting.NameF = value;
					}
					finally { PostPropertySet("FrenchText", value); }
				}
			}
		}

		/// <summary>
		/// Has to do with whehter the english text box should be visible to edit
		/// </summary>
		public bool BilingualTextEnabled
		{
			get { return NameEnabled; }
		}

		/// <summary>
		/// Gets the Max Length
		/// </summary>
		public int MaxLength
		{
			get { return 12; }
		}
		#endregion


		/// <summary>
		/// The corresponding payroll setting structures
		/// </summary>
		protected IncomePrlSetting IncomePayrollSetting
		{
			// Every property below reads the setting from the parent by IncomeId each time, rather
			// than caching it.
			get { return m_payParent.Incomes.GetPayrollSettingByID(IncomeId) as IncomePrlSetting; }
		}
		#region Public Properties

		/// <summary>
		/// Gets and sets the name
		/// </summary>
		[DependsOn("FrenchText")]
		[DependsOn("EnglishText")]
		public string Name
		{
            get 
            {
                // Income 4 always shows the vacation-earned string, whatever NameToUse holds. The
                // setter still writes NameToUse, but the getter never returns it for this id.
                if (IncomeId == IncomePrlSetting.VacatAccrd)
                {
                    return SimplyLanguage.Instance.GetString("PayrollDef", "STRID_INC_VACATION_EARNED"); ;
                }
                return IncomePayrollSetting.NameToUse;
            }
			set
			{
				if (Name != value)
                {
					try
                    {
						PrePropertySet("Name", Name, value);
						IncomePayrollSetting.NameToUse = value;
					}
					finally { PostPropertySet("Name", value); }
				}
			}
		}
		/// <summary>
		/// Gets whether name is enabled
		/// </summary>
		public bool NameEnabled
        {
            // An IncomeTypeDisplayable of -1 marks a setting whose name, type and deduction flags
            // are locked.
            get { return (IncomePayrollSetting.IncomeTypeDisplayable != -1); }
        }

        /// <summary>
        /// Gets and Sets the Income Type. i  Hourly, differential, reimbursement, etc...
        /// this one also sets the checkboxes on some
        /// conditions.
        /// </summary>
        public int Type
        {
            get
            {
                // Ids 1 to 5 report -1, which InitTypeList lists as the single System type. Ids
                // from 6 up report their stored income class.
                return (IncomeId <= 5) ? -1 : (int)m_payParent.Incomes.GetIncomeClassTypeByID(IncomeId);
            }
            set
            {
                if (Type != value)
                {
                    try
                    {
                        PrePropertySet("Type", Type, value);
                        IncomePayrollSetting.IncomeType = (INCOME_CLASS)value;
                    }
                    finally { PostPropertySet("Type", value); }
                }
                // These two calls run even when the type has not changed, so setting the same type
                // again still re-applies the unit and deduction defaults.
                UpdateUnitOfMeasure();
                UpdateIncomeCalcs();
            }
        }

		/// <summary>
		/// Gets whether type is enabled
		/// </summary>
		public bool TypeEnabled
        {
            get { return (IncomePayrollSetting.IncomeTypeDisplayable != -1); }
        }

		/// <summary>
		/// Gets and sets unit of measure
		/// </summary>
		[DependsOn("Type")]
		public string UnitOfMeasureUpdated
		{
			get { return m_unitOfMeasureUpdated; }
			set
			{
				if (UnitOfMeasureUpdated != value)
				{
					try
					{
						PrePropertySet("UnitOfMeasureUpdated", UnitOfMeasureUpdated, value);
						m_unitOfMeasureUpdated = value;
					}
					finally { PostPropertySet("UnitOfMeasureUpdated", value); }
				}
			}
		}

        /// <summary>
        /// Gets and sets linked account
        /// </summary>
        [DependsOn("AccountInternalID")]
        public int LinkedAccount
        {
            get 
            { 
                int assoIndex = 0;
                // The getter returns the position of the linked account within ListModel, not an
                // account ID. It returns 0 when no account matches, which is the same as a match
                // at the first position.
                foreach (AccountListRec listRec in ListModel.ListCollection)
                {
                    if (listRec.AcctNum.AcctNumAsID == IncomePayrollSetting.LinkedAcctNum.AcctNumAsID)
                    {
                        return assoIndex;
                    }
                    assoIndex++;
                }
                return 0;
            }
            set 
            {
                // The setter treats its value as an account record ID, not a list position.
                AcctListRec accounts = AccountListRecMgr.Instance.GetRecById(value) as AcctListRec;
                IncomePayrollSetting.LinkedAcctNum = accounts.AcctNum;
            }
        }

        /// <summary>
        /// Gets whether is System Benefit
        /// </summary>
        public bool IsSystemBenefit
        {
            // Only incomes 2 and 3 can be saved without a linked account. IsOKToSave applies the
            // same rule.
            get { return ((IncomeId != IncomePrlSetting.Benef) && (IncomeId != IncomePrlSetting.BenefQ)); }
        }

		/// <summary>
		/// Gets is link required
		/// </summary>
		[DependsOn("AccountInternalID")]
		public bool IsLinkRequired
		{
			get { return (IsSystemBenefit && AccountInternalID == 0); }
		}

		/// <summary>
		/// Gets is name required
		/// </summary>
		[DependsOn("Name")]
		public bool IsNameRequired
		{
			// A null name would throw here rather than count as empty.
			get { return (Name.CompareTo("") == 0); }
		}

        /// <summary> 
        /// Indicates if tax is calculated
        /// </summary> 
        [DependsOn("Type")]
        public bool CalcTax
        {
            // A reimbursement always reads false for every deduction flag, whatever is stored.
            // UpdateReimbursementCalcs also clears the stored values.
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && IncomePayrollSetting.Tax; }
            set
            {
                if (CalcTax != value)
                {
                    try { PrePropertySet("CalcTax", CalcTax, value); IncomePayrollSetting.Tax = value; }
                    finally { PostPropertySet("CalcTax", value); }
                }
            }
        }

        /// <summary>
        /// Indicates whether income Tax is enabled. 
        /// Cant be set if you have a reimbursement-style income.
        /// or if the setting is system generated.
        /// </summary>
        [DependsOn("Type")]
        public bool CalcTaxEnabled
        {
            get { return ((Type != (int)INCOME_CLASS.CLASS_REIMB) && (IncomePayrollSetting.IncomeTypeDisplayable != -1)); }
        }

        /// <summary>
        /// this is the income tax q
        /// </summary>
        [DependsOn("Type")]
        public bool CalcTaxQue
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && IncomePayrollSetting.TaxQ; }
            set
            {
                IncomePayrollSetting.TaxQ = value;
            }
        }

        /// <summary>
        /// Gets if the tax calc is enabled
        /// </summary>
        [DependsOn("Type")]
        public bool CalcTaxQueEnabled
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && (IncomePayrollSetting.IncomeTypeDisplayable != -1); }
        }

        /// <summary>
        /// Gets and sets whether to calc ei
        /// </summary>
        [DependsOn("Type")]
        public bool CalcEI
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && IncomePayrollSetting.Ei; }
            set
            {
                IncomePayrollSetting.Ei = value;
             }
        }

        /// <summary>
        /// Gets whether calc ei is enabled
        /// </summary>
        [DependsOn("Type")]
        public bool CalcEIEnabled
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && (IncomePayrollSetting.IncomeTypeDisplayable != -1); }
        }

        /// <summary>
        /// Gets and sets whether to calc ins hours
        /// </summary>
        [DependsOn("Type")]
        public bool CalcInsHours
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && IncomePayrollSetting.InsHr; }
            set
            {
                if (CalcInsHours != value)
                {
                    try { PrePropertySet("CalcInsHours", CalcInsHours, value); IncomePayrollSetting.InsHr = value; }
                    finally { PostPropertySet("CalcInsHours", value); }
                }
            }
        }

        /// <summary>
        /// whether calcins hours is enabled
        /// </summary>
        [DependsOn("Type")]
        public bool CalcInsHoursEnabled
        {
            get {
                // Insurable hours can only be edited for incomes that are not reimbursements, are
                // not locked, are not ids 6 to 8, and are not hourly, differential, other or
                // salary. UpdateIncomeCalcs sets this flag itself for those types.
                return ((Type != (int)INCOME_CLASS.CLASS_REIMB) && (IncomePayrollSetting.IncomeTypeDisplayable != -1)
                     && (IncomeId != IncomePrlSetting.Reg) && (IncomeId != IncomePrlSetting.Ovt1) && (IncomeId != IncomePrlSetting.Ovt2) && (Type != (int)INCOME_CLASS.CLASS_DIFF_RATE) && (Type != (int)INCOME_CLASS.CLASS_OTHER)
                     && (Type != (int)INCOME_CLASS.CLASS_HOURLY) && (Type != (int)INCOME_CLASS.CLASS_SALARY));
            }
        }

        /// <summary>
        /// Indicates if cpp/QPP is calculated
        /// </summary>
        [DependsOn("Type")]
        public bool CalcCPPQPP
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && IncomePayrollSetting.CppQ; }
            set
            {
                IncomePayrollSetting.CppQ = value;
            }
        }

        /// <summary>
        /// indicates if cpp/QPP is enabled
        /// </summary>
        [DependsOn("Type")]
        public bool CalcCPPQPPEnabled
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && (IncomePayrollSetting.IncomeTypeDisplayable != -1); }
        }

        /// <summary>
        /// Indicates if Employer Health Tax enabled
        /// </summary>
        [DependsOn("Type")]
        public bool CalcEHT
        {
          get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && IncomePayrollSetting.Eht; }
          set
          {
              IncomePayrollSetting.Eht = value;
          }
        }

        /// <summary>
        /// Indicates if eht enabled
        /// </summary>
        [DependsOn("Type")]
        public bool CalcEHTEnabled
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && (IncomePayrollSetting.IncomeTypeDisplayable != -1); }
        }

        /// <summary>
        /// gets and sets whether to calc qhsf
        /// </summary>
        [DependsOn("Type")]
        public bool CalcQHSF
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && IncomePayrollSetting.Qhsf; }
            set
            {
                IncomePayrollSetting.Qhsf = value;
            }
        }

        /// <summary>
        /// Gets whether calc q HSF is enabled
        /// </summary>
        [DependsOn("Type")]
        public bool CalcQHSFEnabled
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && (IncomePayrollSetting.IncomeTypeDisplayable != -1); }
        }

        /// <summary>
        /// gets and sets whether to calc vacation
        /// </summary>
        [DependsOn("Type")]
        public bool CalcVac
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && IncomePayrollSetting.Vac; }
            set
            {
                IncomePayrollSetting.Vac = value;
            }
        }

        /// <summary>
        /// gets if calc vactioon is enabled. Cannot be enabled for reimbursements
        /// </summary>
        [DependsOn("Type")]
        public bool CalcVacEnabled
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && (IncomePayrollSetting.IncomeTypeDisplayable != -1); }
        }

        /// <summary>
        /// gets and sets whether to calc QPIP
        /// </summary>
        [DependsOn("Type")]
        public bool CalcQPIP
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && IncomePayrollSetting.Qpip; }
            set
            {
                IncomePayrollSetting.Qpip = value;
            }
        }

        /// <summary>
        /// gets whether calc qpip is enabled
        /// </summary>
        [DependsOn("Type")]
        public bool CalcQPIPEnabled
        {
            get { return (Type != (int)INCOME_CLASS.CLASS_REIMB) && (IncomePayrollSetting.IncomeTypeDisplayable != -1); }
        }

		/// <summary>
		/// Income ID
		/// </summary>
		public int IncomeId
		{
			get { return m_incId; }
            set { m_incId = value; }
		}

		/// <summary>
		/// account internal id
		/// </summary>
		public int AccountInternalID
		{
			get { return m_accountInternalID; }
			set
			{
				if (AccountInternalID != value)
				{
					try
					{
						PrePropertySet("AccountInternalID", AccountInternalID, value);

						m_accountInternalID = value;
					}
					finally { PostPropertySet("AccountInternalID", value); }

					// figuring this out has run us in a big circle.
					// Changing the account internal ID changes the Linked Account.
					// CHanging the Linked Account changes the account internal ID.
					LinkedAccount = AccountInternalID;
				}
			}
		}

		/// <summary>
		///  accounts list model
		/// </summary>
        public AccountListModel ListModel
        {
			get { return m_accountListModel; }
			set { m_accountListModel = value; }
		}

		/// <summary>
		/// income type model
		/// </summary>
		public ListItemCollection AccountTypeModel
        {
			get { return m_accountTypeModel; }
			set { m_accountTypeModel = value; }
		}

		/// <summary>
		/// AccNumsInTrans
		/// </summary>
		public bool AcctNumsInTrans
		{
			get { return CompOther.Instance.AcctInTrn; }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Updates the unit of measure
		/// </summary>
		public void UpdateUnitOfMeasure()
		{
			if (Type == (int)INCOME_CLASS.CLASS_OTHER)
				UnitOfMeasureUpdated = SimplyLanguage.Instance.GetString("Setup", "STRID_INC_UNIT_ITEM");

			else if ((Type == (int)INCOME_CLASS.CLASS_HOURLY) || (Type == (int)INCOME_CLASS.CLASS_DIFF_RATE))
				UnitOfMeasureUpdated = SimplyLanguage.Instance.GetString("Setup", "STRID_INC_UNIT_HOUR");
			else
				UnitOfMeasureUpdated = SimplyLanguage.Instance.GetString("Setup", "STRID_INC_UNIT_PERIOD");

		}

		/// <summary>
		/// Update the income calculations
		/// </summary>
		public void UpdateIncomeCalcs()
		{
			// Hourly income forces insurable hours on, while differential, salary and other force
			// it off. Any other type leaves the flag as it is.
			if (Type == (int)INCOME_CLASS.CLASS_REIMB)
				UpdateReimbursementCalcs();
			else if ((Type == (int)INCOME_CLASS.CLASS_DIFF_RATE) || (Type == (int)INCOME_CLASS.CLASS_SALARY) || (Type == (int)INCOME_CLASS.CLASS_OTHER))
				CalcInsHours = false;
			else if (Type == (int)INCOME_CLASS.CLASS_HOURLY)
				CalcInsHours = true;
		}

		/// <summary>
		/// Update the reimbursement calculations
		/// </summary>
		public void UpdateReimbursementCalcs()
		{
			// Every deduction flag is cleared, so a reimbursement keeps no stored deductions if
			// its type is changed later.
			CalcTax = false;
			CalcTaxQue = false;
			CalcVac = false;
			CalcQHSF = false;
			CalcInsHours = false;
			CalcEI = false;
			CalcEHT = false;
			CalcCPPQPP = false;
			CalcQPIP = false;
		}

		/// <summary>
		/// Determines if Ok to save
		/// </summary>
		/// <returns></returns>
		public bool IsOKToSave()
		{
			SimplyMessage msg;

			// Name is checked before the link, so the user sees only one alert, about the first
			// problem found.
			if (Name.CompareTo("") == 0)
			{
				msg = new SimplyMessage(SimplyMessageId.BlankIncomeName, "Alert", "ALRTBLANKINCNAMEPI");
				SimplySystem.Instance.AlertInstance.StopAlert(msg);
				return false;
			}

			// The link is checked by whether the linked account is found in the account list, not
			// by its list position.
			if (!HasLinkedAccountInList() && (IncomeId != IncomePrlSetting.Benef) && (IncomeId != IncomePrlSetting.BenefQ))
			{
				// Type -1 means a system income (ids 1 to 5), which gets its own alert text.
				if (Type == -1)
					msg = new SimplyMessage(SimplyMessageId.BlankIncomeLink, "Alert", "ALRTBLANKINCLINKSYSPI");
				else
					msg = new SimplyMessage(SimplyMessageId.BlankIncomeLink, "Alert", "ALRTBLANKINCLINKPI");

				SimplySystem.Instance.AlertInstance.StopAlert(msg);
				return false;
			}

			return true;

		}

		/// <summary>
		/// Determines if the linked account is found in the account list
		/// </summary>
		/// <returns></returns>
		private bool HasLinkedAccountInList()
		{
			foreach (AccountListRec listRec in ListModel.ListCollection)
			{
				if (listRec.AcctNum.AcctNumAsID == IncomePayrollSetting.LinkedAcctNum.AcctNumAsID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Initializes income number list
		/// </summary>
		/// <param name="id"></param>
		public void InitAccountList(int id)
		{
			// Income 1 uses filter 9, income 5 uses filter 17, and every other income uses filter
			// 129.
			if (id == 1)
				m_accountListModel = new AccountListModel(new AcctEnterListFilter(9));
			else if (id == 5)
				m_accountListModel = new AccountListModel(new AcctEnterListFilter(17));
			else
				m_accountListModel = new AccountListModel(new AcctEnterListFilter(129));

			// The list is sorted by display string only when CompOther's AcctInTrn is false.
			// Otherwise it keeps the order the list model built.
			if (!this.AcctNumsInTrans)
			{
				m_accountListModel.SortByDisplayString();
			}

		}
		/// <summary>
		/// Initializes income Type List
		/// </summary>
		/// <param name="id"></param>
		public void InitTypeList(int id)
		{
			//this collection will be passed into nonstandard type if we have one setup
			ListItemCollection Collection = new ListItemCollection();

			//this is based on the incomestandard types .       
			int indx;
			// If the loop runs to completion, indx ends at 6. A break leaves it below 6, so the
			// check that follows sees whether the id was a system income.
			for (indx = 1; indx < 6; indx++)
			{
				if (id == indx)
				{
					Collection.AddOneDataLine(SimplyLanguage.Instance.GetString("setup", "STRID_INC_TYPE_SYSTEM"), -1);
					AccountTypeModel = Collection;
					break;
				}
			}

			if (indx == 6)
			{
				// Ids 6 to 8 offer only the hourly and differential types. Any id outside 1 to 8
				// ends with indx at 9 and gets the full type collection.
				for (indx = 6; indx < 9; indx++)
				{
					if (id == indx)
					{
						Collection.AddOneDataLine(SimplyLanguage.Instance.GetString("setup", "HOURLYRATE"), (int)INCOME_CLASS.CLASS_HOURLY);
						Collection.AddOneDataLine(SimplyLanguage.Instance.GetString("setup", "DIFFERENTIALRATE"), (int)INCOME_CLASS.CLASS_DIFF_RATE);

						AccountTypeModel = Collection;
						break;
					}
				}

				if (indx == 9)
				{
					IncomePrlSetting types = new IncomePrlSetting();

					AccountTypeModel = IncomeTypes.Instance.CreateIncomeTypeCollection(types);

				}
			}
		}

        /// <summary>
        /// you can only remove the incomes that are not system genrated
        /// </summary>
        /// <returns></returns>
        public bool CanRemove()
        {
            return !IncomePayrollSetting.IsSystemGenerated;
        }

        /// <summary>
        /// this is a currently intuic discovered method to force reset the view on controls on the payroll page after the Model unloads
        /// </summary>
        public void ResetBindings()
        {
            // An empty property name together with a null value is used here to refresh all the
            // bound control values at once.
            PostPropertySet("", null); //this sets the control values to the actual class variables - forcing the controls to get updated
        }
        #endregion
	}
}
