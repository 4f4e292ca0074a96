/*
 * Wraps desktop domain models and a shared database connection behind small SDK-facing classes
 * that take 1-based line numbers and plain strings, doubles and booleans. Most wrappers build or
 * receive one domain model in their constructor and forward property reads and writes to it.
 * Several commit through a Save that calls the model's OnOKClicked with a fresh CancelEventArgs
 * and read success as the absence of a cancel. Several setters route exceptions to
 * SDKInstanceManager.HandleSDKException instead of throwing. SDKDatabaseUtility keeps the DataSet
 * from its last select so later getters read from it, and the two concrete exception classes
 * supply the Type and MessageId that SDKAlertException uses for its developer message.
 */
using System;
using System.ComponentModel;
using Sage.Simply.Domain.Entities;
using SimplySDK.Support;
using System.Data;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

//********************************************************
//
// 	File:			SDK_DesktopMobile.cs
//
// 	Description:		Generated file with source code for the
//				Desktop / Mobile version of the SDK. 
//
//	Version 16.0.0 A
//
//*******************************************************
//

namespace SimplySDK
{
#region SimplyErrorMessageException
    /// <summary>
    /// Reports an error that carries a domain message id; Type is "Error", and the method name
    /// passed in is stored through the protected SDKMethod so MessageForSDKDevelopment can name it.
    /// </summary>
    public class SimplyErrorMessageException : SDKAlertException
    {
        public SimplyErrorMessageException(string message, string method, Simply.Domain.Utility.SimplyMessageId messageId) : base(message)
        {
            m_messageId = messageId;
            base.SDKMethod = method;
        }
        public override string Type
        {
            get { return "Error"; }
        }
        public override Simply.Domain.Utility.SimplyMessageId MessageId
        {
            get { return m_messageId; }
        }
        
        Simply.Domain.Utility.SimplyMessageId m_messageId;
    }
#endregion

#region AlertNotImplementedException
       /// <summary>
       /// Signals an alert with no message id of its own: MessageId returns the enum's default
       /// value and Type is "Alert", so for method "M" MessageForSDKDevelopment reads "Alert
       /// messages have not been implemented for M - To display Alerts ...".
       /// </summary>
       public class AlertNotImplementedException : SDKAlertException
       {
        public AlertNotImplementedException(string message, string method) : base(message)
        {
            base.SDKMethod = method;
        }

        public override string Type
        {
            get { return "Alert"; }
        }

        public override Simply.Domain.Utility.SimplyMessageId MessageId
        {
            get { return default(Simply.Domain.Utility.SimplyMessageId); }
        }
       }
#endregion
}

namespace SimplySDK.Support
{    
#region SDKDatabaseUtility
    /// <summary>
    /// Runs raw SQL through GenericDLO on the connection manager's global operation, and every
    /// public call throws InvalidOperationException while the connection is closed. RunSelectQuery
    /// must come first: it stores its result in m_dataset, and the typed getters then read cells of
    /// that DataSet's first table by 0-based row and column until the next select replaces it.
    /// </summary>
    public class SDKDatabaseUtility
    {  
        /// <summary>
        /// Central cell reader for the typed getters. It returns null when no select has produced a
        /// DataSet, so each getter falls back to its default; otherwise it rejects an index equal
        /// to or past the row or column count, e.g. with 3 rows rowIndex 3 throws while 2 returns
        /// the last row.
        /// </summary>
        object GetDataFromLastSelectQuery(int rowIndex, int columnIndex)
        {
            if (ConnectionManager.Instance.IsConnectionOpen)
            {
                if (m_dataset != null)
                {
                    if (rowIndex >= m_dataset.Tables[0].Rows.Count)
                        throw new ArgumentOutOfRangeException("rowIndex is out of range");
                    if (columnIndex >= m_dataset.Tables[0].Columns.Count)
                        throw new ArgumentOutOfRangeException("columnIndex is out of range");
                    return m_dataset.Tables[0].Rows[rowIndex][columnIndex];
                }
                return null;
            }
            throw new InvalidOperationException("Database is not open");
        }

