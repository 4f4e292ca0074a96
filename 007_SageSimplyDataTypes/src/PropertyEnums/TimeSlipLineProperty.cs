/*
 * Declares a 34-member enum whose implicit values follow declaration order, from TimeSlipRecordID
 * at 0 to AuditStamp_OrgId at 33.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum TimeSlipLineProperty
  {
    TimeSlipRecordID,
    TimeSlipLineID,
    LineNumber,
    CustomerID,
    CustomerName,
    InventoryID,
    InventoryPartCode,
    InventoryDescription,
    BillingStatus,
    InvoicingType,
    Chargeable,
    ActualTime,
    BillableTime,
    Price,
    BillableAmount,
    InvoicedAmount,
    FlatFeeAmount,
    CurrencyID,
    OnInvoice,
    Purgeable,
    InventTrackingRecordID,
    InventTrackingLineNumber,
    EmployeePaidTime,
    EmployeePayRate,
    EmployeePayStatus,
    EstimatedRate,
    ActualRate,
    PayrollDetailID,
    Allocated,
    AllocationMethod,
    /// <summary>
    /// The four AuditStamp_ members come last, at 30 to 33, so any member added above them shifts
    /// their values.
    /// </summary>
    AuditStamp_Date,
    AuditStamp_Time,
    AuditStamp_UserId,
    AuditStamp_OrgId
  }
}
