/*
 * Names the BRSum record's properties: its account and statement end date, balance members, and
 * paired Dr and Cr totals.
 */
using System;

namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum BRSumProperty
	{
		ID,
		AcctNum,
		StatEndDate,
		Posted,
		LastRC,
		BalFwd,
		EndBal,
		BookBal,
		BalOnPost,
		/// <summary>
		/// Each Dr member is directly followed by its Cr partner, so every Cr value equals its Dr
		/// value plus one.
		/// </summary>
		TotClrDr,
		TotClrCr,
		StaCLRDDr,
		StaCLRDCr,
		StaDERRDr,
		StaDERRCr,
		StaPERRDr,
		StaPERRCr,
		StaNSFDr,
		StaNSFCr,
		StaRVSDDr,
		StaRVSDCr,
		StaVOIDDr,
		StaVOIDCr,
		StaADJTDr,
		StaADJTCr,
		StaURSVDr,
		StaURSVCr,
		IsPosted,
		GLBalFw,
		ToOStDr,
		ToOStCr,
		PRStmDr,
		PRStmCr,
		PROStDr,
		PROStCr,
		Version,
		UsrLock,
		AcIntrnal,
		AuditStamp_Date,
		AuditStamp_Time,
		AuditStamp_UserId,
		AuditStamp_OrgId
     }
}