        public int RunSelectQuery(string query)
        {
            if (ConnectionManager.Instance.IsConnectionOpen)
            {
                // The previous DataSet is overwritten even when the call returns null, so the
                // getters then give their defaults rather than old rows.
                m_dataset = GenericDLO.Instance.RunSelectQuery(query, ConnectionManager.Instance.GlobalOperation);
                if(m_dataset != null)
                    return m_dataset.Tables[0].Rows.Count;
                return 0;
            }
            throw new InvalidOperationException("Database is not open");
        }

        /// <summary>
        /// Passes the query straight through and returns its single value; m_dataset is not
        /// touched, so the last select's rows stay readable.
        /// </summary>
        public object RunScalerQuery(string query)
        {
            if (ConnectionManager.Instance.IsConnectionOpen)
                return GenericDLO.Instance.RunScalerQuery(query, ConnectionManager.Instance.GlobalOperation);
            throw new InvalidOperationException("Database is not open");
        }

        /// <summary>
        /// Like RunScalerQuery this leaves m_dataset alone; the returned count is whatever
        /// GenericDLO reports for the statement.
        /// </summary>
        public int RunNonQuery(string query)
        {
            if (ConnectionManager.Instance.IsConnectionOpen)
                return GenericDLO.Instance.RunNonQuery(query, ConnectionManager.Instance.GlobalOperation);
            throw new InvalidOperationException("Database is not open");
        }

        /// <summary>
        /// The as-cast yields null for a DBNull cell or any non-string value, so only a missing
        /// DataSet produces string.Empty.
        /// </summary>
        public string GetStringFromLastSelectQuery(int rowIndex, int columnIndex)
        {
            object data = GetDataFromLastSelectQuery(rowIndex, columnIndex);
            if (data != null)
                return data as string;
            return string.Empty;
        }

        /// <summary>
        /// The cast is an unboxing, so it succeeds only when the cell holds a boxed short; an int
        /// column throws InvalidCastException here. DBNull and a missing DataSet both give 0.
        /// </summary>
        public short GetShortFromLastSelectQuery(int rowIndex, int columnIndex)
        {
            object data = GetDataFromLastSelectQuery(rowIndex, columnIndex);
            if (data != null && data != DBNull.Value)
                return (short)data;
            return 0;
        }

        /// <summary>
        /// Unboxes exactly an int, so a short or long cell throws InvalidCastException; DBNull and
        /// a missing DataSet both give 0.
        /// </summary>
        public int GetIntFromLastSelectQuery(int rowIndex, int columnIndex)
        {
            object data = GetDataFromLastSelectQuery(rowIndex, columnIndex);
            if (data != null && data != DBNull.Value)
                return (int)data;
            return 0;
        }

        /// <summary>
        /// Unboxes exactly a double, so a decimal or float cell throws InvalidCastException; DBNull
        /// and a missing DataSet both give 0.
        /// </summary>
        public double GetDoubleFromLastSelectQuery(int rowIndex, int columnIndex)
        {
            object data = GetDataFromLastSelectQuery(rowIndex, columnIndex);
            if (data != null && data != DBNull.Value)
                return (double)data;
            return 0;
        }

        /// <summary>
        /// The two empty cases differ: a DBNull cell gives null through the as-cast, while a
        /// missing DataSet gives DateTime.MinValue wrapped in a nullable.
        /// </summary>
        public DateTime? GetDateTimeFromLastSelectQuery(int rowIndex, int columnIndex)
        {
            object data = GetDataFromLastSelectQuery(rowIndex, columnIndex);
            if (data != null)
                return data as DateTime?;
            return new DateTime?(default(DateTime));
        }

        // For reporting solutions where we perform generic select queries in order to construct  
        // an Excel or Crystal report in FRX format from an XML report, the information in the dataset
        // resulting from our query (after calling "RunSelectQuery") will be required
        public DataSet GetDataSetFromLastSelectQuery()
        {
            // Returns the stored instance itself, so a caller that edits its rows changes what the
            // cell getters read afterwards; with no prior select it returns a new empty DataSet
            // that is not stored.
            if (ConnectionManager.Instance.IsConnectionOpen)
            {
                if (m_dataset == null)
                {
                    return new DataSet();
                }
                return m_dataset;
            }
            throw new InvalidOperationException("Database is not open");
        }

