/*
 * Exposes a vendor record's tax ID and a lookup by name on top of APARLedgerBase. The base class
 * receives the vendor model through Model, and the observer and edit right through the other
 * overrides. The TaxId setter ignores an unchanged value; otherwise it needs the vendor edit right
 * and an unlocked ledger before it writes to the Vendor entity. Failures go to
 * SDKInstanceManager.HandleSDKException. LoadByName finds the name's position in the vendor list
 * and loads the record at that position.
 */
using System;

namespace SimplySDK.PayableModule
{
    public class VendorLedger : SimplySDK.Support.APARLedgerBase
    {
        /// <summary>
        /// Created directly in the constructor; properties reach the record through its Ledger cast
        /// to Vendor.
        /// </summary>
        private Simply.Domain.Ledgers.VendorLedger.VendorLedgerModel m_vendorModel;

        internal VendorLedger()
        {
            m_vendorModel = new Simply.Domain.Ledgers.VendorLedger.VendorLedgerModel();
        }

        internal override Simply.Domain.Ledgers.LedgerModel Model
        {
            get { return m_vendorModel; }
        }

        protected override Sage.Simply.Domain.Entities.LedgerObserver Observer
        {
            get { return Sage.Simply.Domain.Entities.VendorLedgerObserver.Instance; }
        }

        protected override bool CanModifyLedger
        {
            get { return Sage.Simply.Domain.Entities.User.Instance.CanEditVendorLedger(); }
        }//CanModifyLedger

        #region Methods & Properties

        /// <summary>
        /// Get or set Vendor Tax ID
        /// </summary>
        public String TaxId
        {
            get { return (m_vendorModel.Ledger as Sage.Simply.Domain.Entities.Vendor).TaxId; }
            set 
            { 
                if (this.TaxId != value)
                {
                    try
                    {
                        // IsLedgerMutexed is not overridden in this class, so the check inherited
                        // from APARLedgerBase decides whether the record is locked.
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (m_vendorModel.Ledger as Sage.Simply.Domain.Entities.Vendor).TaxId = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//TaxId

        /// <summary>
        /// Load record by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool LoadByName(String name)
        {
            try
            {
                Int32 ndx = -1;
                // FindNdxByName sets ndx to the slot the name would take and returns true only when it matches.
                if (Sage.Simply.Domain.Entities.VendorListRecMgr.Instance.FindNdxByName(name, out ndx))
                {
                    // The record is loaded by its position in the vendor list rather than by an
                    // ID, and the model's own success flag is returned as is.
                    return (m_vendorModel.LoadLedgerRecByListRecNdx(ndx));
                }
                return false;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return false;
            }
        }//LoadByName

        #endregion
    }
}
