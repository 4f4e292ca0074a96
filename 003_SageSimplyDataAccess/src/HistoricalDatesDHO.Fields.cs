/*
 * Holds the serializable state of HistoricalDatesDHO. Its dates are nullable, so an absent date
 * stays null, and the description starts as an empty string rather than null.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    [Serializable()]
    public partial class HistoricalDatesDHO : Sage.Simply.DataAccess.SimplyDHO
    {
        private int m_id; private DateTime? m_sDate; private DateTime? m_cDate; private DateTime? m_fDate; private DateTime? m_ltstTran; private string m_yearDesc = string.Empty; private short m_histSet; private int m_nVersion;

        public HistoricalDatesDHO()
        {
        }

        public HistoricalDatesDHO(int id)
        {
        }
    }
}
