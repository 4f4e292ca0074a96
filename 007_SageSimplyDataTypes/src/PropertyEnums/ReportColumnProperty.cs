/*
 * Names report column fields 0 to 6. None has no number, so it takes 7 rather than 0, and
 * default(ReportColumnProperty) is ReportOptionsID.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ReportColumnProperty
    {
        ReportOptionsID = 0,
        UserId = 1,
        ReportId = 2,
        ID = 3,
        Selected = 4,
        ColCharWidth = 5,
        Order = 6,
        None
    }
}
