/*
 * Names the CompPayroll record's fields, with the audit stamp at 0 to 3 and CompId at 4.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CompPayrollProperty
	{

		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,

		CompId,
		EHTRate,
		UseExpenseGroup,
		FUTARate,
		LstQHSFRt,
		LstSUTARt,
		PrntChqAddr,
		ProjDistMethod,
		SUTAChng,
		SUTARate,
		TrackQTip,
		/// <summary>
		/// Letters A to E each repeat BalFwd, BalFwdDate, BalFwdIsUsed and PA, so A starts at 15,
		/// each next letter starts 4 later, and UICDef lands at 35.
		/// </summary>
		UDExpABalFwd,
		UDExpABalFwdDate,
		UDExpABalFwdIsUsed,
		UDExpAPA,
		UDExpBBalFwd,
		UDExpBBalFwdDate,
		UDExpBBalFwdIsUsed,
		UDExpBPA,
		UDExpCBalFwd,
		UDExpCBalFwdDate,
		UDExpCBalFwdIsUsed,
		UDExpCPA,
		UDExpDBalFwd,
		UDExpDBalFwdDate,
		UDExpDBalFwdIsUsed,
		UDExpDPA,
		UDExpEBalFwd,
		UDExpEBalFwdDate,
		UDExpEBalFwdIsUsed,
		UDExpEPA,
		UICDef,
		WcbDef
     }
}
