/*
 * Supplies the customer side of the receivable/payable ledger model. The nested CustomerLedRec, a
 * Customer carrying user-defined fields, shipping addresses, tax details and a delete-info flag,
 * is the record type behind CurrentLedgerRec and OriginalLedgerRec. ReadLedgerRec loads a record
 * with its shipping list and user fields. New records get company defaults and one default
 * shipping address. A removal runs CanRemoveCurrentLed, then ConfirmDeleteOK, which sets
 * DeleteInfo from the user's answer, then DoOtherRecordRelatedRemove, which reads DeleteInfo to
 * decide whether invoice lookup data is cleared.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.LedgersUtil;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Utility;
using Simply.Domain.MiscFeatures;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.Ledgers.CustomerLedger
{
    public class CustomerLedgerModel : APARLedgerModel
    {
        /// <summary>
        /// Starts true; while true, InitializeMembersOfNewLedger also fills the statement flag and
        /// the discount and net-day terms from company defaults.
        /// </summary>
        private bool m_fullAdd = true;
        /// <summary>
        /// Read once per process because the fields are static readonly; both names go onto the
        /// default shipping address of each new customer.
        /// </summary>
        private static readonly string DEFADDRNAME_EN = SimplyLanguage.Instance.GetString("Ledger", "SHIPTOADDR_ENG");
        private static readonly string DEFADDRNAME_FR = SimplyLanguage.Instance.GetString("Ledger", "SHIPTOADD_FR");

        public CustomerLedgerModel()
        {
        }

        #region Customer Specific Members
        public override AdditionalInfoTitle UserDefinedFieldsTitle
        {
            get { return CompNames.Instance.GetByLanguage(Domain.Utility.SimplyLanguage.Instance).CustomerTitles; }
        }

        public override short CompanyNamesFocus
        {
            get
            {
                throw new Exception("Code not moved from Backup yet");
            }
        }

        public override string LedgerWindowTitle
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Indicates whether the user is in full add mode or not..
        /// </summary>
        public bool FullAdd
        {
            get { return m_fullAdd; }
            set { m_fullAdd = value; }
        }
        #endregion

        #region Customer Specific Constants
        /// <summary>
        /// Tab indexes for the customer ledger window; SecSetupCustomerModel reports CL_HIST_TAB as
        /// its historical tab while the customer module is not ready.
        /// </summary>
        public const int CL_ADDR_TAB = 0;
        public const int CL_SHIPADDR_TAB = 1;
        public const int CL_OPTN_TAB = 2;
        public const int CL_TAX_TAB = 3;
        public const int CL_ATVY_TAB = 4;
        public const int CL_MEMO_TAB = 5;
        public const int CL_IMEX_TAB = 6;
        public const int CL_INFO_TAB = 7;
        public const int CL_HIST_TAB = 8;
        #endregion

        #region User Defined Action Handlers

        /// <summary>
        /// The new detail starts as not exempt. The cast relies on CustomerLedRec exposing a
        /// CustTaxDetailList as its TaxDetailList.
        /// </summary>
        protected override void CreateAndAddNewTaxDetail(IAPARLedgerRec rec, TaxAuth taxAuth)
        {
            CustTaxDetail taxDetail = new CustTaxDetail(rec.ID, taxAuth.Id);
            taxDetail.Exempt = false;
            (rec.TaxDetailList as CustTaxDetailList).Add(taxDetail);
        }
        
        /// <summary>
        /// Builds the tax exemption filter keyed on the given customer id.
        /// </summary>
        protected override SimplyEntityFilter CreateLedgerIdFilter(int id)
        {
            return new CustTaxExemptionFilter(id);
        }
        /// <summary>
        /// Reads the supplied CustomerLedRec.
        /// </summary>
        /// <param name="ledRec">A CustomerLedRec with the 
        /// record id to be read.</param>
        /// <returns>True if the record was read 
        /// successfully false otherwise.</returns>
        protected override bool ReadLedgerRec(ILedgerRec ledRec)
        {
            // Throws InvalidCastException if the record is not a CustomerLedRec; CreateLedgerRec
            // always supplies one.
            CustomerLedRec custLedRec = (CustomerLedRec)ledRec;

            int i = default(int); //Not needed, just need record id is not negative.
            // The lookup only tests that the id exists in the customer list manager; the found
            // index is discarded. An unknown id returns false before anything is loaded.
            if (!CustomerListRecMgr.Instance.FindNdxById(ledRec.ID, ref i))
                return false;
            custLedRec.Load();
            // A one-element id list restricts the shipping address load to this customer's rows.
            List<int> ids = new List<int>(1);
            ids.Add(custLedRec.ID);
            CustShipToFilter filter = new CustShipToFilter(ids);
            custLedRec.CustShipList.Load(filter);
            // The returned result is that of the user field load only; the record and shipping
            // list loads are not checked.
            bool returnValue = LoadUserDefinedFlds(ledRec);
            return returnValue;
        }

        /// <summary>
        /// Determines whether the current customer
        /// can be removed from the database or not.
        /// </summary>
        /// <param name="delLed">Company ledger record
        /// of the customer to have its removability
        /// determined.</param>
        /// <returns>True if the customer can be
        /// removed, false otherwise.</returns>
        protected override bool CanRemoveCurrentLed(Ledger delLed)
        {
            // Checks run in this order: transactions, sales orders, sales quotes, time slip lines.
            // The first one that finds a dependency shows a stop alert and returns false.
            Customer customer = (Customer)delLed;
            int c1Err = 0;
            c1Err = (LedgerDataService as VCDataService).NumTransForOne(customer.ID);
            if (CompOther.Instance.IsCashAccounting && c1Err > 0)
            {
                string temp = SimplyLanguage.Instance.GetString("Alert", "ALRTHASTRANS");
                temp = String.Format(temp, SimplyLanguage.Instance.GetString("Misc", "MISCCUST"));
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CannotDelete, temp));
                return false;
            }
            // Any transaction count above zero stops the delete with the same alert whatever the
            // accounting method, e.g. a count of 1 returns false.
            if (c1Err > 0)
            {
                string temp = SimplyLanguage.Instance.GetString("Alert", "ALRTHASTRANS");
                temp = String.Format(temp, SimplyLanguage.Instance.GetString("Misc", "MISCCUST"));
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CannotDelete, temp));
                return false;
            }

            // The call with false is paired with the sales order alert and the call with true with
            // the sales quote alert; any nonzero count blocks the delete.
            if ((LedgerDataService as VCDataService).NumOrderQuoteForOne(customer.ID, false) != 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.CannotDelete,
                        "Salorder",
                        "OEWTHSALORDER"));
                return false;
            }
            if ((LedgerDataService as VCDataService).NumOrderQuoteForOne(customer.ID, true) != 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.CannotDelete,
                        "Salorder",
                        "OEWTHSALQUOTE"));
                return false;
            }

            // Counts time slip lines for this customer in the customer module; any nonzero result
            // blocks removal.
            if ((LedgerDataService as VCDataService).SelectTSRecLineByCust(MODULES.CEN, customer.ID,
                true,true,true) != 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.CannotDelete,
                        "Alert",
                        "ALRTCUSTINTIMESLIP"));
                return false;
            }
            return true;
        }

        protected override bool CanUpdateCurrentLed()
        {
            // Customer updates need no extra permission check here.
            return true;
        }

        protected override bool CanInsertCurrentLed()
        {
            return true;
        }

        protected override bool DoOtherRecordRelatedRemove()
        {
            bool success = true;
            // Tax details are cleared first. A failure here skips the record removal and the
            // invoice-lookup clearing but not the memo or shipping deletes, and false is
            // returned.
            if (success)
                success = (LedgerDataService as VCDataService).TaxClearCustVenTaxDtl(CurrentCustomerLedRec.ID);

            // The memo is deleted whenever one loads, even after a failed tax clear.
            CusMemo memo = new CusMemo();
            if (memo.Load(CurrentCustomerLedRec.ID))
                memo.Delete();

            // The main record removal runs only if the tax details were cleared.
            if (success)
                success = (LedgerDataService as VCDataService).RemoveRecsById(CurrentCustomerLedRec.ID);

            // Lookup data is cleared only when removal succeeded, the user agreed in
            // ConfirmDeleteOK, and invoice lookup is on. The range runs from the company's last
            // lookup clear date to the end date.
            if (success && CurrentCustomerLedRec.DeleteInfo && CompOther.Instance.EnableInvoiceLookup) //Only if DeleteInvoice info is true.
            {
                bool retval = (LedgerDataService as VCDataService).ClearMarkITByDates(CurrentCustomerLedRec.ID, MODULES.CEN,
                    Company.Instance.ITLstClr, Sage.Simply.Domain.Entities.Support.SimplyBaseDate.EDATE, 8);
                // A failed lookup clear only shows an alert; the returned success is not changed.
                if (retval == false)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.DataNotChanged,
                        "Invtrack", "ITNOLOOKUPDATACLEARED"));
                }
            }
            // Delete the customer's shipping addresses.
            foreach (CustShp shipAddr in CurrentCustomerLedRec.CustShipList)
            {
                CustShp.Delete(shipAddr.Id);
            }

            // Reflects only the tax clear and the record removal, not the memo, lookup or shipping
            // steps.
            return success;
        }

        protected override bool ConfirmDeleteOK()
        {
            // The base confirmation comes first; declining it cancels the delete before the lookup
            // question is asked.
            bool firstTimeConfirm = base.ConfirmDeleteOK();
            if (!firstTimeConfirm)
                return false;
            string temp = SimplyLanguage.Instance.GetString("Invtrack", "ITCENCLRLOOKTOO");
            temp += SimplyLanguage.Instance.GetString("Invtrack", "ITCLRLOOKNOTAFFECTED");
            // UserChoice2 keeps the invoice lookup data by setting DeleteInfo false; any other
            // answer sets it true and lets DoOtherRecordRelatedRemove clear it.
            if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(default(SimplyMessageId),
                temp)) == AlertResult.UserChoice2)
                CurrentCustomerLedRec.DeleteInfo = false;
            else
                CurrentCustomerLedRec.DeleteInfo = true;
            return true;
        }

        protected override bool DoOtherRecordRelatedUpdate()
        {
            // The base result is ignored, so this always reports success.
            base.DoOtherRecordRelatedUpdate();
            // Saves the shipping address list along with the updated customer.
            CurrentCustomerLedRec.CustShipList.Save();
            return true;
        }

        protected override bool DoOtherRecordRelatedInsert()
        {
            base.DoOtherRecordRelatedInsert();
            // Each address gets the record's ID as it stands after the base insert step. This
            // replaces the value copied when the default address was built in
            // InitializeMembersOfNewLedger.
            foreach (CustShp custShp in CurrentCustomerLedRec.CustShipList)
            {
                custShp.CustId = CurrentCustomerLedRec.ID;                
            }
            CurrentCustomerLedRec.CustShipList.Save();
            return true;
        }
        #endregion

        #region UserSpecific LedModelTemplate
        /// <summary>
        /// Adds the child collections and the delete flag to Customer, so one object carries
        /// everything read, compared, cloned and saved for a customer.
        /// </summary>
        protected class CustomerLedRec : Customer, IAPARLedgerRec, ILedgerRec, ILedgerSync
        {
            #region Class construction
            public CustomerLedRec()
            {
            }
            public CustomerLedRec(int id) : base(id)
            {
            }
            #endregion

            #region ILedgerRec Members
            private bool m_deleteInfo;
            /// <summary>
            /// Each instance owns its own user field, shipping and tax collections, created at
            /// construction.
            /// </summary>
            private CustomerUDF m_userDefinedFlds = new CustomerUDF();
            public LedgerUDF UserDefinedFlds
            {
                get
                {
                    return m_userDefinedFlds;
                }
            }

            private CustShpList m_custShpList = new CustShpList();
            private CustTaxDetailList m_custTaxDetailList = new CustTaxDetailList();

            public SimplyEntityList TaxDetailList
            {
                get { return m_custTaxDetailList; }
            }

            public CustShpList CustShipList
            {
                get { return m_custShpList; }
            }

            public bool DeleteInfo
            {
                get { return m_deleteInfo; }
                set { m_deleteInfo = value; }
            }

            /// <summary>
            /// Lets base cloning and instance creation produce a CustomerLedRec rather than a plain
            /// Customer.
            /// </summary>
            public override SimplyEntity CreateInstance()
            {
                return new CustomerLedRec();
            }
            /// <summary>
            /// Each collection is replaced by its own Clone result, so the copy does not share list
            /// references with the source.
            /// </summary>
            public override object Clone()
            {
                CustomerLedRec copy = base.Clone() as CustomerLedRec;
                copy.m_userDefinedFlds = (CustomerUDF)(m_userDefinedFlds).Clone();
                copy.m_custShpList = (CustShpList)m_custShpList.Clone();
                copy.m_custTaxDetailList = (CustTaxDetailList)m_custTaxDetailList.Clone();
                return copy;
            }
            /// <summary>
            /// Equality needs the same runtime type, base equality and equal user fields, shipping
            /// list and tax detail list.
            /// </summary>
            public override bool Equals(object o)
            {
                if (o == null) return false;
                if (GetType() != o.GetType()) return false;
                if (!base.Equals(o)) return false;
                CustomerLedRec other = (CustomerLedRec) o;
                if (!m_userDefinedFlds.Equals(other.m_userDefinedFlds))  return false;
                if (!m_custShpList.Equals(other.m_custShpList))  return false;
                if (!m_custTaxDetailList.Equals(other.m_custTaxDetailList))  return false;
                
                return true;
            }
            public override int GetHashCode()
            {
                // Uses only the base hash; records that differ only in their lists share a hash,
                // and Equals still tells them apart.
                return base.GetHashCode();
            }

            /// <summary>
            /// An empty or all-blank name raises a TextRequired stop alert and returns false. With
            /// checkForDups set, a case-insensitive match on an existing customer name raises a
            /// TextMustBeUnique error and returns false.
            /// </summary>
            public bool CheckName(bool checkForDups)
            {
                string temp, tempType, tempLangStr;

                string errorTitle = SimplyLanguage.Instance.GetString("WinTitle", "TITLE_REQENTRY");

                if (Name.Length <= 0 || MiscDll.IsStringAllBlanks(Name))
                {
                    temp = SimplyLanguage.Instance.GetString("Alert", "ALRTNOENTER");
                    tempType = SimplyLanguage.Instance.GetString("Alert", "ALRTEMP");
                    tempLangStr = SimplyLanguage.Instance.GetString("Alert", "ALRTNAME");

                    temp = String.Format(temp, tempType, tempLangStr);
                    SimplySystem.Instance.AlertInstance.StopAlert(
                        new SimplyMessage(SimplyMessageId.TextRequired, temp, errorTitle, 0));
                    return false;
                }
                int ndx = 0;
                if (checkForDups == true &&
                    new CustomerDataService().FindNameNoCase(Name, true, ref ndx))
                {
                    LedgerErrorMessage(SimplyMessageId.TextMustBeUnique, 

                        SimplyLanguage.Instance.GetString("Alert", "ALRTUSEDID"), 
                        SimplyLanguage.Instance.GetString("Alert", "ALRTEMP"), 
                        SimplyLanguage.Instance.GetString("Alert", "ALRTNAME"), 
                        "TITLE_SAMEENTRY");
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Increments PDAModVer once if any listed field differs from the original, e.g. a
            /// changed phone number and city together still add only 1. Fields not listed never
            /// bump it.
            /// </summary>
            public void UpdateLedgerSync(ILedgerRec OrigLedgerRec)
            {
                CustomerLedgerModel.CustomerLedRec origCustLedRec = OrigLedgerRec as CustomerLedgerModel.CustomerLedRec;
                // The original is reached through an as-cast, so the argument is expected to be a
                // CustomerLedRec.
                if (!origCustLedRec.Name.Equals(Name)
				    || origCustLedRec.Inactive != Inactive
				    || !origCustLedRec.Contact.Equals(Contact)
				    || !origCustLedRec.Street1.Equals(Street1)
				    || !origCustLedRec.Street2.Equals(Street2)
				    || !origCustLedRec.City.Equals(City)
				    || !origCustLedRec.ProvState.Equals(ProvState)
				    || !origCustLedRec.Country.Equals(Country)
				    || !origCustLedRec.PostalZip.Equals(PostalZip)
				    || !origCustLedRec.Phone1.Equals(Phone1)
				    || !origCustLedRec.Phone2.Equals(Phone2)
				    || !origCustLedRec.Fax.Equals(Fax)
				    || !origCustLedRec.Email.Equals(Email)
				    || !origCustLedRec.WebSite.Equals(WebSite)
                    || origCustLedRec.CurrencyID != CurrencyID
                    || origCustLedRec.TaxCodeID != TaxCodeID
                    || origCustLedRec.PriceListId != PriceListId)
                    ++PDAModVer;
            }

            #endregion
        }
        #endregion
        #region LedgerModelTemplate Abstract Members Overrides
        protected CustomerLedRec CurrentCustomerLedRec
        {
            // Casts the base's current record; valid because CreateLedgerRec only makes
            // CustomerLedRec instances.
            get { return (CustomerLedRec)CurrentLedgerRec; }
        }

        protected CustomerLedRec OriginalCustomerLedRec
        {
            get { return (CustomerLedRec)OriginalLedgerRec; }
        }

        protected override int GetModule
        {
            get { return 2; }
        }

        protected override LedgerDataService LedgerDataService
        {
            // Each access builds a new data service, so CanRemoveCurrentLed's several calls each
            // use a separate instance.
            get { return new CustomerDataService(); }
        }

        protected override ListRecMgr ListRecMgr
        {
            get { return CustomerListRecMgr.Instance; }
        }

        protected override LedgerObserver LedgerObserver
        {
            get { return CustomerLedgerObserver.Instance; }
        }
      
        protected override ILedgerRec CreateLedgerRec()
        {
            return new CustomerLedRec();
        }

        protected override Ledger CreateLedger()
        {
            return new Customer();
        }

        protected override LedgerListModel CreateLedgerListModel()
        {
            // The list model is built with true as its only argument.
            return new CustomerListModel(true);
        }

        protected override bool ValidRecordToSave()
        {
            return true;
        }

        /// <summary>
        /// The defaults go onto the original record, not the current one.
        /// </summary>
        protected override void InitializeMembersOfNewLedger()
        {
            base.InitializeMembersOfNewLedger();
            CustomerLedRec custLedRec = OriginalCustomerLedRec;

		    // defaults the CrLimit fields to -1
            custLedRec.CrLimit = -1;
            custLedRec.CrLimitHm = -1;

            // With FullAdd false, the statement flag and payment terms keep whatever the base
            // initialization left.
            if (FullAdd)
            {
                custLedRec.Statement = true;
                custLedRec.DiscPercent = CompVC.Instance.CusDscPer;
                custLedRec.DiscountDay = CompVC.Instance.CusDscDay;
                custLedRec.NetDay = CompVC.Instance.CusNetDay;
            }
            // A company default tax code of zero or below falls back to 1, e.g. 0 gives 1 while 3
            // stays 3.
            if (CompVC.Instance.DefTaxCode <= 0)
                custLedRec.TaxCodeID = 1;
            else
                custLedRec.TaxCodeID = CompVC.Instance.DefTaxCode;
            custLedRec.City = CompVC.Instance.DfCenCity;
            custLedRec.ProvState = CompVC.Instance.DfCenProv;
            custLedRec.Country = CompVC.Instance.DfCenCoun;
            // New customers start on the regular price list.
            custLedRec.PriceListId = PriceLists.GetRegularPriceListId();

            // One default shipping address is added, named in both languages and copying the
            // record's default city, province or state, and country.
            CustShp customerShipAddr = new CustShp();
            customerShipAddr.CustId = custLedRec.ID;
            customerShipAddr.AddrName = DEFADDRNAME_EN;
            customerShipAddr.AddrNameF = DEFADDRNAME_FR;
            customerShipAddr.City = custLedRec.City;
            customerShipAddr.ProvState = custLedRec.ProvState;
            customerShipAddr.Country = custLedRec.Country;
            custLedRec.CustShipList.Add(customerShipAddr);
            // Marks the new customer as using its mailing address.
            custLedRec.UseMailAd = true;
        }
        #region Temporary Methods
        protected override string GetLedgerNameString()
        {
            // Uses the same string key as the customer tab's ledger name in secondary setup.
            return SimplyLanguage.Instance.GetString("journal", "JOURMENUCUST");
        }

        protected override string GetLedgerListReportName()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #endregion
    }
}
