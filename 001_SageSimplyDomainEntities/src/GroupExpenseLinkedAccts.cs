/*
 * Gathers the expense-linked account and department pairs of one account group from three
 * sub-objects (income and expense, tax, and user-defined expense) and exposes them through one
 * index. SetGroupID must push a group ID into all three sub-objects before ReadAllAccounts loads
 * them; the int constructor sets the ID but loads nothing. GetAccountIDByIndex turns each index
 * into a freshly built account number through the VersionFactoryDomainData factory. AcctDeptUsed
 * walks all 36 indexes with a caller-supplied comparison to find whether an account or department
 * appears anywhere in the group.
 */
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Common.Interfaces;

namespace Sage.Simply.Domain.Entities
{
    public class GroupExpenseLinkedAccts
    {
        #region constants

        /// <summary>
        /// Income and expense slots are HOL, REG, OVT, OVT2 and INCA through INCT, which is 4 + 20
        /// = 24 enum members.
        /// </summary>
        public const int NUM_INCOMEEXP_ACCTS = 24;
        /// <summary>
        /// Tax slots are UIC through QPIP, the 7 enum members after the income ones.
        /// </summary>
        public const int NUM_TAXEXP_ACCTS = 7;
        /// <summary>
        /// User-defined expense slots are UDA through UDE, the last 5 enum members.
        /// </summary>
        public const int NUM_UDEXP_ACCTS = 5;
        /// <summary>
        /// This is a literal, so it must stay equal to 24 + 7 + 5 and to the member count of
        /// LINKEDACCTNDX, because AcctDeptUsed casts 0 to NUM_EXPACCTS - 1 straight to that enum. A
        /// larger value would reach the default case and compare account 0, 0, and a smaller one
        /// would skip the last slots.
        /// </summary>
        public const int NUM_EXPACCTS = 36; //NUM_INCOMEEXP_ACCTS + NUM_TAXEXP_ACCTS + NUM_UDEXP_ACCTS;

        #endregion

        #region member definitions

        /// <summary>
        /// Each sub-object holds its group ID and, after Load, its own account and department IDs;
        /// all three are created once in the constructor and never replaced.
        /// </summary>
        private GroupExpenseIncomeAccts m_income;
        private GroupExpenseTaxAccts m_tax;
        private GroupExpenseUDEAccts m_ude;

        #endregion

        #region constructors

        public GroupExpenseLinkedAccts()
        {
            m_income = new GroupExpenseIncomeAccts();
            m_tax = new GroupExpenseTaxAccts();
            m_ude = new GroupExpenseUDEAccts();
        }

        /// <summary>
        /// Sets the group ID on all three sub-objects but reads nothing; ReadAllAccounts is still
        /// needed to load their IDs.
        /// </summary>
        public GroupExpenseLinkedAccts(int ID) : this()
        {
            SetGroupID( ID );
        }

        #endregion

        #region methods

