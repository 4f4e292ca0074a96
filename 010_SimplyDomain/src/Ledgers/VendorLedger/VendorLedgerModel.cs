/*
 * Vendor-ledger model built on APARLedgerModel. It plugs in vendor data services, observers, list
 * managers, tax-detail creation and the defaults for new records. VendorLedRec is the editable
 * record: a Vendor that also carries user-defined fields, tax details and a DeleteInfo flag. A
 * removal runs in order. CanRemoveCurrentLed blocks vendors that are still referenced.
 * ConfirmDeleteOK asks whether lookup data should also be cleared and stores the answer in
 * DeleteInfo. DoOtherRecordRelatedRemove then deletes the dependent records and uses that flag.
 * The LedgerDataService property returns a new VendorDataService on each access, and the code
 * casts it to VCDataService or VendorDataService.
 */
using System;
using System.Linq;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;

namespace Simply.Domain.Ledgers.VendorLedger
{
	/// <summary>
	/// Model for Vendor Ledger
	/// </summary>
	public class VendorLedgerModel : APARLedgerModel
	{
		#region VendorLedRec Class
		/// <summary>
		/// An editable vendor record. On top of the Vendor entity it holds user-defined fields, a
		/// tax-detail list and the DeleteInfo choice made during delete confirmation.
		/// </summary>
		protected class VendorLedRec : Sage.Simply.Domain.Entities.Vendor, IAPARLedgerRec, LedgerModel.ILedgerRec, LedgerModel.ILedgerSync
		{
			private bool m_deleteInfo;
			private VendorUDF m_userDefinedFlds = new VendorUDF();
			private VendTaxDetailList m_vendTaxDetailList = new VendTaxDetailList();

			public VendorLedRec()
			{
			}

			public VendorLedRec(int id)
				: base(id)
			{
			}

			#region ILedgerRec Members

			public LedgerUDF UserDefinedFlds
			{
				get { return m_userDefinedFlds; }
			}

			public Sage.Simply.Domain.Entities.SimplyEntityList TaxDetailList
			{
				get { return m_vendTaxDetailList; }
			}

			public bool DeleteInfo
			{
				get { return m_deleteInfo; }
				set { m_deleteInfo = value; }
			}

			#endregion

			#region Overrides

			public override SimplyEntity CreateInstance()
			{
				return new VendorLedRec();
			}

			/// <summary>
			/// The copy gets clones of the user-defined fields and the tax-detail list, assigned in
			/// place of whatever base.Clone left in those members.
			/// </summary>
			public override object Clone()
			{
				VendorLedRec returnObj = base.Clone() as VendorLedRec;

				returnObj.m_userDefinedFlds = (VendorUDF)m_userDefinedFlds.Clone();
				returnObj.m_vendTaxDetailList = 
					(VendTaxDetailList)m_vendTaxDetailList.Clone();

				return returnObj;
			}

			/// <summary>
			/// Two records are equal only if they have the same runtime type, the base Vendor
			/// fields match, the user-defined fields match and the tax-detail lists match.
			/// </summary>
			public override bool Equals(object o)
			{
				if (o == null)
					return false;

				if (GetType() != o.GetType())
					return false;

				if (!base.Equals(o))
					return false;

				VendorLedRec typedRec = (VendorLedRec)o;

				if (!m_userDefinedFlds.Equals(typedRec.m_userDefinedFlds))
					return false;

				if (!m_vendTaxDetailList.Equals(typedRec.m_vendTaxDetailList))
					return false;

				return true;
			}

			/// <summary>
			/// The hash uses only the base fields. That stays consistent with Equals, because equal
			/// records must already be equal at the base level.
			/// </summary>
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			#endregion

			/// <summary>
			/// Validates the vendor name and returns false after showing a stop alert on the first
			/// problem found. A name that is empty or all blanks always fails. A duplicate name
			/// fails only when checkForDups is true.
			/// </summary>
			public bool CheckName(bool checkForDups)
			{
				string errorString;
				string title = SimplyLanguage.Instance.GetString("WinTitle", "TITLE_REQENTRY");

				// Error 1: the user didn't enter a name
				if (Name.Length <= 0 || MiscDll.IsStringAllBlanks(Name))
				{
					errorString = SimplyLanguage.Instance.GetString("Alert", "ALRTNOENTER");
					var value = SimplyLanguage.Instance.GetString("Alert", "ALRTEMP");
					var name = SimplyLanguage.Instance.GetString("Alert", "ALRTNAME");
					errorString = string.Format(errorString, name, value);
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERRALERTID249, errorString, title));
					return false;
				}