        /// <summary>
        /// Result of the last RunSelectQuery; null until one returns a DataSet, and shared by every
        /// getter of this instance.
        /// </summary>
        DataSet m_dataset;
    }
#endregion

#region InventSelectCategoryInfo
    /// <summary>
    /// Builds an inventory category selection model for an invoice: the journal's model must
    /// implement IJourWithLocation, or the constructor's cast throws InvalidCastException, and it
    /// seeds the finder model that the category model wraps.
    /// </summary>
    public class InventSelectCategoryInfo
    {
        public InventSelectCategoryInfo(InvoiceJournal invoiceJournal)
        {
            Simply.Domain.LedgersUtil.InventListFinderModel finderModel = new Simply.Domain.LedgersUtil.InventListFinderModel((Simply.Domain.Journals.IJourWithLocation)invoiceJournal.Model);
            m_model = new Simply.Domain.LedgersUtil.InventSelectCategoryModel(finderModel);
        }

        public Simply.Domain.LedgersUtil.InventSelectCategoryModel Model
        {
            get { return m_model; }
        }

        Simply.Domain.LedgersUtil.InventSelectCategoryModel m_model;
    }
#endregion

#region SerialNumberInfo
    /// <summary>
    /// Drives serial number entry for one invoice row through the row's serial number model.
    /// Callers use 1-based line numbers that map to index lineNum - 1 of SerialNumListDataLines,
    /// and the three counts come straight from the model's NumberRequired, NumberEntered and
    /// NumberRemain.
    /// </summary>
    public class SerialNumberInfo
    {
        public SerialNumberInfo(Simply.Domain.Journals.APARJournals.APARInvoiceRow row)
        {
            // Quantity should be set before we get here
            m_model = row.InvoiceUtility.CreateSerialNumModel(row);
            // Grid lines are set up before the counter is initialised, and both happen before any
            // getter can run.
            m_model.InitDataGridLines();
            m_model.InitSerialNumCounter();
        }        

        public int GetRequiredSerialNumbers()
        {
            return m_model.NumberRequired;
        }

        public int GetEnteredSerialNumbers()
        {
            return m_model.NumberEntered;
        }

        public int GetRemainingSerialNumbers()
        {
            return m_model.NumberRemain;
        }

        public int GetTotalLines()
        {
            return m_model.SerialNumListDataLines.Count;
        }

        public string GetSerialNumberStatus(int lineNum)
        {
            return GetLineByIndex(lineNum).Status;
        }

        public string GetSerialNumber(int lineNum)
        {
            return GetLineByIndex(lineNum).SerialNumberString;
        }

        public void SetSerialNumber(string serialNum, int lineNum)
        {
            try
            {
                // The length check against 52 runs first, so an over-long value reaches
                // HandleSDKException before any line changes.
                MiscStuff.VerifyStringLength(serialNum, 52);
                Simply.Domain.Support.SerialNumbers.SerialNumberLineGridData gridData = GetLineByIndex(lineNum);
                gridData.SetupNewSerialNumber(serialNum);
                if (lineNum == m_model.SerialNumListDataLines.Count)
                    m_model.AddOneLineAtPosition(lineNum);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
            }
        }

        public bool Save()
        {
            CancelEventArgs args = new CancelEventArgs();
            // The model gets a null sender and decides the outcome by setting Cancel; true is
            // returned only when it leaves Cancel false.
            m_model.OnOKClicked(null, args);
            return !args.Cancel;
        }

        /// <summary>
        /// Accepts 1 through Count; 0, negatives and larger values raise
        /// ArgumentOutOfRangeException, which is handed to HandleSDKException, and null is returned
        /// if that call returns.
        /// </summary>
        protected Simply.Domain.Support.SerialNumbers.SerialNumberLineGridData GetLineByIndex(int lineNum)
        {
            try
            {
                if (lineNum <= m_model.SerialNumListDataLines.Count && lineNum > 0)
                    return m_model.SerialNumListDataLines[lineNum - 1] as Simply.Domain.Support.SerialNumbers.SerialNumberLineGridData;
                throw new ArgumentOutOfRangeException("lineNum", "parameter should be between 1 and the number of serial numbers entered");
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return null;
            }
        }
 