        /// <summary>
        /// Returns true at the first index whose account number the compare delegate matches
        /// against toCompare, and false if none of the 36 match. It reads whatever IDs the
        /// sub-objects hold now, so ReadAllAccounts must run first to get current values.
        /// </summary>
        public bool AcctDeptUsed(AcctNum.CompareToAcctNum compare, object toCompare)
        {
            for (int x = 0; x < NUM_EXPACCTS; x++)
            {
                // The cast is valid because the enum members take the default values 0 to 35 in
                // declaration order.
                IAcctNum acctNum = GetAccountIDByIndex((LINKEDACCTNDX)x);

                if (compare(acctNum, toCompare))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the AcctNum object for the associated linked account from the account group
        /// </summary>
        /// <param name="ndx">LINKEDACCTNDX enumeration</param>
        /// <returns>AcctDept object that represents the linked account</returns>
        public IAcctNum GetAccountIDByIndex(LINKEDACCTNDX ndx)
        {
            // Each case pairs one sub-object's account ID with the department ID of the same slot.
            // The cases follow the enum's order: income, then tax, then user-defined.
            switch (ndx)
            {
                // ---- Income and Expense Accounts
                case LINKEDACCTNDX.HOL_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_income.HolAcId, m_income.HolDpId);
                case LINKEDACCTNDX.REG_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_income.RegAcId, m_income.RegDpId);
                case LINKEDACCTNDX.OVT_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_income.OvtAcId, m_income.OvtDpId);
                case LINKEDACCTNDX.OVT2_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_income.Ovt2AcId, m_income.Ovt2DpId);
                case LINKEDACCTNDX.INCA_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncAAcId, m_income.IncADpId );
                case LINKEDACCTNDX.INCB_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncBAcId, m_income.IncBDpId );
                case LINKEDACCTNDX.INCC_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncCAcId, m_income.IncCDpId );
                case LINKEDACCTNDX.INCD_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncDAcId, m_income.IncDDpId );
                case LINKEDACCTNDX.INCE_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncEAcId, m_income.IncEDpId );
                case LINKEDACCTNDX.INCF_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncFAcId, m_income.IncFDpId );
                case LINKEDACCTNDX.INCG_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncGAcId, m_income.IncGDpId );
                case LINKEDACCTNDX.INCH_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncHAcId, m_income.IncHDpId );
                case LINKEDACCTNDX.INCI_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncIAcId, m_income.IncIDpId );
                case LINKEDACCTNDX.INCJ_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncJAcId, m_income.IncJDpId );
                case LINKEDACCTNDX.INCK_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncKAcId, m_income.IncKDpId );
                case LINKEDACCTNDX.INCL_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncLAcId, m_income.IncLDpId );
                case LINKEDACCTNDX.INCM_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncMAcId, m_income.IncMDpId );
                case LINKEDACCTNDX.INCN_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncNAcId, m_income.IncNDpId );
                case LINKEDACCTNDX.INCO_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncOAcId, m_income.IncODpId );
                case LINKEDACCTNDX.INCP_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncPAcId, m_income.IncPDpId );
                case LINKEDACCTNDX.INCQ_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncQAcId, m_income.IncQDpId );
                case LINKEDACCTNDX.INCR_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncRAcId, m_income.IncRDpId );
                case LINKEDACCTNDX.INCS_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncSAcId, m_income.IncSDpId );
                case LINKEDACCTNDX.INCT_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum( m_income.IncTAcId, m_income.IncTDpId );

                // ---- Tax Accounts
                case LINKEDACCTNDX.UIC_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_tax.UicEAcId, m_tax.UicEDpId);
                case LINKEDACCTNDX.CPP_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_tax.CppEAcId, m_tax.CppEDpId);
                case LINKEDACCTNDX.WCB_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_tax.WcbEAcId, m_tax.WcbEDpId);
                case LINKEDACCTNDX.EHT_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_tax.EhtEAcId, m_tax.EhtEDpId);
                case LINKEDACCTNDX.QPP_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_tax.QppEAcId, m_tax.QppEDpId);
                case LINKEDACCTNDX.QHIP_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_tax.QhipEAcId, m_tax.QhipEDpId);
                case LINKEDACCTNDX.QPIP_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_tax.QpipEAcId, m_tax.QpipEDpId);

                // ---- UDExpense Accounts
                case LINKEDACCTNDX.UDA_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_ude.UDAEAcId, m_ude.UDAEDpId);
                case LINKEDACCTNDX.UDB_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_ude.UDBEAcId, m_ude.UDBEDpId);
                case LINKEDACCTNDX.UDC_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_ude.UDCEAcId, m_ude.UDCEDpId);
                case LINKEDACCTNDX.UDD_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_ude.UDDEAcId, m_ude.UDDEDpId);
                case LINKEDACCTNDX.UDE_EXPGRPINDEX: return VersionFactoryDomainData.Instance.CreateAccountNum(m_ude.UDEEAcId, m_ude.UDEEDpId);

                // Reached only by a value outside the 36 declared members, for example
                // (LINKEDACCTNDX)36. The caller then gets account 0 with department 0 instead of
                // an exception.
                default:
                    // if not found
                    return VersionFactoryDomainData.Instance.CreateAccountNum( 0, 0 );
            }
        }


        /// <summary>
        /// Loads all three sub-objects for the group ID they already hold and always returns true.
        /// An exception from any Load passes to the caller and stops the loads that follow it.
        /// </summary>
        public bool ReadAllAccounts()
        {
            m_income.Load();
            m_tax.Load();
            m_ude.Load();

            return true;
        }

        public bool ReadAllAccounts(int groupID)
        {
            // The ID is set first so that all three sub-objects carry the new group ID when
            // ReadAllAccounts calls their Load.
            SetGroupID(groupID);
            return ReadAllAccounts();
        }

        /// <summary>
        /// Sets the ID of the account group used so that the members 
        /// constructed for each can be used to retrieve the associated
        /// linked account numbers for the group
        /// </summary>
        /// <param name="ID">Group identifier</param>
        private void SetGroupID(int ID)
        {
            m_income.GrpExpId = ID;
            m_tax.GrpExpId = ID;
            m_ude.GrpExpId = ID;
        }

        #endregion

        #region enums

        /// <summary>
        /// Declared order matters: the members take the values 0 to 35, and the constants above
        /// split them 24 / 7 / 5. A new member belongs in its matching group and requires a change
        /// to NUM_EXPACCTS.
        /// </summary>
        public enum LINKEDACCTNDX
        {
            // Income and Expense Accounts
            HOL_EXPGRPINDEX, REG_EXPGRPINDEX, OVT_EXPGRPINDEX, OVT2_EXPGRPINDEX,
            INCA_EXPGRPINDEX, INCB_EXPGRPINDEX, INCC_EXPGRPINDEX, INCD_EXPGRPINDEX, INCE_EXPGRPINDEX,
            INCF_EXPGRPINDEX, INCG_EXPGRPINDEX, INCH_EXPGRPINDEX, INCI_EXPGRPINDEX, INCJ_EXPGRPINDEX,
            INCK_EXPGRPINDEX, INCL_EXPGRPINDEX, INCM_EXPGRPINDEX, INCN_EXPGRPINDEX, INCO_EXPGRPINDEX,
            INCP_EXPGRPINDEX, INCQ_EXPGRPINDEX, INCR_EXPGRPINDEX, INCS_EXPGRPINDEX, INCT_EXPGRPINDEX,
            // Tax Accounts
            UIC_EXPGRPINDEX, CPP_EXPGRPINDEX, WCB_EXPGRPINDEX, EHT_EXPGRPINDEX, QPP_EXPGRPINDEX,
            QHIP_EXPGRPINDEX, QPIP_EXPGRPINDEX,
            // UDExpense Accounts
            UDA_EXPGRPINDEX, UDB_EXPGRPINDEX, UDC_EXPGRPINDEX, UDD_EXPGRPINDEX, UDE_EXPGRPINDEX,
        };

        #endregion
    }
}
