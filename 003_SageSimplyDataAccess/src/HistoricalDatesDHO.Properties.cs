/*
 * Maps the HistoricalDatesDHO fields to descriptive property names, for example m_cDate to
 * EarliestTransDate and m_ltstTran to LatestTransDate, and derives the entity key from Id. The
 * setters store values as given, so no ordering between start and end dates is enforced here.
 */
using System;
namespace Sage.Simply.DataAccess
{
    public partial class HistoricalDatesDHO
    {
        public int Id { get { return m_id; } set { m_id = value; } }
        public DateTime? FiscalStartDate { get { return m_sDate; } set { m_sDate = value; } }
        public DateTime? EarliestTransDate { get { return m_cDate; } set { m_cDate = value; } }
        public DateTime? FiscalEndDate { get { return m_fDate; } set { m_fDate = value; } }
        public DateTime? LatestTransDate { get { return m_ltstTran; } set { m_ltstTran = value; } }
        public string FiscalYearDescription { get { return m_yearDesc; } set { m_yearDesc = value; } }
        public short HistSet { get { return m_histSet; } set { m_histSet = value; } }
        public int Version { get { return m_nVersion; } set { m_nVersion = value; } }
        #region Public Overridden Properties
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            get
            {
                // The key uses Id only, and Version and HistSet play no part in it.
                return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(Id);
            }
        }
        #endregion
    }
}