				// Error 2: the vendor has a name dup.
				int ndx = 0;
				// The data service decides whether the name already exists. The index it writes
				// through ndx is not used here.
				if (checkForDups &&
					new VendorDataService().FindNameNoCase(Name, true, ref ndx) == true)
				{
					LedgerErrorMessage(SimplyMessageId.ERRALERTID61, "Alert", "ALRTUSEDID", "Alert", "ALRTEMP", "Alert", "ALRTNAME", "WinTitle", "TITLE_SAMEENTRY");

					return false;
				}

				return true;
			}

			/// <summary>
			/// Rebuilds the payroll remittance setup from the company singletons and returns true
			/// on the first remittance line whose PayrollAuthority equals vendID. The check depends
			/// only on vendID, not on this record's fields.
			/// </summary>
			public bool bIsPayAuthLinked(int vendID)
			{
				PayrollRemittance objRemit = new PayrollRemittance(DeductPrlSettings.Instance,
					CompNames.Instance.GetByLanguage(SimplyLanguage.Instance), CompPayroll.Instance);
				foreach (RemittanceLine remitLine in objRemit.RemittanceCollection)
				{
					if (remitLine.PayrollAuthority == vendID)
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Increments PDAModVer at most once per call, and only when at least one listed field
			/// differs from the original record. For example, a change only to City raises the
			/// version from 3 to 4. A change only to user-defined fields leaves it unchanged.
			/// </summary>
			public void UpdateLedgerSync(ILedgerRec OrigLedgerRec)
			{
				VendorLedRec origVendor = OrigLedgerRec as VendorLedRec;

				if (!origVendor.Name.Equals(this.Name) ||
					origVendor.Inactive != this.Inactive ||
					!origVendor.Contact.Equals(this.Contact) ||
					!origVendor.Street1.Equals(this.Street1) ||
					!origVendor.Street2.Equals(this.Street2) ||
					!origVendor.City.Equals(this.City) ||
					!origVendor.ProvState.Equals(this.ProvState) ||
					!origVendor.Country.Equals(this.Country) ||
					!origVendor.PostalZip.Equals(this.PostalZip) ||
					!origVendor.Phone1.Equals(this.Phone1) ||
					!origVendor.Phone2.Equals(this.Phone2) ||
					!origVendor.Fax.Equals(this.Fax) ||
					!origVendor.Email.Equals(this.Email) ||
					!origVendor.WebSite.Equals(this.WebSite) ||
					origVendor.CurrencyID != this.CurrencyID ||
					origVendor.TaxCodeID != this.TaxCodeID)
					this.PDAModVer++;
			}
		}
		#endregion

		/// <summary>
		/// Tab indexes of the vendor ledger window. VL_HIST_TAB is the value the secondary-setup
		/// model returns as its historical tab.
		/// </summary>
		public const int VL_ADDR_TAB = 0;
		public const int VL_OPTN_TAB = 1;
		public const int VL_TAX_TAB = 2;
		public const int VL_ATVY_TAB = 3;
		public const int VL_MEMO_TAB = 4;
		public const int VL_IMEX_TAB = 5;
		public const int VL_INFO_TAB = 6;
		public const int VL_HIST_TAB = 7;

		public override AdditionalInfoTitle UserDefinedFieldsTitle
		{
			get { return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).VendorTitles; }
		}

		public override short CompanyNamesFocus
		{
			get { throw new Exception("Code not moved from Backup yet"); }
		}

		public override string LedgerWindowTitle
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		/// <summary>
		/// Each access creates a new VendorDataService, so separate calls within one method use
		/// separate service instances.
		/// </summary>
		protected override LedgerDataService LedgerDataService
		{
			get
			{
				return new VendorDataService();
			}
		}

		protected override ListRecMgr ListRecMgr
		{
			get { return VendorListRecMgr.Instance; }
		}

		protected override LedgerObserver LedgerObserver
		{
			get { return VendorLedgerObserver.Instance; }
		}

		protected override int GetModule
		{
			get { return (int)MODULES.VEN; }
		}

