/*
 * Exposes the import-duty tracking flag and its account from a vendor duty model, converting
 * between account display strings and the model's account number.
 */
using Simply.Domain.Setup.Settings.VendorPurchase;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

namespace SimplySDK.Setup.Settings.Vendor
{
    public class VendorDutySDK
    {
        VendorDutyModel m_model = null;

        public VendorDutySDK(VendorDutyModel vdModel)
        {
            m_model = vdModel;
        }

        public bool TrackDutyOnImportedItems
        {
            get { return m_model.TrackDuty; }
            set { m_model.TrackDuty = value; }
        }

        public string ImportDutyAccount
        {
            get
            {
                // Returns the tracked account's display text only when some item in the account
                // list shows that same text; otherwise it returns an empty string.
                foreach (IListItem li in m_model.ListModel.ListCollection)
                {
                    if (li.DisplayString == m_model.AcTrackDuty.GetDisplayString())
                    {
                        return m_model.AcTrackDuty.GetDisplayString();
                    }
                }
                return "";
            }

            set
            {
                // An unknown string, or an item that is neither an AcctListRec nor a
                // ListItemAcctDept, leaves AcTrackDuty unchanged.
                IAcctListItem li = m_model.ListModel.FindItemByDisplayString(value) as IAcctListItem;
                if (li is AcctListRec && li != null)
                {
                    m_model.AcTrackDuty = li.IAcctNum;
                }
                else if (li is ListItemAcctDept && li != null)
                {
                    m_model.AcTrackDuty = li.IAcctNum;
                }
            }
        }
    }
}
