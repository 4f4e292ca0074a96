/*
 * Three nested interfaces for inventory report selection. The base holds item type and inactive
 * settings, the second adds location options, and the third adds a setting for the unit quantities
 * are reported in.
 */
namespace Simply.Domain.Reports.InventoryReports
{
    public interface IInvtSelectFrom
    {
        short InventoryTypeRdBtn { get; set; }
        int IncludeInactiveChkId { get; }
        InvtSelectFrom InventorySelect { get; }
    }

    public interface IInvtSelectFromWithLocation : IInvtSelectFrom
    {
        int ShowLocationCheckBoxIndx { get; }
        short GroupByLocationRdBtn { get; set; }
    }

    public interface IInvtSelectFromWithLocUnit : IInvtSelectFromWithLocation
    {
        short ReportQuantitiesInUnit { get; set; }
    }
}