		protected VendorLedRec CurrentVendorLedRec
		{
			get { return (VendorLedRec)CurrentLedgerRec; }
		}

		protected VendorLedRec OriginalVendorLedRec
		{
			get
			{
				return (VendorLedRec)OriginalLedgerRec;
			}
		}

		/// <summary>
		/// A new tax detail for the given tax authority starts out not exempt and is appended to
		/// the record's VendTaxDetailList.
		/// </summary>
		protected override void CreateAndAddNewTaxDetail(IAPARLedgerRec rec, TaxAuth taxAuth)
		{
			var newDetail = new VendTaxDetail(rec.ID, taxAuth.Id);
			newDetail.Exempt = false;

			(rec.TaxDetailList as VendTaxDetailList).Add(newDetail);
		}

		protected override SimplyEntityFilter CreateLedgerIdFilter(int id)
		{
			return new VendTaxExemptionFilter(id);
		}

		#region Override Methods

		/// <summary>
		/// Returns false without loading anything if the record's ID is not in the vendor list
		/// manager.
		/// </summary>
		protected override bool ReadLedgerRec(LedgerModel.ILedgerRec ledRec)
		{
			VendorLedRec newRec = (VendorLedRec)ledRec;

			// Get the list row to find the ndx.
			int ndx = 0;

			if (VendorListRecMgr.Instance.FindNdxById(ledRec.ID, ref ndx) == false)
				return false;

			// 20071203 Because the an apar ledger record is based on apar list record and not a 
			// vend list record, we do not listen to vendlistrec events.
			// We need to load from the vendor object. (CurrentVendorLedRec class)
			CurrentVendorLedRec.Load();
			bool retVal = LoadUserDefinedFlds(ledRec);

			return retVal;
		}

		/// <summary>
		/// Check if OK to remove the current vendor
		/// </summary>
		/// <returns></returns>
		protected override bool CanRemoveCurrentLed(Ledger delLed)
		{
			// The checks run in a fixed order, and the first failure shows a single stop alert and
			// returns false. For example, a vendor with 2 transactions and an open purchase order
			// gets only the transactions alert.
			Vendor delVend = (Vendor)delLed;

			// We must confirm there are no transactions to this vendor.
			// Also check for POs and price quotes.
			int numSaleTrans = ((VCDataService)LedgerDataService).NumTransForOne(delVend.ID);

			if (CompOther.Instance.IsCashAccounting &&
				numSaleTrans > 0)
			{
				// This account has been used in one or more transactions. Therefore, it cannot be removed.
				string removeString = SimplyLanguage.Instance.GetString("Alert", "ALRTHASTRANS");
				removeString = string.Format(removeString, SimplyLanguage.Instance.GetString("Misc", "MISCVEND"));
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERRALERTID253, removeString));