        Simply.Domain.Support.SerialNumbers.SerialNumberModelBase m_model;
    }
#endregion

#region ShipmentTrackingInfo
    /// <summary>
    /// Edits the shipper and tracking number for an invoice through a TrackShipmentsModel created
    /// from the invoice model; the two enabled flags report what the model currently allows.
    /// </summary>
    public class ShipmentTrackingInfo
    {
        public ShipmentTrackingInfo(Simply.Domain.Journals.APARJournals.InvoiceModel invoiceModel)
        {
            m_model = new Simply.Domain.Journals.JournalSupport.TrackShipmentsModel(invoiceModel);
        }

        public bool ShipperBoxEnabled
        {
            get { return m_model.ShipperBoxEnabled; }
        }

        public bool TrackingNumberFieldEnabled
        {
            get { return m_model.TrackNumberEnabled; }
        }

        public string TrackingNumber
        {
            get { return m_model.ShipTrackNumber; }
            set 
            {
                // The write is skipped when the value equals the current one under ordinal
                // comparison, so assigning the same number leaves the model untouched.
                if (this.TrackingNumber != value)
                {
                    try
                    {
                        m_model.ShipTrackNumber = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other Save methods this returns nothing, so a cancel set by the model is not
        /// reported to the caller.
        /// </summary>
        public void Save()
        {
            object sender = new object();
            CancelEventArgs args = new CancelEventArgs();
            m_model.OnOKClicked(sender, args);
        }

        public void SelectShipper(string shipperName)
        {
            try
            {
                // Case-insensitive compare against the current shipper, using the untrimmed input;
                // selecting the same name in any casing changes nothing.
                if (string.Compare(shipperName, m_model.ShipperName, true) != 0)
                {
                    // The match uses the trimmed input, but the stored name comes from the list
                    // entry, e.g. input " abc " against entry "ABC" sets ShipperName to "ABC"
                    // along with that entry's id and web site.
                    foreach (Shipper shipper in m_model.ShipperList)
                        if (string.Compare(shipper.ShipName, shipperName.Trim(), true) == 0)
                        {
                            m_model.ShipperName = shipper.ShipName;
                            m_model.SelectedShipperID = shipper.Id;
                            m_model.ShipperWebSite = shipper.WebSite;
                            return;
                        }
 
                    // With no match the three fields are cleared to empty and 0 before
                    // InvalidEntryException is thrown and handed to HandleSDKException, so a
                    // failed selection leaves no shipper chosen.
                    m_model.ShipperName = "";
                    m_model.SelectedShipperID = 0;
                    m_model.ShipperWebSite = "";
                    throw new InvalidEntryException();
                }
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
            }
        }

        Simply.Domain.Journals.JournalSupport.TrackShipmentsModel m_model;
    }
#endregion

}

namespace SimplySDK
{
#region SDKAlertException
    /// <summary>
    /// Base of the SDK's alert exceptions: subclasses supply Type and MessageId and set SDKMethod,
    /// from which MessageForSDKDevelopment builds a hint naming the method to override on an
    /// SDKAlert subclass.
    /// </summary>
    public abstract class SDKAlertException : SDKException
    {
        public SDKAlertException(string message) : base(message)
        {            
        }

        public string MessageForSDKDevelopment
        {
            get { return Type + " messages have not been implemented for " + SDKMethod + " - To display " + Type + "s instead of catching exceptions, subclass from the SDKAlert class, override the " + SDKMethod + " method, and pass the object to SDKInstanceManager.SetAlertImplementation()"; }
        }

        protected string SDKMethod
        {
            get { return m_SDKmethod; }
            set { m_SDKmethod = value; }
        }

        public abstract Simply.Domain.Utility.SimplyMessageId MessageId
        {
            get;
        }

        public abstract string Type
        {
            get;
        }
        

        string m_SDKmethod;       
    }
#endregion

}

namespace SimplySDK.Support
{
#region JournalEntryInfo
    /// <summary>
    /// Reads a journal entry edit's account lines and their project allocations by 1-based line
    /// numbers.
    /// </summary>
    public class JournalEntryInfo
    {
        public JournalEntryInfo(JourEdit edit)
        {
            m_edit = edit;
        }
        
        public double DebitTotal
        {
            get 
            {
                // TabSum fills both debit and credit totals over the account lines in one pass;
                // each of the two properties calls it again and keeps only its own side, passed
                // through Money before Amount is returned.
                double dblDebits = 0.0;
                double dblCredits = 0.0;
                m_edit.TabSum(m_edit.JEntAcctEdits, ref dblDebits, ref dblCredits);
                return new Money(dblDebits).Amount;
            }
        }

        public double CreditTotal
        {
            get 
            {
                double dblDebits = 0.0;
                double dblCredits = 0.0;
                m_edit.TabSum(m_edit.JEntAcctEdits, ref dblDebits, ref dblCredits);
                return new Money(dblCredits).Amount;
            }
        }

        public int NumberOfAccountLines()
        {
            return m_edit.JEntAcctEdits.Count;                      
        }

        public int NumberOfProjectLines(int acctLineNum)
        {
            // An out-of-range account line gives 0 here rather than an exception.
            if (AccountLineNumNotInRange(acctLineNum)) 
                return 0;
            
            return GetAccountLine(acctLineNum).JEntProjEdits.Count;        
        }
        
        public string GetProjectName(int acctLineNum, int projectLineNum)
        {
            JEntAcctEdit acctLine  = GetAccountLine(acctLineNum);
            // projectLineNum is 1-based and converted to the 0-based position the account line
            // expects; the project id is then turned into its name through ProjectListRecMgr.
            JEntProjEdit projLine = acctLine.GetJEntProjLineAtPosition(projectLineNum - 1);
            return ProjectListRecMgr.Instance.GetRecNamById(projLine.ProjectID);
        }

        public double GetProjectAllocAmountHome(int acctLineNum, int projectLineNum)
        {
            JEntAcctEdit acctLine = GetAccountLine(acctLineNum);
            JEntProjEdit projLine = acctLine.GetJEntProjLineAtPosition(projectLineNum - 1);
            return projLine.HomeAmount.Amount;
        }

        public double GetProjectAllocAmountForeign(int acctLineNum, int projectLineNum)
        {
            JEntAcctEdit acctLine = GetAccountLine(acctLineNum);
            JEntProjEdit projLine = acctLine.GetJEntProjLineAtPosition(projectLineNum - 1);
            return projLine.ForeignAmount.Amount;
        }

        public string GetAccountNumber(int lineNum)
        {
            return GetAccountLine(lineNum).AccountNum.GetNumberString();
        }

        public double GetDebitAmount(int lineNum)
        {
            JEntAcctEdit acctLine = GetAccountLine(lineNum);
            // AccountRanges decides from the account number and signed home amount whether the
            // line raises the balance; if so the absolute amount is the debit, otherwise 0, e.g. a
            // line of -50 that does not raise the balance gives debit 0 here and credit 50 in
            // GetCreditAmount.
            if (AccountRanges.Instance.BalanceIncrease(acctLine.AccountNum, acctLine.HomeAmount.Amount))
                return Sage.Simply.Common.MiscDll.Fabs(acctLine.HomeAmount.Amount);
            return 0;
        }

        public double GetForeignAmount(int lineNum)
        {
            // Unlike the debit and credit getters, the foreign amount is not split by side; only
            // its absolute value is returned.
            return Sage.Simply.Common.MiscDll.Fabs(GetAccountLine(lineNum).ForeignAmount.Amount);
        }

        public double GetCreditAmount(int lineNum)
        {
            JEntAcctEdit acctLine = GetAccountLine(lineNum);
            if (!AccountRanges.Instance.BalanceIncrease(acctLine.AccountNum, acctLine.HomeAmount.Amount))
                return Sage.Simply.Common.MiscDll.Fabs(acctLine.HomeAmount.Amount);
            return 0;
        }

        JEntAcctEdit GetAccountLine(int lineNum)
        {
            // Gives null for a line number that AccountLineNumNotInRange rejects, otherwise the
            // entry at lineNum - 1.
            return !AccountLineNumNotInRange(lineNum) ? (JEntAcctEdit)m_edit.JEntAcctEdits[lineNum - 1] : null;
        }

        bool AccountLineNumNotInRange(int lineNum)
        {
            return MiscStuff.LineNotInRange(m_edit.JEntAcctEdits, lineNum);
        }

        JourEdit m_edit;
    }
#endregion

#region CurrencyUtil
    /// <summary>
    /// Linear lookups in the currency list; each returns the first exact, case-sensitive match or
    /// null when none matches.
    /// </summary>
    public class CurrencyUtil
    {
        public static CurrencyInfo GetCurrencyByCurrencySymbol(string currencyCode)
        {
            // Matches on CurrCode.
            foreach (CurrencyInfo info in Currencies.Instance.CurrencyInfoList)
                if (info.CurrCode == currencyCode)
                    return info;

            return null;
        }

        public static CurrencyInfo GetCurrencyByCurrencyDescription(string currencyDesc)
        {
            foreach (CurrencyInfo info in Currencies.Instance.CurrencyInfoList)
                if (info.Description == currencyDesc)
                    return info;

            return null;
        }
    }
#endregion

#region AdditionalInfo
    /// <summary>
    /// Edits the extra comment and date attached to a journal through an AdditionalInfoModel built
    /// from the journal's model.
    /// </summary>
    public class AdditionalInfo
    {
        public AdditionalInfo(Journal journal)
        {
            m_model = new Simply.Domain.Journals.JournalSupport.AdditionalInfoModel(journal.Model);
        }
        
        public void SetAdditionalComment(string comment)
        {
            try
            {
                // Length limit of 39; longer text goes to HandleSDKException and the stored
                // comment stays as it was.
                MiscStuff.VerifyStringLength(comment, 39);
                m_model.FieldString = comment;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
            }
        }

        public string GetAdditionalComment()
        {
            return m_model.FieldString;
        }

        public void SetAdditionalDate(string date)
        {
            try
            {
                // The text is stored first and GetDate then reads it into the model's date, so a
                // rejected date string surfaces through HandleSDKException with the text already
                // assigned.
                m_model.Date.DateString = date;
                m_model.Date.GetDate();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
            }
        }

        public string GetAdditionalDate()
        {
            return m_model.Date.DateString;
        }

        public int GetAddtionalDateYear()
        {
            // Date.Value throws InvalidOperationException when the model holds no date, and the
            // month and day getters behave the same way.
            return m_model.Date.Date.Value.Year;
        }

        public int GetAddtionalDateMonth()
        {
            return m_model.Date.Date.Value.Month;
        }

        public int GetAddtionalDateDay()
        {
            return m_model.Date.Date.Value.Day;
        }

        public bool Save()
        {
            CancelEventArgs args = new CancelEventArgs();
            // A cancel set by the model on args makes this method return false.
            m_model.OnOKClicked(null, args);
            return !args.Cancel;
        }

        Simply.Domain.Journals.JournalSupport.AdditionalInfoModel m_model;        
    }
#endregion

#region ProjAllocJournal
    /// <summary>
    /// Adds project allocation to journals whose Model is a JournalToAllocModel; the AllocJournal
    /// cast throws InvalidCastException for any other model. Line numbers are 1-based and shifted
    /// to 0-based for the model.
    /// </summary>
    public abstract class ProjAllocJournal : Journal
    {
        Simply.Domain.Journals.JournalToAllocModel AllocJournal
        {
            get { return (Simply.Domain.Journals.JournalToAllocModel)Model; }
        }
        
        public bool IsLineAllocatable(int lineNum)
        {
            return AllocJournal.AllocModel.EnableAllocate(lineNum - 1);
        }

        public ProjectAllocation AllocateLines(int lineNum)
        {
            // Returns null when the model refuses allocation for that line.
            return ProjectAllocation.AllocateLine(lineNum, AllocJournal.AllocModel);
        }        
    }    
#endregion

#region ProjectAllocation
    /// <summary>
    /// Edits project allocation lines for one journal line through a ProjectAllocModel. Setters
    /// mimic grid edits, ignore out-of-range 1-based line numbers, and skip amount or percent when
    /// the model marks that column read-only.
    /// </summary>
    public class ProjectAllocation
    {
        public ProjectAllocation(Simply.Domain.Journals.ProjectAlloc.ProjectAllocModel model)
        {
            m_model = model;
            // Allocation lines are initialised as soon as the wrapper is made, so the getters see
            // them.
            m_model.InitializeAllocLines();
        }
        
        public bool AllocateToAll
        {
            get { return m_model.AllocEntireJour; }
            set { m_model.AllocEntireJour = value; }
        }

        public bool IsOKEnabled
        {
            get { return m_model.EnableOKButton; }
        }

         public string AvailableAmount
        {
            get { return m_model.AmountString; }
        }

        public string RemainingPercent
        {
            get { return m_model.RemainingString; }
        }

        public bool IsAllocLineValid(int lineNum)
        {
            Simply.Domain.Utility.GridValidEventArgs args = new Simply.Domain.Utility.GridValidEventArgs();
            // Valid starts true and the model's line validator may set it false; the line is taken
            // at lineNum - 1 without a range check.
            args.Valid = true;
            args.SelectedLine = m_model.ProjAllcLines[lineNum - 1];
            m_model.AllocateLine_ValidLine(null, args);
            return args.Valid == true;
        }

        public static ProjectAllocation AllocateLine(int lineNum, Simply.Domain.Journals.ProjectAlloc.ProjectAllocModel model)
        {
            // CurrentRow is set before CanAllocateCurrentLine is asked, so the check and the new
            // wrapper both work on that row; null means the line cannot be allocated.
            model.CurrentRow = lineNum - 1;
            if (model.CanAllocateCurrentLine(lineNum - 1))
                return new ProjectAllocation(model);

            return null;
        }

        public void SetProject(string projectName, int lineNum)
        {
            if (IsLineNotInRange(lineNum))
                return;            

            // The project is looked up by its display string and passed to Project_AfterEdit as a
            // grid edit on the line, so it goes through the model's own after-edit handling.
            Sage.Simply.Common.IListItem item = m_model.ProjectListModel.FindItemByDisplayString(projectName);            
            m_model.Project_AfterEdit(null, new Simply.Domain.Utility.GridValidEventArgs(GetLineAtLineNumForSet(lineNum), item));
        }

        public string GetProjectName(int lineNum)
        {
            return IsLineNotInRange(lineNum) ? "" : ProjectListRecMgr.Instance.GetRecNamById(GetLineAtLineNum(lineNum).ProjectID);
        }

        public void SetAmount(double amount, int lineNum)
        {
            if (m_model.AmountReadOnly || IsLineNotInRange(lineNum))
                return;

            // The amount is wrapped in Money with the journal's currency before it is set.
            GetLineAtLineNumForSet(lineNum).Amount = new Money(amount, m_model.JournalToAlloc.CurrencyUsed);
        }

        public double GetAmount(int lineNum)
        {
            return IsLineNotInRange(lineNum) ? 0.0 : GetLineAtLineNum(lineNum).Amount.Amount;
        }

        public void SetPercent(double percent, int lineNum)
        {
            if (m_model.PercentReadOnly || IsLineNotInRange(lineNum))
                return;
            
            GetLineAtLineNumForSet(lineNum).Percent = percent;
        }

        public double GetPercent(int lineNum)
        {
            return IsLineNotInRange(lineNum) ? 0.0 : GetLineAtLineNum(lineNum).Percent;
        }

        public bool Save()
        {
            CancelEventArgs args = new CancelEventArgs();
            // A cancel set by the model on args makes this method return false.
            m_model.OnOKClicked(null, args);
            return !args.Cancel;
        }

        bool IsLineNotInRange(int lineNum)
        {
            return MiscStuff.LineNotInRange(m_model.ProjAllcLines, lineNum);
        }

        Simply.Domain.Journals.ProjectAlloc.ProjectAllocLineGrid GetLineAtLineNum(int lineNum)
        {
            return (Simply.Domain.Journals.ProjectAlloc.ProjectAllocLineGrid)m_model.ProjAllcLines[lineNum - 1];
        }

        Simply.Domain.Journals.ProjectAlloc.ProjectAllocLineGrid GetLineAtLineNumForSet(int lineNum)
        {
            Simply.Domain.Journals.ProjectAlloc.ProjectAllocLineGrid line = GetLineAtLineNum(lineNum);
            if (lineNum == m_model.ProjAllcLines.Count)            
                line.AddDataGridLineAtPosition(lineNum);
            return line;
        }

        Simply.Domain.Journals.ProjectAlloc.ProjectAllocModel m_model;
    }
#endregion

#region NewExchangeRate
    // This is a reference implementation for the SDK
    // it needs to change when the interface changes.However,
    // we are stuck with it until the next major version.
    public class NewExchangeRate : Simply.Domain.CurrencyUtils.INewExchangeRate
    {
        public bool Result
        {
            get { return m_result; }
            set { m_result = value; }
        }

        public double Rate
        {
            get { return m_rate; }
            set { m_rate = value; }
        }

        public bool Save
        {
            get { return m_save; }
            set { m_save = value; }
        }

        /// <summary>
        /// Sets Save and Rate, and sets Result to true so GetNewExchRate applies the rate.
        /// </summary>
        public void SetReturnTrue(bool save, double rate)
        {
            m_result = true;
            m_save = save;
            m_rate = rate;
        }

        public bool GetNewExchRate(Simply.Domain.CurrencyUtils.NewExchRateModel model)
        {
            // Does nothing and returns false until Result is true; then it pushes Rate into the
            // model and confirms through OnOKClicked, returning false if the model cancels.
            if (m_result)
            {
                model.ExchangeRate = m_rate;
                CancelEventArgs cea = new CancelEventArgs();
                model.OnOKClicked(null, cea);
                return !cea.Cancel;
            }
            return false;
        }

        bool m_result;
        bool m_save;
        double m_rate;
    }
#endregion

#region RcStore
    /// <summary>
    /// Stores a recurring entry under a name and frequency through a StoreRcEntryModel built from
    /// the given recurring-entry model; the DialogModel override hands that model to the
    /// DialogMimic base.
    /// </summary>
    public class RcStore : DialogMimic
    {
        public RcStore(Simply.Domain.Journals.RcEntries.RcEntryModelBase rcentry)
        {
            m_model = new Simply.Domain.Journals.RcEntries.StoreRcEntryModel(rcentry);
        }

        public string StoreName
        {
            get { return m_model.StoreName; }
            set { m_model.StoreName = value; }
        }
        public string Frequency
        {
            get
            {
                // Maps the model's frequency enum to the display string of the list item whose ID
                // matches it, or "" when none does.
                ListItemCollection frequencies = m_model.GetFrequencyCollection();
                foreach (IListItem item in frequencies.ListCollection)
                    if (item.ID == (int)m_model.Frequency)
                        return item.DisplayString;
                return "";
            }

            set
            {
                // Looks for the exact display string; when none matches, the loop leaves Frequency
                // at RCFT_NONE, and an empty list leaves it unchanged.
                ListItemCollection frequencies = m_model.GetFrequencyCollection();
                foreach (IListItem item in frequencies.ListCollection)
                {
                    if (item.DisplayString == value)
                    {
                        m_model.Frequency = (RC_FREQUENCY_TYPES)item.ID;
                        return;
                    }
                    m_model.Frequency = RC_FREQUENCY_TYPES.RCFT_NONE;
                }
            }
        }

        protected override Simply.Domain.General.GenericDialogModel DialogModel
        {
            get { return m_model; }
        }

        Simply.Domain.Journals.RcEntries.StoreRcEntryModel m_model;
    }
#endregion

#region RcRecall
    /// <summary>
    /// Recalls a stored recurring entry into its journal through the given model.
    /// </summary>
    public class RcRecall : DialogMimic
    {
        public RcRecall(Simply.Domain.Journals.RcEntries.RcEntryModelBase model)
        {
            m_model = model;
        }
        
        protected override Simply.Domain.General.GenericDialogModel DialogModel
        {
            get { return m_model; }
        }

        public bool RecallJournalEntry(string rcEntryName)
        {
            // Order matters: entries are filled, the first header with the exact name is selected,
            // Save commits the choice, and only then does the journal load the entry. A missing
            // name or a failed Save returns false before any load.
            m_model.FillRcEntries();
            bool found = false;
            foreach (RcEntryHeader header in m_model.Headers)            
                if (header.RcEntryName == rcEntryName)
                {                    
                    found = true;
                    m_model.SelectedHeader = header;
                    break;
                }
            
            if (!found || !Save())
                return false;                
            
            return m_model.Journal.LoadRecurringEntry();
        }
        
        Simply.Domain.Journals.RcEntries.RcEntryModelBase m_model;
    }
#endregion
}
