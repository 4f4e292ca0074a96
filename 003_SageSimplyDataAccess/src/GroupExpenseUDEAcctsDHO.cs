/*
 * Declares the serializable backing fields of GroupExpenseUDEAcctsDHO, all ints. They stay at zero
 * until set through the properties or filled from a reader by the DLO.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    [Serializable()]
    public partial class GroupExpenseUDEAcctsDHO : Sage.Simply.DataAccess.SimplyDHO
    {
        private int m_grpExpId; private int m_uDAEAcId; private int m_uDAEDpId; private int m_uDBEAcId; private int m_uDBEDpId; private int m_uDCEAcId; private int m_uDCEDpId; private int m_uDDEAcId; private int m_uDDEDpId; private int m_uDEEAcId; private int m_uDEEDpId;

        public GroupExpenseUDEAcctsDHO()
        {
        }

        public GroupExpenseUDEAcctsDHO(int grpExpId)
        {
        }
    }
}
