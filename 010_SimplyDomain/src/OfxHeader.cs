/*
 * Extends the statement download heading with a settable transaction count.
 */
using Sage.Simply.Domain.Entities;

public class OfxHeader : StmtDwnLdHeading
{
    long	m_numOfTrans;

    public long NumOfTransactions
	{
		get { return m_numOfTrans; }
		set { m_numOfTrans = value; }
	}
}
