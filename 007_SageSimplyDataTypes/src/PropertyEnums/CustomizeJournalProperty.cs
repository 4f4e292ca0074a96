/*
 * Names journal customization properties, numbered 0 to 40 in written order. The AuditStamp
 * members take 0 to 3, CompId is 4, and HideGenAlloc at 5 starts the run of H-named members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CustomizeJournalProperty
    {
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        CompId,
        HideGenAlloc,
        HBRDepNo,
        HBRComm,
        HPayDisAv,
        HPayDisTk,
        HPayMDesc,
        HPayMTaxA,
        HPayMTaxC,
        HPayMAllo,
        HRctDisAv,
        HRctDisTk,
        HMenPrint,
        HMenAlloc,
        HMenTips,
        HMenBen,
        HAdjUnit,
        HAdjDesc,
        HAdjCost,
        HAdjAcct,
        HAdjAlloc,
        HAssUnit,
        HAssDesc,
        HAssCost,
        HGenComm,
        HTimeDesc,
        HTimeAmt,
        HPayTime,
        HPayRate,
        HPayStat,
        HTSAlloc,
        HTrfUnit,
        HTrfDesc,
        HTrfCost,
        /// <summary>
        /// DefJrTab at 38 breaks the H-named run, so HPayDueDt and HRctInvDt after it are 39 and
        /// 40.
        /// </summary>
        DefJrTab,
        HPayDueDt,
        HRctInvDt,
    }
}
