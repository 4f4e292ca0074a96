using System.IO;
using System;
using System.Threading;

using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// This class is responsible for opening up a connection to the QuickBooks database
  /// and returning the appropriate type of underlying reader
  /// </summary>
  public class QuickBooksConnection
  {
    #region Fields

    private IReader m_reader;
    private string m_dataFile;
    private string m_currentDatabaseVersion;
    private volatile bool m_isConnectionOpen;

    private static string m_blockDatbaseName;
    private static volatile bool m_shouldBlockUntilOpen;
    #endregion

    #region Prorperties

    /// <summary>
    /// Gets the current database version read from the MotBase.dll
    /// </summary>
    public string CurrentDatabaseVersion
    {
      get { return m_currentDatabaseVersion; }
      private set { m_currentDatabaseVersion = value; }
    }

    /// <summary>
    /// Don't allow outside modifications
    /// </summary>
    public IReader Reader
    {
      get { return m_reader; }
      private set { m_reader = value; }
    }

    /// <summary>
    /// Public constructor
    /// </summary>
    /// <param name="datafile">Name of the QB datafile (must include the complete path)</param>
    public QuickBooksConnection(string datafile)
    {
      m_dataFile = datafile;
      // Opening a connection reads the file's version through COM at once and throws if the file
      // is not supported.
      m_reader = GetReader(datafile);
    }

    /// <summary>
    /// Name of the data file being read...
    /// </summary>
    public string DataFile
    {
      get { return m_dataFile; }
      set 
      { 
        m_dataFile = value;
        if (m_reader != null)
        {
          // The old reader is disposed before the replacement is made; if GetReader throws,
          // m_reader still refers to the disposed reader.
          m_reader.Dispose();
        }
        m_reader = GetReader(m_dataFile); 
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// This is the API, which Intuit has exposed to
    /// determinie the database version...
    /// </summary>
    /// <param name="filename"></param>
    /// <returns></returns>
    protected string GetVersion(string filename)
    {
      string command = "qbw_file_year;" + filename;
      global::Interop.OfficeQ6.IReader officeQ6Reader = new global::Interop.OfficeQ6.ReaderClass();
      // Diag takes a "qbw_file_year;<path>" command and returns either a year string or a status
      // word such as NORECOG, NOEXIST or NOSHARE.
      string version = officeQ6Reader.Diag(ref command);
      // Special Case...QBXML does not seem to guarantee a stable version number.
      // for e.g. the MotBase.dll can return 2003 with R0,R1,R2,R3 appending the number
      if (Char.IsDigit(version, 0))
      {
        // Trims a version with a release suffix down to its four-digit year, for example "2003R2"
        // becomes "2003".
        version = version.Head(4);
      }
      officeQ6Reader.Done();
      officeQ6Reader = null;
      return version;
    }
   
    /// <summary>
    /// Figures out the version of the QuickBooks data file and returns 
    /// an appropriate reader...
    /// </summary>
    /// <param name="filename"></param>
    /// <returns></returns>
    protected virtual IReader GetReader(string filename)
    {
      IReader reader = null;

      string version = m_currentDatabaseVersion = GetVersion(filename);
      switch (version)
      {
        case "NORECOG":
          {
            throw new QuickBookFileFormatException("File specified is not a QuickBooks data file (or) is corrupt");
          }
        case "NOEXIST":
          {
            // NOEXIST throws only for a non-empty file name; an empty name falls through to the
            // 2006/2007 reader.
            if (filename != string.Empty)
            {
              throw new FileNotFoundException("Filename " + filename + " not found");
            }
          }
          goto case "2007";
        case "1996":
        case "1997":
        case "1998":
        case "1999":
        case "2000":
        case "2001":
        case "2002":
        case "2003":
        case "2004":
        case "2005":
          {
            reader = new OfficeQReader("Sage Intuit Conversion Wizard");
            IsOpen = true;
            break;
          }
        case "NOSHARE":
          {
            // NOSHARE means the file is in use; it is opened with the newer reader and the
            // reported version becomes "In Use".
            m_currentDatabaseVersion = "In Use";
          }
          goto case "2007";
        case "2006":
        case "2007":
          {
            reader = new OfficeQ6Reader("Sage Intuit Conversion Wizard");
            IsOpen = true;
            break;
          }
        default:
          {
            throw new QuickBookFileFormatException(
              string.Format("No supported readers available for reading QB Version: {0}", m_currentDatabaseVersion));
          }
      }

      return reader;
    }

    /// <summary>
    /// True if the connection is open
    /// </summary>
    public bool IsOpen
    {
      
      get { return m_isConnectionOpen; }
      private set { m_isConnectionOpen = value; }
    }

    /// <summary>
    /// Closes an existing conncetion to the database...
    /// </summary>
    public void Close()
    {
      if (m_isConnectionOpen && m_reader != null)
      {
        if (m_reader.IsStillCaching)
        {
          throw new InvalidOperationException("You cannot close a connection when the database is still being read!");
        }
        m_reader.Dispose();
        m_isConnectionOpen = false;
      }
    }

    /// <summary>
    /// This method queues a worker that keeps polling the database specified
    /// as a parameter until it reports being in use, then calls the handler
    /// </summary>
    /// <param name="database"></param>
    /// <param name="handler"></param>
    public static void BlockUntilOpenAsync(string database, BlockUntilOpenHandler handler)
    {
      // Static, so a second call before the worker runs changes which database the first call
      // polls.
      m_blockDatbaseName = database;
      ThreadPool.QueueUserWorkItem(new WaitCallback(BlockUntilOpen), handler);
    }

    private static void BlockUntilOpen(object state)
    {
      BlockUntilOpenHandler handler = (BlockUntilOpenHandler)state;
      
      m_shouldBlockUntilOpen = true;

      QuickBooksConnection tempConnection;
      try
      {
        tempConnection = new QuickBooksConnection(m_blockDatbaseName);
      }
      catch (FileNotFoundException)
      {
        m_shouldBlockUntilOpen = false;
        return;
      }
      catch (QuickBookFileFormatException)
      {
        m_shouldBlockUntilOpen = false;
        return;
      }
      // Polls every two seconds until the file reports NOSHARE (in use) or
      // EndBlockUntilOpen(false) is called.
      while ((tempConnection.GetVersion(m_blockDatbaseName) != "NOSHARE")
            && m_shouldBlockUntilOpen)
      {
        Thread.Sleep(2000);
      }

      tempConnection.Close();

      // The handler is called only if polling was not cancelled in the meantime.
      if (m_shouldBlockUntilOpen && handler != null && handler.GetInvocationList().Length > 0)
      {
        handler();      
      }
      m_shouldBlockUntilOpen = false;
    }

    public static void EndBlockUntilOpen(bool block)
    {
      // Passing false cancels any polling loop that is running.
      m_shouldBlockUntilOpen = block;
    }

    #endregion
  }

}
