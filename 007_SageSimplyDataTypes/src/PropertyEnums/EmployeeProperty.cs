/*
 * Names employee record properties, numbered 0 to 71 in written order, from ID at 0 to Email at
 * 71. Every member's number depends on its position, so inserting one shifts all that follow.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum EmployeeProperty
    {
        ID,
        Name,
        Street1,
        Street2,
        City,
        ProvState,
        Country,
        PostalZip,
        Phone1,
        Phone2,
        Birth,
        Hire,
        SIN,
        ProvNum,
        TD1Amt,
        ProvClaim,
        ExtraTax,
        EIRate,
        Insure,
        Retain,
        MemInTodo,
        PayPeriod,
        LastPaid,
        Inactive,
        FedIndex,
        ProvIndex,
        WageExp,
        AcWageExp,
        Term,
        ROECode,
        DpWageExp,
        DfltDptId,
        CompId,
        DirectDep,
        /// <summary>
        /// EmpEtHrs is 34. The members after it repeat Trk, Max and Clr for letters A to E, taking
        /// 35 to 49.
        /// </summary>
        EmpEtHrs,
        EmpEtATrk,
        EmpEtAMax,
        EmpEtAClr,
        EmpEtBTrk,
        EmpEtBMax,
        EmpEtBClr,
        EmpEtCTrk,
        EmpEtCMax,
        EmpEtCClr,
        EmpEtDTrk,
        EmpEtDMax,
        EmpEtDClr,
        EmpEtETrk,
        EmpEtEMax,
        EmpEtEClr,
        /// <summary>
        /// DefUDExpA to DefUDExpE follow at 50 to 54.
        /// </summary>
        DefUDExpA,
        DefUDExpB,
        DefUDExpC,
        DefUDExpD,
        DefUDExpE,
        CPPExempt,
        JobCatId,
        LangPref,
        ModVer,
        RPPRegNo,
        EmpCode,
        PenAdj,
        AdrProvCD,
        ExpGrpId,
        QpipIns,
        VacOnVac,
        /// <summary>
        /// The AuditStamp members sit at 66 to 69, so AdditionalQueTax and Email after them are 70
        /// and 71.
        /// </summary>
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        AdditionalQueTax,
        Email
    }
}
