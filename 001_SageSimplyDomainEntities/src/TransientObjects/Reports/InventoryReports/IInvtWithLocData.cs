/*
 * Settable InventId and InvLocId for report rows that carry both ids.
 */
namespace Sage.Simply.Domain.Entities.TransientObjects.Reports.InventoryReports {
  public interface IInvtWithLocData {
    int InventId { get; set; }
    int InvLocId { get; set; }
  }
}
