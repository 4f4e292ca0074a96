namespace Sage.Simply.DataTypes
{

/// <summary>
/// Frequency Criteria.
/// </summary>
	public enum RC_FREQUENCY_TYPES:short
	{
		/// <summary>
		/// Explicit values 0 to 10; the order is not strictly by period length, since RC_13MONTH
		/// (5) comes before RC_BIMONTHLY (6).
		/// </summary>
		RC_DAILY	=	0,
		RC_WEEKLY   =	1,
		RC_BIWEEKLY  =	2,
		RC_SEMIMONTHLY =	3,
		RC_MONTHLY	=	4,
		RC_13MONTH	=	5,
		RC_BIMONTHLY =	6,
		RC_QUARTERLY =	7,
		RC_SEMIANNUALLY = 8,
		RC_ANNUALLY	=	9,
		RC_RANDOM	=	10,
		// no frequency chosen (a name that matches none of the above)
		RCFT_NONE	=	-1,

		RC_ONE_TIME = RC_RANDOM,
		Index_out_of_range = RCFT_NONE
	}
}
