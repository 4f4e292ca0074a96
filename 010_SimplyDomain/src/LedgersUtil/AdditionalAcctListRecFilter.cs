using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataTypes;

namespace Simply.Domain.LedgersUtil
{
	/// <summary>
	/// Account list that leaves out the one account given to the constructor, on top of the base
	/// rules.
	/// </summary>
	public class AdditionalAcctListRecFilter : AcctEnterListFilter
	{	
		IAcctNum m_acctNum;

		public AdditionalAcctListRecFilter(IAcctNum acctNum)
			: base(1)
		{
			m_acctNum = acctNum;			
		}

		#region AcctListRecFilter Members

		/// <summary>
		/// Determines whether or not a <see cref="ListRec"/> is a valid list rec for this filter.
		/// </summary>
		/// <param name="listRec"><see cref="ListRec"/></param>
		/// <returns>true if it is valid, false if not.</returns>
		public override bool IsValidListRecToFill(ListRec listRec)
		{
			// the base class will already check if it is inactive
			if (base.IsValidListRecToFill(listRec) == false)
				return false;

			AccountListRec acctRec = (AccountListRec)listRec;

			// Matching is by number as ID, so only that account is dropped.
			if (acctRec.AcctNum.EqualsNumAsID(m_acctNum))
				return false;
			else
				return true;
		}
		#endregion
	}
}
