/*
 * Names properties numbered 0 to 14: GrpExpId at 0, then AcId and DpId pairs. Each AcId is
 * therefore odd and each DpId even, for example UicEAcId 1 and QpipEDpId 14.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum GroupExpenseTaxAcctsProperty
    {
        GrpExpId,
        UicEAcId,
        UicEDpId,
        CppEAcId,
        CppEDpId,
        WcbEAcId,
        WcbEDpId,
        EhtEAcId,
        EhtEDpId,
        QppEAcId,
        QppEDpId,
        QhipEAcId,
        QhipEDpId,
        QpipEAcId,
        QpipEDpId
    }
}
