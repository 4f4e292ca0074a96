/*
 * Names properties numbered 0 to 48: GrpExpId at 0, then AcId and DpId pairs for Hol, Reg, Ovt,
 * Ovt2 and Inc A to Inc T.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum GroupExpenseIncomeAcctsProperty
    {
        GrpExpId,
        HolAcId,
        HolDpId,
        RegAcId,
        RegDpId,
        OvtAcId,
        OvtDpId,
        Ovt2AcId,
        Ovt2DpId,
        /// <summary>
        /// Each Inc letter takes two slots, AcId then DpId, so for letter n (with A as 0) the AcId
        /// is 9 plus 2n. For IncT, n is 19, which gives IncTAcId 47 and IncTDpId 48.
        /// </summary>
        IncAAcId,
        IncADpId,
        IncBAcId,
        IncBDpId,
        IncCAcId,
        IncCDpId,
        IncDAcId,
        IncDDpId,
        IncEAcId,
        IncEDpId,
        IncFAcId,
        IncFDpId,
        IncGAcId,
        IncGDpId,
        IncHAcId,
        IncHDpId,
        IncIAcId,
        IncIDpId,
        IncJAcId,
        IncJDpId,
        IncKAcId,
        IncKDpId,
        IncLAcId,
        IncLDpId,
        IncMAcId,
        IncMDpId,
        IncNAcId,
        IncNDpId,
        IncOAcId,
        IncODpId,
        IncPAcId,
        IncPDpId,
        IncQAcId,
        IncQDpId,
        IncRAcId,
        IncRDpId,
        IncSAcId,
        IncSDpId,
        IncTAcId,
        IncTDpId,
    }
}
