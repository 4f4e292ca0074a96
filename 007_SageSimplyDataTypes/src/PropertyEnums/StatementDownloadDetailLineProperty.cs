/*
 * Declares a nine-member enum, from Id at 0 to Desc at 8.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum StatementDownloadDetailLineProperty
  {
    Id,
    SDHdrId,
    Posted,
    Posted1,
    Amount,
    FITID,
    TrnType,
    ChkRefNum,
    Desc
  }
}
