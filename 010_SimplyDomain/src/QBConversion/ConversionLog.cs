/*
 * Writes a plain text log of a QuickBooks conversion through a single shared instance. CreateLog
 * builds the file path from the conversion parameters, replaces any existing file and writes a
 * start line. WriteModuleRecords then appends a module heading and one done or failed line per
 * record, with the text taken from localised resources keyed by the module. WriteComplete or
 * WriteConcellation appends the closing line, and whichever runs first marks the log complete so
 * the other writes nothing. All state is static, so every caller sees the same path and flags.
 */
using System;
using System.IO;
using Simply.Domain.Utility;
using System.Collections.Generic;

namespace Simply.Domain.QBConversion
{
  public class ConversionLog
  {
    private static ConversionLog m_log = null;
    private static string m_path;
    /// <summary>
    /// Set once the log file has been created; CreateLog does nothing while it is true, and a
    /// failed creation leaves it false so a later call tries again.
    /// </summary>
    private static bool m_created = false;
    /// <summary>
    /// Shared by WriteComplete and WriteConcellation, so only one closing line is written unless
    /// LogCompleted is reset.
    /// </summary>
    private static bool m_complete = false;
    private static object m_syncLock = new Object();
    /// <summary>
    /// Separate locks guard creating the file and appending to it; m_syncLock only guards creating
    /// the instance.
    /// </summary>
    private static object m_createLock = new Object();
    private static object m_writeLock = new Object();

    private ConversionLog()
    {
      // The constructor runs once, from Instance, so these resets happen only on first use.
      m_path = "";
      m_created = false;
      m_complete = false;
    }

    public static ConversionLog Instance()
    {
      lock (m_syncLock)
      {
        // The null check sits inside the lock, so two threads calling Instance at the same time
        // get the same object.
        if (m_log == null)
        {
          m_log = new ConversionLog();
        }
      }
      return ConversionLog.m_log;
    }

    #region Public Properties

    /// <summary>
    /// The full path to the Newly created log file
    /// </summary>
    public string FilePath
    {
      get { return m_path; }
      // Setting FilePath redirects later appends without creating the file.
      set { m_path = value; }
    }

    /// <summary>
    /// Has the log been completed
    /// </summary>
    public bool LogCompleted
    {
      get { return m_complete; }
      // Setting this back to false lets the next WriteComplete or WriteConcellation write again.
      set { m_complete = value; }
    }