				return false;
			}

			if (numSaleTrans > 0)
			{
				string removeString = SimplyLanguage.Instance.GetString("Alert", "ALRTHASTRANS");
				removeString = string.Format(removeString, SimplyLanguage.Instance.GetString("Misc", "MISCVEND"));
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERRALERTID253, removeString));

				return false;
			}

			// The ID-positive guard stops a vendor with an ID of 0 or less from being treated as
			// the RQSupID vendor.
			if (delVend.ID > 0 && delVend.ID == CompVC.Instance.RQSupID)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERRALERTID253, "Alert", "ALRT_RQVENDORNOREMOVE"));
				return false;
			}

			// If this vendor is linked to a payroll remittance, then you can't remove the vendor
			if (CurrentVendorLedRec.bIsPayAuthLinked(delVend.ID))
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERRALERTID253, "Alert", "ALRTPAYAUTHNOREMOVE"));
				return false;
			}

            if (((VCDataService)LedgerDataService).NumOrderQuoteForOne(delVend.ID, false) != 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERRALERTID253, "Purorder", "POWTHPURORDER"));
                return false;
            }

            if (((VCDataService)LedgerDataService).NumOrderQuoteForOne(delVend.ID, true) != 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERRALERTID253, "Purorder", "POWTHPURQUOTE"));
                return false;
            }

            return true;
		}

		protected override bool CanUpdateCurrentLed()
		{
			return true;
		}

		protected override bool CanInsertCurrentLed()
		{
			return true;
		}

		/// <summary>
		/// Deletes data tied to the vendor being removed. isOk records the outcome: the tax-detail
		/// clear, the record removal and the remittance clear each run only while it is still true,
		/// and the memo delete and the lookup-data alert never change it. The DeleteInfo branches
		/// read the value set earlier by ConfirmDeleteOK.
		/// </summary>
		protected override bool DoOtherRecordRelatedRemove()
		{
			bool isOk = true;

			// Clear out the tax detail as well to avoid orphan records.
			if (isOk)
				isOk = ((VCDataService)LedgerDataService).TaxClearCustVenTaxDtl(CurrentVendorLedRec.ID);

			// Remove memos
			VenMemo memo = new VenMemo();
			// The memo is deleted whenever it loads, even if clearing the tax details failed.
			if (memo.Load(CurrentVendorLedRec.ID))
				memo.Delete();

			if (isOk)
				isOk = ((VCDataService)LedgerDataService).RemoveRecsById(CurrentVendorLedRec.ID);

			// Clear IMEX data,
			if (isOk &&
				CurrentVendorLedRec.DeleteInfo &&
				CompOther.Instance.EnableInvoiceLookup)
			{
				bool clrOK = ((VCDataService)LedgerDataService).ClearMarkITByDates(
					CurrentVendorLedRec.ID,
					MODULES.VEN,
					Company.Instance.ITLstClr,  // the earliest date last cleared
					SimplyBaseDate.EDATE, // Dates to clear are unknown. (It depends how old the last clear date is).
					(int)TransactionType.ttVenInvoice); // only apply to invocies because we also use payment to match.
				// A failed lookup-data clear shows an alert but leaves isOk unchanged, so the
				// removal still reports success.
				if (!clrOK)
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERRALERTID255, "Invtrack", "ITNOLOOKUPDATACLEARED"));
				}
			}

			if (isOk &&
				CurrentVendorLedRec.DeleteInfo)
			{
				// When DeleteInfo is set, the result of this clear becomes the method's return
				// value.
				isOk = ((VendorDataService)LedgerDataService).ClearITByDatesForRemittance(CurrentVendorLedRec.ID, Company.Instance.FiscalEnd);
			}

			return isOk;
		}

		/// <summary>
		/// If the base confirmation is declined, the method returns false. Otherwise it returns
		/// true whatever the user answers, so the answer only decides DeleteInfo: No clears it, and
		/// any other result sets it.
		/// </summary>
		protected override bool ConfirmDeleteOK()
		{
			bool baseOk = base.ConfirmDeleteOK();
			if (baseOk == false)
				return false;

			string alertMsg = SimplyLanguage.Instance.GetString("Invtrack", "ITVENCLRLOOKTOO");
			alertMsg += SimplyLanguage.Instance.GetString("Invtrack", "ITCLRLOOKNOTAFFECTED");
			var answer = SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.NONE, alertMsg));
			if (answer == AlertResult.No)
			{
				CurrentVendorLedRec.DeleteInfo = false;
			}
			else
			{
				CurrentVendorLedRec.DeleteInfo = true;
			}

			return true;
		}

		protected override LedgerModel.ILedgerRec CreateLedgerRec()
		{
			return new VendorLedRec();
		}

		protected override Ledger CreateLedger()
		{
			return new Vendor();
		}

		protected override LedgerListModel CreateLedgerListModel()
		{
			return new VendorListModel(true);
		}

		protected override bool ValidRecordToSave()
		{
			return true;
		}

		/// <summary>
		/// After the base initialization, the original record, not the current one, gets the
		/// company's default vendor city, province/state and country and the None tax code.
		/// </summary>
		protected override void InitializeMembersOfNewLedger()
		{
			base.InitializeMembersOfNewLedger();

			VendorLedRec newRecord = OriginalVendorLedRec;

			// Vendor records get different initial values.
			newRecord.City = CompVC.Instance.DfVenCity;
			newRecord.ProvState = CompVC.Instance.DfVenProv;
			newRecord.Country = CompVC.Instance.DfVenCoun;
			newRecord.TaxCodeID = (int)TaxConstants.TaxEngineTaxCodes.None;
		}
		#endregion

		protected override string GetLedgerNameString()
		{
			return SimplyLanguage.Instance.GetString("journal", "JOURMENUVEND");
		}


		protected override string GetLedgerListReportName()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
