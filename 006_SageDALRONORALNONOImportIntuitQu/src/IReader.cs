using System;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Record level access to the tables of a connected data file
  /// </summary>
  public interface IReader : IDisposable
  {
    /// <summary>
    /// True while the reader is still loading tables in the background
    /// </summary>
    bool IsStillCaching { get; }

    /// <summary>
    /// True once the records of the table can be read
    /// </summary>
    bool IsDataAvaliable(RepresentativeQBTables table);

    /// <summary>
    /// Number of records in the table
    /// </summary>
    int GetRecordCount(RepresentativeQBTables table);

    /// <summary>
    /// Gets the record at a position of the table; false if there is none
    /// </summary>
    bool FindRecordByPosition(RepresentativeQBTables table, int position, ref string record);

    /// <summary>
    /// The value of a field of a record, or null when the record has no such field
    /// </summary>
    string GetColumnValue(string record, string column);
  }
}
