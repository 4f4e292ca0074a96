/*
 * Lists industry categories as integer codes, with COMP_OTHER at 0 and the named categories at 1
 * through 15.
 */
namespace Sage.Simply.DataTypes
{
	public enum IndustryType
	{
		COMP_OTHER				= 0,
		COMP_ACCOMMODATION		= 1,
		COMP_AGRICULTURE		= 2,
		COMP_CONSTR_CONTRACT	= 3,
		COMP_EDUCATION			= 4,
		COMP_ENTERTAIN			= 5,
		COMP_FOOD				= 6,
		COMP_MANF_INDUST		= 7,
		COMP_MED_DENT			= 8,
		COMP_NON_PROFIT			= 9,
		COMP_PERS_SERVICE		= 10,
		COMP_PRO_SERVICE		= 11,
		COMP_REAL_ESTATE		= 12,
		COMP_RETAIL				= 13,
		COMP_SERVICE			= 14,
		COMP_TRANSPORT			= 15,
		/// <summary>
		/// Each alias shares the value of a COMP_ member, so converting a value back to a name may
		/// give either spelling; Accommdation and Constructor keep their spelling as they stand.
		/// </summary>
		Accommdation = COMP_ACCOMMODATION,
		Agriculture = COMP_AGRICULTURE,
		Constructor = COMP_CONSTR_CONTRACT,
		Education = COMP_EDUCATION,
		Entertainment = COMP_ENTERTAIN,
		Food = COMP_FOOD,
		Manufacture = COMP_MANF_INDUST,
		Medical = COMP_MED_DENT,
		NonProfit = COMP_NON_PROFIT,
		PersonalService = COMP_PERS_SERVICE,
		Professional = COMP_PRO_SERVICE,
		RealEstate = COMP_REAL_ESTATE,
		Retail = COMP_RETAIL,
		Service = COMP_SERVICE,
		Transportation = COMP_TRANSPORT
	}
}
