using System;
using System.Xml;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Reads the tables of the data file through the reader library (COM). A record is handed out as
  /// XML, one element per field.
  /// </summary>
  public class OfficeQReader : IReader
  {
    private global::Interop.OfficeQ6.IReader m_reader;

    /// <summary>
    /// Opens a reading session for the named application on the file the library has checked
    /// </summary>
    public OfficeQReader(string appName)
    {
      m_reader = new global::Interop.OfficeQ6.ReaderClass();
      int result = m_reader.Open(ref appName);
      if (result != 0)
      {
        m_reader.Done();
        m_reader = null;
        throw new QBLoadingErrorException(((OfficeQErrorCode)result).ToString());
      }
    }

    /// <summary>
    /// The library has read every table by the time the session is open
    /// </summary>
    public bool IsStillCaching
    {
      get { return false; }
    }

    public bool IsDataAvaliable(RepresentativeQBTables table)
    {
      return m_reader != null;
    }

    public int GetRecordCount(RepresentativeQBTables table)
    {
      return m_reader.GetRecordCount((int)table);
    }

    public bool FindRecordByPosition(RepresentativeQBTables table, int position, ref string record)
    {
      record = m_reader.GetRecord((int)table, position);
      return record != null;
    }

    public string GetColumnValue(string record, string column)
    {
      XmlDocument document = new XmlDocument();
      document.LoadXml(record);
      XmlElement field = document.DocumentElement[column];
      return field == null ? null : field.InnerText;
    }

    public void Dispose()
    {
      if (m_reader != null)
      {
        m_reader.Done();
        m_reader = null;
      }
    }
  }
}
