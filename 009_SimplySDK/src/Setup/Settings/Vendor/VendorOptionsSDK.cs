/*
 * Passes the three aging periods and the discounts-before-tax flag straight through to the vendor
 * options model supplied by the caller. Values are neither checked nor ordered here, so any short
 * is forwarded as given.
 */
using Simply.Domain.Setup.Settings.VendorPurchase;

namespace SimplySDK.Setup.Settings.Vendor
{
    public class VendorOptionsSDK
    {
        VendorOptionsModel m_model = null;

        public VendorOptionsSDK(VendorOptionsModel voModel)
        {
            m_model = voModel;
        }

        public short FirstAgingPeriod
        {
            get { return m_model.FirstAgingPeriod; }
            set { m_model.FirstAgingPeriod = value; }
        }

        public short SecondAgingPeriod
        {
            get { return m_model.SecondAgingPeriod; }
            set { m_model.SecondAgingPeriod = value; }
        }

        public short ThirdAgingPeriod
        {
            get { return m_model.ThirdAgingPeriod; }
            set { m_model.ThirdAgingPeriod = value; }
        }

        public bool CalculateDiscountsBeforeTax
        {
            get { return m_model.CalcDiscountsBeforeTax; }
            set { m_model.CalcDiscountsBeforeTax = value; }
        }
    }
}
