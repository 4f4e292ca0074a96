/*
 * Exposes the eleven integer backing fields of GroupExpenseUDEAcctsDHO as read-write properties
 * and builds the entity key from GrpExpId alone. The DLO fills these properties in the same order
 * as its column list, while Equals compares the backing fields directly.
 */
namespace Sage.Simply.DataAccess
{
    partial class GroupExpenseUDEAcctsDHO
    {
        public int GrpExpId { get { return m_grpExpId; } set { m_grpExpId = value; } }
        public int UDAEAcId { get { return m_uDAEAcId; } set { m_uDAEAcId = value; } }
        public int UDAEDpId { get { return m_uDAEDpId; } set { m_uDAEDpId = value; } }
        public int UDBEAcId { get { return m_uDBEAcId; } set { m_uDBEAcId = value; } }
        public int UDBEDpId { get { return m_uDBEDpId; } set { m_uDBEDpId = value; } }
        public int UDCEAcId { get { return m_uDCEAcId; } set { m_uDCEAcId = value; } }
        public int UDCEDpId { get { return m_uDCEDpId; } set { m_uDCEDpId = value; } }
        public int UDDEAcId { get { return m_uDDEAcId; } set { m_uDDEAcId = value; } }
        public int UDDEDpId { get { return m_uDDEDpId; } set { m_uDDEDpId = value; } }
        public int UDEEAcId { get { return m_uDEEAcId; } set { m_uDEEAcId = value; } }
        public int UDEEDpId { get { return m_uDEEDpId; } set { m_uDEEDpId = value; } }
        #region Public Overridden Properties
        /// <summary>
        /// A new KeyInfo&lt;int&gt; is built on every read, so changing GrpExpId changes the key.
        /// The DLO matches this key against its single key column, lGrpExpId.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            get
            {
                return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(GrpExpId);
            }
        }
        #endregion
    }
}