    /// <summary>
    /// Has the log been created
    /// </summary>
    public bool LogCreated
    {
      get { return m_created; }
      // Setting this to false makes the next CreateLog rebuild the path, then delete and recreate
      // the file.
      set { m_created = value; }
    }

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Creates the conversion log
    /// </summary>
    public bool CreateLog()
    {
      try
      {
        lock (m_createLock)
        {
          if (!m_created)
          {
            // The parts are joined with no separator added, so C:\Data\ + Books + .EXT gives
            // C:\Data\Books.EXT\QBImportLog.txt; the folder value must end with its own separator.
            m_path = QuickBooksConversionParameters.Instance().SimplyCompanyFolder + QuickBooksConversionParameters.Instance().SimplyCompanyName +
              QuickBooksConversionParameters.Instance().SimplyDataExt + "\\QBImportLog.txt";

            if (File.Exists(m_path))
            {
              File.Delete(m_path);
            }
            using (StreamWriter fs = File.CreateText(m_path))
            {
              // Marked created as soon as File.CreateText succeeds, before the header lines are
              // written.
              m_created = true;

              fs.WriteLine(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Start"));

              // WriteLine adds its own line break after the \n, so two line breaks follow the
              // start message.
              fs.WriteLine("\n");
            }
          }
        }//lock

        // Returns true both when the file was just made and when it already existed; any
        // exception, such as a missing folder, returns false.
        return true;
      }
      catch (Exception)
      {
        //log could not be created, just continue with conversion.
        return false;
      }
    }

    /// <summary>
    /// This method will write a record in the list of records imported from the passed in component
    /// </summary>
    public void WriteModuleRecords(Dictionary<string, bool> records, ConversionDateType module)
    {
      // Appends under the write lock so module blocks from different threads do not interleave;
      // FilePath must already be set, since a StreamWriter on an empty path throws.
      lock (m_writeLock)
      {
        using (StreamWriter fs = new StreamWriter(FilePath, true))
        {
          fs.WriteLine(GetModuleLeadingString(module));

          foreach (KeyValuePair<string, bool> record in records)
          {
            // Each key is the record's display text (for budgets, the account number), and each
            // value says whether that record saved.
            fs.WriteLine(GetRecordImportString(module, record.Key, record.Value));
          }

          fs.WriteLine(""); //write a blank line
        }
      }
    }

    /// <summary>
    /// Writes the complete statement to the logs if it has not already been completed
    /// </summary>
    public void WriteComplete()
    {
      lock (m_writeLock)
      {
        // Skipped once either closing message has been written.
        if (!m_complete)
        {
          using (StreamWriter fs = new StreamWriter(FilePath, true))
          {
            fs.WriteLine(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Complete"));
          }
          m_complete = true;
        }//if
      }//lock
    }

    /// <summary>
    /// Writes a message for when the conversion is cancelled (in the middle of some other type of save)
    /// </summary>
    public void WriteConcellation()
    {
      lock (m_writeLock)
      {
        if (!m_complete)
        {
          using (StreamWriter fs = new StreamWriter(FilePath, true))
          {
            fs.WriteLine(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Cancel"));
          }
          m_complete = true;
        }//if
      }//lock
    }

    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Maps a module to its heading; any module without a case gets the errors text instead.
    /// </summary>
    private string GetModuleLeadingString(ConversionDateType mod)
    {
      switch (mod)
      {

        case ConversionDateType.Vendors:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Vendor");
        case ConversionDateType.Customers:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Customer");
        case ConversionDateType.Employees:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Employee");
        case ConversionDateType.InventoryItems:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Item");
        case ConversionDateType.Jobs:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Project");
        case ConversionDateType.Accounts:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Account");
        case ConversionDateType.Budgets:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Budget");
        case ConversionDateType.Company:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Company");
        case ConversionDateType.Currency:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Currency");
        case ConversionDateType.UnpaidARInvoices:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_UnpaidARInvoice");
        case ConversionDateType.UnpaidAPInvoices:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_UnpaidAPInvoice");
        default:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Errors");
      }
    }

    /// <summary>
    /// Picks the done or failed format for the module and puts name into its {0} slot; a module
    /// without a case returns the errors text with no name.
    /// </summary>
    private string GetRecordImportString(ConversionDateType mod, string name, bool imported)
    {
      switch (mod)
      {
        case ConversionDateType.Vendors:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_VendRec_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_VendRec_Fail"), name);
        case ConversionDateType.Customers:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_CustRec_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_CustRec_Fail"), name);
        case ConversionDateType.InventoryItems:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_ItemRec_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_ItemRec_Fail"), name);
        case ConversionDateType.Employees:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_EmployeeRec_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_EmployeeRec_Fail"), name);
        case ConversionDateType.Jobs:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_ProjectRec_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_ProjectRec_Fail"), name);
        case ConversionDateType.Accounts:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_AccountRec_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_AccountRec_Fail"), name);
        case ConversionDateType.Budgets:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_BudgetRec_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_BudgetRec_Fail"), name);
        case ConversionDateType.Company:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_CompSettings_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_CompSettings_Fail"), name);
        case ConversionDateType.Currency:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Currency_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Currency_Fail"), name);
        case ConversionDateType.UnpaidARInvoices:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_UnpaidARInvoiceRec_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_UnpaidARInvoiceRec_Fail"), name);
        case ConversionDateType.UnpaidAPInvoices:
          if (imported)
          {
            return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_UnpaidAPInvoiceRec_Done"), name);
          }
          return String.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_UnpaidAPInvoiceRec_Fail"), name);
        default:
          return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConvLog_Errors");

      }
    }

    #endregion Private Methods
  }
}
