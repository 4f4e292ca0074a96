/*
 * Exposes two cash-basis accounting settings of a company system model. Reads and writes go
 * straight through to the model passed in, which the caller owns and may share; nothing is copied
 * or validated here.
 */
using Simply.Domain.Setup.Settings;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;

namespace SimplySDK.Setup.Settings.Company
{
    public class CompanySystemSDK
    {
        private CompanySystemModel m_model = null;

        public CompanySystemSDK(CompanySystemModel csModel)
        {
            m_model = csModel;
        }

        public bool UseCashBasisAccounting
        {
            get { return m_model.UseCashBasisAccounting; }
            set { m_model.UseCashBasisAccounting = value; }
        }

        public SimplyDate CashAccountingDate
        {
            get { return m_model.CashAccountingDate; }
            set { m_model.CashAccountingDate = value; }
        }

    }
}
