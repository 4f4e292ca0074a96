/*
 * Maps an account number from its fixed millions block to the same position inside the company's
 * configured range for that account group. It can also clone itself as this same subclass. The
 * leading digit, 1 to 5, picks the block base, the configured range and the group the result must
 * stay in. The number is then shifted by the range start minus the block base. A result that
 * leaves the valid ranges or falls in another group comes back as 0.
 */
namespace Sage.Simply.Domain.Entities
{
	public class AccountRangesPremium : AccountRanges
	{
		public override AcctNum GetNewAcctNumForNewRanges(AcctNum acctNum)
		{
			int result = 0;
			int diffOfNums = 0;
			int baseNum = 0;
			int accRngBaseNum = 0;

			// Only the integer ID form of the number takes part in the mapping; any other part of
			// acctNum is not read.
			int theNum = acctNum.AcctNumAsID;
			
			AccountRange thisRange;

			//Starting Acc of that Account Group -> 1, 2, 3, 4, 5
            AccountGroup.SimplyAcctGroup accountGroup;
            
            // Each branch sets three things together: the block base, the configured range to map
            // into, and the group the mapped number must still belong to.
            if (theNum >= 10000000 && theNum <= 19999999)
			{
				baseNum = 10000000;
				thisRange = AssetAccountRange;
                accountGroup = AccountGroup.SimplyAcctGroup.AcctGroupAsset;
			}
			else if (theNum >= 20000000 && theNum <= 29999999)
			{
				baseNum = 20000000;
				thisRange = LiabilityAccountRange;
                accountGroup = AccountGroup.SimplyAcctGroup.AcctGroupLiab;
			}
			else if (theNum >= 30000000 && theNum <= 39999999)
			{
				baseNum = 30000000;
				thisRange = EquityAccountRange;
                accountGroup = AccountGroup.SimplyAcctGroup.AcctGroupEquity;
			}
			else if (theNum >= 40000000 && theNum <= 49999999)
			{
				baseNum = 40000000;
				thisRange = RevenueAccountRange;
                accountGroup = AccountGroup.SimplyAcctGroup.AcctGroupRev;
			}
			else if (theNum >= 50000000 && theNum <= 59999999)
			{
				baseNum = 50000000;
				thisRange = ExpenseAccountRange;
                accountGroup = AccountGroup.SimplyAcctGroup.AcctGroupExp;
			}
			else
			{
				// Numbers outside 10000000–59999999 match no group and are returned as an AcctNum
				// of 0 without any range check.
				return new AcctNum(result);
			}

			accRngBaseNum = thisRange.StartAcctNum.AcctNumAsID;

			// The offset can be negative when the configured range starts below the block base;
			// both cases are a plain shift.
			diffOfNums = accRngBaseNum - baseNum;

			// Example: theNum 10500000 with an asset range starting at 12000000 gives diff 2000000
			// and result 12500000.
			result = theNum + diffOfNums;

            AcctNum newNum = new AcctNum(result);

            // The shifted number must pass both checks. It must lie in a valid range and still
            // belong to the starting group. Otherwise 0 is returned to mean no mapping.
            if (!IsAcctInValidRange(newNum) || GetAccountGroup(newNum).IsSameGroup(accountGroup) == false)
			{
				result = 0;
			}
			return new AcctNum(result);
		}

		public override object Clone()
		{
			// Building an AccountRangesPremium here, rather than the base type, keeps the clone's
			// override of GetNewAcctNumForNewRanges.
			AccountRangesPremium result = new AccountRangesPremium( );
			CopyTo(result);
			return result;
		}
	}
}
