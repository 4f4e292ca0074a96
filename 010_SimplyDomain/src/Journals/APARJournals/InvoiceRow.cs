using System;
using System.Collections;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

using Simply.Domain.Journals.ProjectAlloc;
using Simply.Domain.SalesTax;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
    /// This abstract class represents one inventory rows shown on the APAR journals and
    /// the ITR journal.
    /// </summary>
    public abstract class InvoiceRow : JourLineToAllocBase
    {
        /// <summary>
        /// Whether a tax detail goes on the tax report (tTaxDtl.nReport: 1 yes, as the general
        /// journal writes it).
        /// </summary>
        public enum TaxReport : short
        {
            No = 0,
            Yes = 1
        }

        #region Constructor
        /// <summary>
        /// A protected Constructor
        /// </summary>
        /// <param name="invoiceUtil">invoice utility</param>
        protected InvoiceRow(InvoiceUtil invoiceUtil)
            : base(invoiceUtil.APARJournal)
        {		
            // Every row keeps a reference to its invoice utility; tax revision, the last tax code
            // and project allocation are all read through it.
            m_invoiceUtil = invoiceUtil;
            // The account starts as a fresh, unset account number, so IsValidLine rejects a line
            // with a non-zero amount until an account is chosen.
            m_acctNum = VersionFactoryDomainData.Instance.CreateAccountNum();
            m_lineTaxs = new LineTaxes();
        }
        #endregion
        /// overridden to get Journal Lines collection
        protected override IList LinesCollection
        {
            // Cast to InvoiceModel: this row only works inside an invoice journal, and the cast
            // throws for any other journal type.
            get { return ((InvoiceModel)JournalBelong).JournalLines; }
        }

        /// <summary>
        /// overridden for special handling for Adjustment mode
        /// </summary>
        /// <param name="value">edit or not</param>
        public override bool IsEdited
        {
            get
            {
                return base.IsEdited;
            }
            set
            {
                // The flag on the invoice utility is set to true here but never cleared here, so
                // it stays set for the whole invoice once any row is edited.
                base.IsEdited = value;
                if (value)
                {
                    m_invoiceUtil.IsGridLineEdited = true;
                }
            }
        }

        /// <summary>
        /// public accessor to get associate invoice utility
        /// </summary>
        public InvoiceUtil InvoiceUtility
        {
            get { return m_invoiceUtil; }
        }

        #region public Properties
        /// <summary>
        /// public accessor to get/set account number
        /// <note> setting account number will cause journal change, and line edited</note>
        /// </summary>
        public override IAcctNum AccountNum
        {
            get { return m_acctNum; }
            set
            {
                // The setter compares by value and then stores a clone, so later changes to the
                // caller's object do not change this row.
                if (!m_acctNum.Equals(value))
                {
                    // need tell the Journal, this line has been edited.
                    // the Journal entry line will be rebuild each time,
                    // so need to change the debit credit side according to the current line 
                    // and ledger chosen
                    IsEdited = true;
                    m_acctNum = (IAcctNum)value.Clone();
                }
            }
        }

        /// <summary>
        /// public accessor to get/set description
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set
            {
                // This throws if the field is ever null. Clear and the field initializer keep it
                // as an empty string.
                if (!m_description.Equals(value))
                {
                    IsEdited = true;
                }
                m_description = value;
            }
        }

        /// <summary>
        /// public accessor to set new line amount
        /// </summary>
        public Money LineAmount
        {
            get { return new Money(m_amount, JournalBelong.CurrencyUsed); }
            set
            {
                // The edit flag and the stored value change only when the amount is different.
                // Setting the same amount leaves IsEdited as it is.
                if (!m_amount.Equals(value.Amount))
                {
                    IsEdited = true;
                    m_amount = value.Amount;
                }
            }
        }

        /// <summary>
        /// public accessor to set Real line amount
        /// Note: for sales/PO with inclusive tax, invoice amount and journal amount should be different
        /// </summary>
        public virtual Money RealAmount
        {
            get { return new Money(m_realAmt, JournalBelong.CurrencyUsed); }
            set
            {
                if (!m_realAmt.Equals(value.Amount))
                {
                    IsEdited = true;
                }
                // Unlike LineAmount, the value is stored even when it is unchanged. Only the edit
                // flag depends on the comparison.
                m_realAmt = value.Amount;
            }
        }

        /// <summary>
        /// public accessor to get or set taxcode id
        /// </summary>
        public int TaxCodeID
        {
            get { return m_taxCodeID; }
            set
            {
                if (m_taxCodeID != value)
                {
                    IsEdited = true;
                    m_taxCodeID = value;
                }
            }
        }

        /// <summary>
        /// public accessor to get or set taxrevision
        /// </summary>
        public int TaxRevision
        {
            get
            {
                // A revision of 0 means "not yet set". The first read takes the invoice's current
                // revision and stores it.
                if (m_taxRevision == 0)
                {
                    m_taxRevision = InvoiceUtility.TaxRevision;
                }
                return m_taxRevision;
            }
            set
            {
                if (m_taxRevision != value)
                {
                    IsEdited = true;
                }
                m_taxRevision = value;
            }
        }

        /// <summary>
        /// public accessor to get or set taxcode string
        /// </summary>
        public string TaxCodeString
        {
            get { return m_taxCode; }
            set
            {
                if (m_taxCode != value)
                {
                    IsEdited = true;
                    m_taxCode = value;
                    // Recording the code on the utility makes it the default tax code.
                    // ResetLineTaxes copies that default into rows when the ledger changes.
                    InvoiceUtility.LastTaxCode = value;
                }
            }
        }

        /// <summary>
        /// public accessor to get/set line tax amount
        /// </summary>
        public Money TaxLineAmount
        {
            get { return new Money(m_taxLineAmt, JournalBelong.CurrencyUsed); }
            set
            {
                if (!m_taxLineAmt.Equals(value.Amount))
                {
                    IsEdited = true;
                }
                m_taxLineAmt = value.Amount;
            }
        }

        /// <summary>
        /// public accessor to tax details
        /// </summary>
        public LineTaxes TaxDetails
        {
            get
            {
                // The tax list is created on first use, so callers never get null even if the
                // field was cleared.
                if (m_lineTaxs == null)
                {
                    m_lineTaxs = new LineTaxes();
                }
                return m_lineTaxs;
            }
        }
        #endregion

        #region IJournalToAlloc interface related
        /// <summary>
        /// overridden method to get associate IJournalToAlloc interface object, for process
        /// project allocation
        /// </summary>
        public override IJournalToAlloc JournalToAlloc
        {
            get { return InvoiceUtility; }
        }

        /// <summary>
        /// virtual method to expedite tax amounts into tax info object
        /// </summary>
        /// <param name="amount">tax amount id</param>
        public virtual void SetTaxAmount1(double amount)
        {
            // do nothing for this implementation;
        }

        /// <summary>
        /// virtual method to expedite tax amounts into tax info object
        /// </summary>
        /// <param name="amount">tax amount id</param>
        public virtual void SetTaxAmount2(double amount)
        {
            // do nothing for this implementation;
        }

        /// <summary>
        /// a public method to update tax amount
        /// </summary>
        /// <param name="amount">real amount</param>
        /// <param name="taxAuthId">tax authority ID</param>
        public void UpdateTaxAmount(double amount, int taxAuthId)
        {
            // Does nothing when this line has no tax result for the authority.
            LineTaxCalcResult lineTaxResult = TaxDetails.GetTaxDetailByAuthID(taxAuthId);
            if (lineTaxResult == null)
            {
                return;
            }
            // Update the Tax Amount ID-1
            lineTaxResult.UpdateTaxAmount(TaxCodeID, TaxRevision, amount);
        }

        #endregion

        #region public methods

        /// <summary>
        /// public method to get amount to allocate.
        /// Used when processing the project allocation
        /// </summary>
        /// <param name="amount">amount to be allocated</param>
        /// <param name="acctNum">account number related</param>
        /// <returns>amount to be allocated after adjusted by amount</returns>
        public double GetAmountToAllocate(Money amount, IAcctNum acctNum)
        {
            // The setters flag the line as edited when the account or amount differ. The
            // allocatable amount is read only after both are applied.
            AccountNum = acctNum;
            SetAmount(amount);
            return AmountToAlloc.Amount;
        }

        /// <summary>
        /// clear this row
        /// </summary>
        public virtual void Clear()
        {
            m_acctNum = VersionFactoryDomainData.Instance.CreateAccountNum();
            m_description = "";
            m_amount = 0.0;
            m_realAmt = 0.0;
            // Tax code ID 1 is the default that SetNewTaxCode uses when no tax data is given.
            // CheckAndResetLineTaxes treats IDs of 1 or less as needing a reset.
            m_taxCodeID = 0x1;
            // The revision is set directly here instead of leaving it at 0, so a cleared row takes
            // the invoice's current revision right away.
            m_taxRevision = m_invoiceUtil.TaxRevision;
            m_taxCode = "";
			m_taxLineAmt = 0.0;

            #region Clear-up Sales Tax
            TaxDetails.Clear();
            #endregion
        }

        /// <summary>
        /// public method to reset these amounts for search one invoice.
        /// Called when tax code changed(tax code 1 and not 1)
        /// </summary>
        public virtual void ResetTaxAmount()
        {
            // This goes through the setter, so it marks the row edited when the previous tax
            // amount was not zero.
            TaxLineAmount = new Money(0.0, JournalBelong.CurrencyUsed);
        }

        /// <summary>
        /// public method to intialize an object to a valid object
        /// </summary>
        public void Intialize()
        {
            Clear();
            // Clear goes through fields and mostly bypasses the setters. This resets the flag
            // anyway, so a freshly initialized row does not count as an edit.
            IsEdited = false;
        }

        /// <summary>
        /// return whether this is a blank row.
        /// Called by do line because whenever a line is edited it always ahhs the behavior
        /// that a new line will be added. Thus this blank row need to be taken out of the add row
        /// This method is overridden by blank row.
        /// </summary>
        /// <returns>true</returns>
        public virtual bool IsBlankRow()
        {
            return false;
        }

        /// <summary>
        /// implement to add journal line at specified position
        /// </summary>
        /// <param name="position">position, which should between 0 and line numer</param>
        /// <returns>added line</returns>
        public override DataGridLine AddDataGridLineAtPosition(int position)
        {
            return m_invoiceUtil.AddInvoiceRowAtPostion(position);
        }

        /// <summary>
        /// public method to set a new taxcode.
        /// </summary>
        /// <param name="taxData">tax data contains new taxCode</param>
        public bool SetNewTaxCode(IListItem taxData)
        {
            // A null selection means tax code 1 with an empty display string.
            int taxCodeId = (taxData == null) ? 1 : taxData.ID;
            string taxCode = (taxData == null) ? "" : taxData.DisplayString;

            // If the tax code haven't changed do nothing.
            if (TaxCodeID == taxCodeId)
            {
                // When the code is unchanged, nothing is recalculated and true is returned.
                return true;
            }
            // Check if it is valid or not
            if (InvoiceUtility.IsAdjustMode &&
                !ValidTaxLinkedAccts(taxCodeId, InvoiceUtility.TaxRevision))
            {
                // In adjust mode, a tax code whose linked tax accounts no longer exist is refused.
                // ValidTaxLinkedAccts has already shown the alert.
                return false;
            }
            //Update all the values.
            TaxRevision = InvoiceUtility.TaxRevision;
            // Order matters: the revision and code must be set before CalculateLineTax reads them.
            // RealAmount is reset to the gross LineAmount before tax is taken out of it again.
            TaxCodeID = taxCodeId;
            //CombinedString
            TaxCodeString = ListItemCollectionBase.CodeBeforeCombineString(taxCode, SimplyFormat.GetDashString());
            //Update all the values.
            RealAmount = LineAmount;
            //Calculate tax code
            CalculateLineTax();
            //Rebuild journal entries
            InvoiceUtility.RecalculateTaxAndRebuildJourEnt(this);
            return true;
        }

        /// <summary>
        /// public method to set a new accountNum
        /// </summary>
        /// <param name="acctNum">incoming account number</param>
        public bool SetNewAccountNum(IAcctNum acctNum)
        {
            // if it is shutting down from other ledgers, then no edit has
            // occured, so quit early;
            if (acctNum.Equals(AccountNum))
            {
                // An equal account is not an edit, so allocation, tax and journal entries are left
                // alone.
                return true;
            }

            AccountNum = acctNum;
            // Project allocation is updated before the journal entries are rebuilt, so the rebuilt
            // entries use the allocation for the new account.
            InvoiceUtility.AllocModel.SetProjectAllocForLineChange(this);
            // This is really necessary for APAR because account may be changed when AP/AR change
            CheckAndResetLineTaxes();
            // Account changed, rebuild journal entry lines
            JournalBelong.RebuildJournalEntry();
            return true;
        }

        /// <summary>
        /// public method to set realAmount based on tax code calculation
        /// </summary>
        /// <returns>part of tax amount calculated</returns>
        public Money SetRealAmount()
        {
            // invoice real amount will be lineAmount or LineAmount - taxAmount.
            double realAmt, parTaxAmt;
            // Both totals start from the tax-inclusive line amount. For example, with line 113,
            // inclusive refundable tax 13 and no other tax, realAmt is 100 and parTaxAmt is 100.
            realAmt = parTaxAmt = LineAmount.Amount;

            // Note: The following calculation should be under the assumption that 
            // TaxAmount and TaxExcAmount are all non-zero
            foreach (LineTaxCalcResult taxResult in TaxDetails.LineTaxCalcResult)
            {
                if (!taxResult.IsExempt)
                {
                    // Exempt results are skipped. Refundable and non-refundable inclusive tax are
                    // both taken out of the real amount.
                    realAmt -= taxResult.TaxAmtIncRef + taxResult.TaxAmtIncNonRef;
                    parTaxAmt -= taxResult.TaxAmtIncRef;
                    // Non-refundable exclusive tax is added to the returned amount but not to the
                    // real amount.
                    parTaxAmt += taxResult.TaxAmtExcNonRef;
                }
            }

            //Update Real Amount
            RealAmount = new Money(realAmt, JournalBelong.CurrencyUsed);
            //Return part of tax amount
            return new Money(parTaxAmt, JournalBelong.CurrencyUsed);
        }

        /// <summary>
        /// An empty or zero-amount line is left alone. Only a line with an amount and a code ID of
        /// 1 or less gets the default tax code.
        /// </summary>
        public void CheckAndResetLineTaxes()
        {
            if (LineAmount.NotZero() && TaxCodeID <= 1)
            {
                ResetLineTaxes();
            }
        }

        /// <summary>
        /// called from invoiceUtility to reset first line for APAR ledger changed
        /// </summary>
        /// <returns>true: row has been reset, we need to reorder journal lines</returns>
        public virtual bool ResetFirstLineForAPARChange()
        {
            // The subclass decides whether this row follows the ledger change. When it does, the
            // account reset is a further, separate check.
            if (ShouldResetLineTaxToDefault())
            {
                ResetLineTaxes();
                if (ShouldResetAccountToDefault())
                {
                    AccountNum = InvoiceUtility.APARJournal.CurrentAPARLedger.DefaultAccount;
                }

                // The new ledger default is recorded for every reset. The next ledger change
                // compares against it in ShouldResetAccountToDefault.
                InvoiceUtility.PrevDefaultAccount = InvoiceUtility.APARJournal.CurrentAPARLedger.DefaultAccount;

                // A row reset only to follow the ledger is not a user edit, so the flag is
                // cleared.
                IsEdited = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// public method to copy values from a journal line to ITRLine, mainly used by
        /// Do line.
        /// </summary>
        /// <param name="recLine">ITRLine to be copied to</param>
        /// <param name="lookupLine">ITRULi to be copied to</param>
        public virtual void CopyDataToITLines(ITRLine recLine, InvoiceLookupLine lookupLine)
        {
            // Real Amount, which is amount not including tax;
            recLine.Rev = RealAmount.Amount;
            recLine.TsfIn = false;
            recLine.VarLine = false;
            lookupLine.Desc = Description;
            recLine.AccountNum = AccountNum;
            lookupLine.TaxCode = TaxCodeID;
            lookupLine.TaxRev = TaxRevision;
            recLine.Amt = LineAmount.Amount;
            lookupLine.AmtInclTx = LineAmount.Amount;
            lookupLine.TaxAmt = TaxLineAmount.Amount;

            // Build proj allocation info
            lookupLine.InvoiceLineProjects.Clear();
            foreach (ProjectAllocLine line in ProjAllocLines)
            {
                ITLULiP linProj = new ITLULiP();
                linProj.ProjId = line.ProjectID;
                // What is stored depends on the allocation method: the amount for amount-based
                // allocation, otherwise the percentage.
                linProj.Amount = InvoiceUtility.AllocationMethod == ProjAllocMethod.Amount ? line.Amount.Amount : line.Percent;
                lookupLine.InvoiceLineProjects.Add(linProj);
            }

            lookupLine.InvoiceLineTaxes.Clear();
            foreach (LineTaxCalcResult taxCalcResult in TaxDetails.LineTaxCalcResult)
            {   
                ITLULiT liTax = new ITLULiT();
                liTax.DeptId = 0;
                liTax.Exempt = taxCalcResult.IsExempt;
                // Tax is rounded to the decimal places of the journal's currency.
                liTax.TaxAmt = taxCalcResult.AllTaxAmount(InvoiceUtility.APARJournal.CurrencyUsed.DecPlace);
                liTax.TaxAuth = taxCalcResult.TaxAuthId;
                lookupLine.InvoiceLineTaxes.Add(liTax);
            }
        }

        /// <summary>
        /// check if is valid line
        /// </summary>
        /// <param name="e">grid valid event</param>
        /// <returns>bool</returns>
        public virtual bool IsValidLine(GridValidEventArgs e)
        {
            // A zero-amount line may have no account. Any non-zero line must have a valid one.
            if (LineAmount.NotZero() && !AccountNum.IsValid())
            {
                DisplayNoAcctMsg();
                return false;
            }
            if (!ProjectAllocationAmountOK())
            {
                // Moves the grid focus to this subclass's amount column so the allocation mismatch
                // can be corrected.
                e.CurrentItem = GetAmountGridColumnID();
                return false;
            }
            return true;
        }

        /// <summary>
        /// check if the line needs validation; lines are not validated in lookup mode
        /// </summary>
        /// <returns>true: line needs validation</returns>
        public bool NeedValidation()
        {
            // Cast to APARJournalModel: this throws for any other journal type.
            if (((APARJournalModel)JournalBelong).IsLookupMode)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// check if is valid line
        /// </summary>
        /// <param name="e">grid valid event</param>
        /// <returns>bool</returns>
        public virtual bool IsValidLineForPost(GridValidEventArgs e)
        {
            return IsValidLine(e);
        }

        /// <summary>
        /// overridden method to remove journal line at specified position
        /// </summary>
        /// <param name="position">position to be removed</param>
        /// <returns>bool</returns>
        public override bool RemoveDataGridLineAtPosition(int position)
        {
            // The adjust-mode confirmation comes first, so a cancel leaves the base lines and the
            // invoice lines unchanged.
            if (!OkayToDeleteItemy(position))
            {
                return false;
            }
            // First call parent to rebuild journal entries
            if (!base.RemoveDataGridLineAtPosition(position))
            {
                return false;
            }
            // We may need to call the invoice model to do specified operation
            // means remove the invoice line itself.
            ((InvoiceModel)JournalBelong).JournalLines.RemoveAt(position);
            // Calculate total tax amount
            ((InvoiceModel)JournalBelong).InvoiceUtility.CalculateTaxTotal();
            // Rebuild journal entries
            ((InvoiceModel)JournalBelong).RebuildJournalEntry();
            return true;
        }
        /// <summary>
        /// set Tax amount, called when is search one invoice, tax code changed, and Do Line translation
        /// </summary>
        /// <param name="amt1">amount of tax1</param>
        /// <param name="amt2">amount of tax 2</param>
        public virtual void SetSingleTaxAmount(double amt1, double amt2)
        {
        }

        #endregion

        #region protected methods

        /// <summary>
        /// protected method to display no valid account number message
        /// </summary>
        protected virtual void DisplayNoAcctMsg()
        {
            string message = SimplyLanguage.Instance.GetString("Journal",
                ((APARJournalModel)JournalBelong).APARJourVersionDiff.JournalLineNoAcctMsgID);
            SimplySystem.Instance.AlertInstance.StopAlert(
                new SimplyMessage(SimplyMessageId.RowNoAcctInvalid, message,
                new SimplyTitleString("TITLE_INVALIDENTRY").GetString(), 8821));
        }

        /// <summary>
        /// protected method called by reset first line when AP/AR changed.
        /// </summary>
        protected void ResetLineTaxes()
        {
            // Reset to default tax code 
            TaxCodeString = InvoiceUtility.LastTaxCode;
            // The code ID is looked up from the string at this row's revision. TaxDetails is then
            // emptied, so the old results are not applied to the new code.
            TaxCodeID = TaxInfoCache.Instance.GetTaxCodeId(TaxCodeString, TaxRevision);
            TaxDetails.Clear();
        }

        /// <summary>
        /// protected method to calculate line tax
        /// </summary>
        /// <param name="inventID"></param>
        protected void CalculateLineTax(int inventID)
        {
            TaxCalculator taxCalculator = CreateTaxCalculator();
            // Calculate the tax
            double amount = RealAmount.Amount;
            double parTaxAmt = 0.0;
            double taxAmount1 = 0.0;
            double taxAmount2 = 0.0;

            // The calculator returns the net amount in amount and the tax total in parTaxAmt. Up
            // to two separate tax amounts are also filled in.
            Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList lineTax = taxCalculator.CalculateTaxes(ref amount, TaxCodeID,
                inventID, TaxRevision, JournalBelong.CurrencyUsed.DecPlace,
                ref taxAmount1, ref taxAmount2, ref parTaxAmt);

            TaxDetails.LineTaxCalcResult = lineTax;

            // Update with new fields.
            RealAmount = new Money(amount, JournalBelong.CurrencyUsed);
            TaxLineAmount = new Money(parTaxAmt, JournalBelong.CurrencyUsed);
            // This does nothing in this class. Subclasses that track two tax amounts override it.
            SetSingleTaxAmount(taxAmount1, taxAmount2);
        }

        /// <summary>
        /// protected method to check if all tax linked accounts defined in tax authorities
        /// are still valid.
        /// </summary>
        /// <param name="lTaxCode"></param>
        /// <param name="lRevision"></param>
        /// <returns></returns>
        protected bool ValidTaxLinkedAccts(int lTaxCode, int lRevision)
        {
            //1. No need to check if is not regular tax code
            if (lTaxCode < 11)
            {
                // Tax code IDs below 11 are accepted without checking linked accounts.
                return true;
            }
            //2. Check each tax detail in tax code
            bool isAllValid = true;
            Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList taxDetailColl =
                TaxInfoCache.Instance.GetTaxCodeDetailColl(lTaxCode, lRevision);
            foreach (TaxCodeDetail taxCodeDetail in taxDetailColl)
            {
                // The detail collection may hold rows for other codes, so only rows for this code
                // are checked.
                if (taxCodeDetail.TaxCodeId != lTaxCode)
                {
                    continue;
                }
                // Check if linked account is valid or not
                TaxAuth taxAuthRec = TaxInfoCache.Instance.GetTaxAuth(taxCodeDetail.TaxAuthID, lRevision);
                if (taxAuthRec == null)
                {
                    continue;
                }
                // Only a valid linked account is checked. An unset linked account does not make
                // the code invalid.
                IAcctNum taxAccountNum = InvoiceUtility.GetLinkedAcctOfTaxAuth(taxAuthRec);
                // If the tax account is valid, check the account in the table
                if (taxAccountNum.IsValid())
                {
                    if (AccountListRecMgr.Instance.FindListRecByAcctNum(taxAccountNum) == null)
                    {
                        isAllValid = false;
                        // The first linked account missing from the account list is enough; one
                        // alert follows.
                        break;
                    }
                }
            }

            //If invalid, alert user
            if (!isAllValid)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.TaxCodeInvalid, "Alert",
                    "ALRT_TAXDELLINKEDACCT"));
            }

            return isAllValid;
        }

        #endregion

        #region protected abstract methods

        /// <summary>
        /// protected abstract method to retrieve column ID for amount in grid
        /// </summary>
        /// <returns>grid column ID for amount</returns>
        protected abstract int GetAmountGridColumnID();

        /// <summary>
        /// protected abstract method to set amount
        /// </summary>
        /// <param name="amount">amount to be set</param>
        protected abstract void SetAmount(Money amount);

        /// <summary>
        /// protected abstract method to check if the row should be reset to default tax code
        /// </summary>
        /// <returns>true: should be reset</returns>
        protected abstract bool ShouldResetLineTaxToDefault();

        /// <summary>
        /// protected abstract method to create the tax calculator used for this row
        /// </summary>
        /// <returns>tax calculator</returns>
        protected abstract TaxCalculator CreateTaxCalculator();

        /// <summary>
        /// abstract method to calculate line tax
        /// </summary>
        internal abstract void CalculateLineTax();

        #endregion

        #region private method
        /// <summary>
        /// private method to check if the row's account number should be reset to default account
        /// </summary>
        /// <returns>true: account should be reset</returns>
        private bool ShouldResetAccountToDefault()
        {
            // if it is not a valid account, or it is the same as last default account number, and,
            // either it is not a department, or it is in the same department as the pre-selected,
            // and it is not the current default account.
            // note! we use object compare here as intended for faster implementation - Same Object.
            if ((!AccountNum.IsValid() || AccountNum.AcctNumAsID == InvoiceUtility.PrevDefaultAccount.AcctNumAsID) &&
                (AcctNum.GetDepartmentID(AccountNum) == 0 ||
                AcctNum.GetDepartmentID(AccountNum) == AcctNum.GetDepartmentID(InvoiceUtility.PrevDefaultAccount)) &&
                ((AccountNum != InvoiceUtility.APARJournal.CurrentAPARLedger.DefaultAccount)))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// private method to remove item at position
        /// </summary>
        /// <returns>bool</returns>
        private bool OkayToDeleteItemy(int position)
        {
            InvoiceModel invoiceModel = (InvoiceModel)JournalBelong;
            // Outside adjust mode, deleting never asks for confirmation.
            if (!invoiceModel.IsAdjustMode)
            {
                return true;
            }
            // In adjust mode, the invoice's lines must all be APARInvoiceRow, or this cast throws.
            APARInvoiceRow invoiceRow = (APARInvoiceRow)invoiceModel.JournalLines[position];
            // if it has inventid, then it can have associated orig qty and orig cost values!
            if (invoiceRow.InventID > 0)
            {   // we must have an item's record available to have an associated orig qty, orig cost!
                // The confirmation is asked only for inventory lines that carry an original
                // quantity or cost.
                if (invoiceRow.OriginalQty != 0.0 || invoiceRow.OriginalCost != 0.0)
                {
                    // okay or okay and return to stock, either way it is okay to delete the item.
                    // must get the string back too!
                    string message = SimplyLanguage.Instance.GetString("Adjust", "ADJ_DELITEMCEN");
                    bool messageResult = SimplySystem.Instance.AlertInstance.AskAlert(
                        new SimplyMessage(SimplyMessageId.Ok, message,
                        8960))
                        == AlertResult.Yes;

                    // Any answer other than Yes cancels the delete.
                    return messageResult;
                }
            }

            return true;
        }
        #endregion

        #region private fields
        //private data members
        private string m_description = "";		//description for this account
        private IAcctNum m_acctNum;				//account number for this journal line
        private double m_amount;				//total invoice line amount.
        private double m_realAmt;				//real amount (total amount excluding tax)
        private int m_taxCodeID;				//tax code RecordID
        private int m_taxRevision;				//tax revision for the tax code
        private string m_taxCode = "";			//tax code in string format
        private double m_taxLineAmt;			//tax amount - summation of all taxes
        private LineTaxes m_lineTaxs;			//all taxs summarized in a List
        private InvoiceUtil m_invoiceUtil;		//associated invoice util object
		#endregion
    }
}
