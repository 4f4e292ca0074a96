/*
 * Names the properties of an account record, such as its number, class, bank details, cheque
 * settings and balances, with one member for each property.
 */
using System;

namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AccountProperty
	{
		AcctClass,
		AcctMapId,
		AcctNotes,
		AcctNum,
		/// <summary>
		/// BankAccountType sits between AcctNum and Allocate, so its value is 4; values depend on
		/// position, and moving any member shifts every member after it.
		/// </summary>
		BankAccountType,
		Allocate,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId,
		BankAcctNumber,
		BankName,
		OnLineBankingURL,
		BankSelect,
		BranchName,
		BRSetOStd,
		CompId,
		Credit,
		Currency,
		DisplayNotes,
		DoBRec,
		DoBudget,
		NextDSNum,
		FrgnCurrentBalance,
		FrgnCurrentBalanceLY,
		FrgnStartBalance,
		FrgnStartBalanceLY,
		Func,
		GifiCode,
		ID,
		Inactive,
		InvBld,
		Invent,
		Name,
		NameAlt,
		NextChequeNum,
		NxtPrlChk,
		ChequeDateFormatPayment,
		ChequeDateFormatPayroll,
		ReadyBR,
		SamePmtPrlCheque,
		Suppress,
		BankTransitNumber,
		Used,
		UsedLY,
		UseOnLineBanking,
		WageExp,
		BankWebSite,
		CurrentBalance,
		CurrentBalanceLY,
		StartBalance,
		StartBalanceLY
     }
}
