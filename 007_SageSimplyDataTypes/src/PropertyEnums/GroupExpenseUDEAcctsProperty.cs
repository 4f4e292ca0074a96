/*
 * Names properties numbered 0 to 10: GrpExpId at 0, then AcId and DpId pairs for UDA to UDE, so
 * UDAEAcId is 1 and UDEEDpId is 10.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum GroupExpenseUDEAcctsProperty
    {
        GrpExpId,
        UDAEAcId,
        UDAEDpId,
        UDBEAcId,
        UDBEDpId,
        UDCEAcId,
        UDCEDpId,
        UDDEAcId,
        UDDEDpId,
        UDEEAcId,
        UDEEDpId,
    }
}
