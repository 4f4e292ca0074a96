// Stand-in for the import source program's record reader (the COM library behind Interop.OfficeQ6),
// which lives outside the project. Instead of the program's own company file it reads the program's
// tab-separated export file (IIF): header lines start with '!' (!HDR, !ACCNT, !TRNS/!SPL/!ENDTRNS, ...)
// and name the fields of the rows below them. The export's rows are handed out as the program's
// tables (numbered as part 006 numbers them), one XML record per row, with the field names the
// part's typed DataSets carry as column captions. Lists it maps: ACCNT, CUST, VEND, EMP, INVITEM,
// VTYPE, TERMS, SHIPMETH and BUD; other lists of the export are not read. The company file's own record
// (name, addresses, phones), which an export does not carry, comes from a COMPANY row when the file has one.
// An employee's name is handed twice over ("Ann Lee Ann Lee"), the form the library gives it in.
// Like the library, it works on one company file at a time: the one its "qbw_file_year" check last
// recognised; Open starts a reading session on it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;

namespace Interop.OfficeQ6
{
  public interface IReader
  {
    string Diag(ref string command);
    int Open(ref string appName);
    int GetRecordCount(int table);
    string GetRecord(int table, int position);
    void Done();
  }

  public class ReaderClass : IReader
  {
    // table numbers of the records the export carries
    private const int ChartOfAccount = 0, TransactionHeaders = 1, TransactionDetails = 2, Budget = 5,
      InventoryItem = 7, Employee = 9, CustomerJob = 14, ShipVia = 18, Terms = 20, Vendor = 21, VendorType = 22,
      Company = 28, TransactionLinks = 32;

    private const int OK = 0, FILE_DOESNT_EXIST = -30, FILE_CANT_BE_OPENED = -35, FILE_NOT_READ = -102,
      RECORD_BAD_INDEX = -105;

    private static readonly object s_lock = new object();
    private static string s_companyFile;

    private Dictionary<int, List<string>> m_tables;

    /// <summary>
    /// "qbw_file_year;path": NOEXIST, NOSHARE (held open elsewhere), NORECOG (no export header, or a
    /// row before its header line), else the file year: the HDR row's VER field as written (e.g.
    /// "2007", "2003R2"), or for a "Version N.x" value the year 1990+N.
    /// </summary>
    public string Diag(ref string command)
    {
      string[] parts = command.Split(new char[] { ';' }, 2);
      if (parts.Length != 2 || parts[0] != "qbw_file_year")
      {
        return "NORECOG";
      }
      string path = parts[1];
      if (!File.Exists(path))
      {
        return "NOEXIST";
      }
      List<IifRow> rows;
      try
      {
        rows = ReadRows(path);
      }
      catch (IOException)
      {
        return "NOSHARE";
      }
      IifRow header = rows == null ? null : rows.Find(r => r.Type == "HDR");
      string version = header == null ? string.Empty : header["VER"].Trim();
      if (version.StartsWith("Version "))
      {
        int major;
        string number = version.Substring(8).Split('.')[0];
        version = int.TryParse(number, out major) ? (1990 + major).ToString(CultureInfo.InvariantCulture) : string.Empty;
      }
      if (version.Length == 0)
      {
        return "NORECOG";
      }
      lock (s_lock)
      {
        s_companyFile = path;
      }
      return version;
    }

    public int Open(ref string appName)
    {
      string path;
      lock (s_lock)
      {
        path = s_companyFile;
      }
      if (path == null || !File.Exists(path))
      {
        return FILE_DOESNT_EXIST;
      }
      List<IifRow> rows;
      try
      {
        rows = ReadRows(path);
      }
      catch (IOException)
      {
        return FILE_CANT_BE_OPENED;
      }
      if (rows == null)
      {
        return FILE_NOT_READ;
      }
      m_tables = BuildTables(rows);
      return OK;
    }

    public int GetRecordCount(int table)
    {
      List<string> records;
      return m_tables != null && m_tables.TryGetValue(table, out records) ? records.Count : 0;
    }

    public string GetRecord(int table, int position)
    {
      List<string> records;
      if (m_tables == null || !m_tables.TryGetValue(table, out records) || position < 0 || position >= records.Count)
      {
        return null;
      }
      return records[position];
    }

    public void Done()
    {
      m_tables = null;
    }

    #region Export file

    private class IifRow
    {
      public string Type;
      public Dictionary<string, string> Fields = new Dictionary<string, string>();

      public string this[string name]
      {
        get { string value; return Fields.TryGetValue(name, out value) ? value : string.Empty; }
      }
    }

    /// <summary>
    /// The export's data rows keyed by their header's field names; null when a row has no header
    /// line before it or the file doesn't start with the export header.
    /// </summary>
    private static List<IifRow> ReadRows(string path)
    {
      List<IifRow> rows = new List<IifRow>();
      Dictionary<string, string[]> headers = new Dictionary<string, string[]>();
      using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.Default))
      {
        string line;
        bool first = true;
        while ((line = reader.ReadLine()) != null)
        {
          if (line.Trim().Length == 0)
          {
            continue;
          }
          string[] fields = line.Split('\t');
          for (int i = 0; i < fields.Length; i++)
          {
            fields[i] = Unquote(fields[i]);
          }
          if (first && fields[0] != "!HDR")
          {
            return null;
          }
          first = false;
          if (fields[0].StartsWith("!"))
          {
            headers[fields[0].Substring(1)] = fields;
            continue;
          }
          string[] names;
          if (!headers.TryGetValue(fields[0], out names))
          {
            return null;
          }
          IifRow row = new IifRow();
          row.Type = fields[0];
          for (int i = 1; i < fields.Length && i < names.Length; i++)
          {
            row.Fields[names[i]] = fields[i];
          }
          rows.Add(row);
        }
      }
      return rows;
    }

    private static string Unquote(string field)
    {
      return field.Length >= 2 && field[0] == '"' && field[field.Length - 1] == '"'
        ? field.Substring(1, field.Length - 2) : field;
    }

    #endregion

    #region Tables

    private static readonly Dictionary<string, string> s_accountTypes = new Dictionary<string, string>
    {
      { "AP", "AcctPay" }, { "AR", "AcctRec" }, { "BANK", "Bank" }, { "CCARD", "CCard" }, { "COGS", "COGS" },
      { "EQUITY", "Equity" }, { "EXEXP", "ExExp" }, { "EXINC", "ExInc" }, { "EXP", "Exp" },
      { "FIXASSET", "FixAsset" }, { "INC", "Inc" }, { "LTLIAB", "LTLiab" }, { "NONPOSTING", "NonPosting" },
      { "OASSET", "OAsset" }, { "OCASSET", "OCAsset" }, { "OCLIAB", "OCLiab" }
    };

    private static readonly Dictionary<string, string> s_transactionTypes = new Dictionary<string, string>
    {
      { "BILL", "VendBill" }, { "BILL PMT", "VendPymt" }, { "CASH SALE", "CashSale" }, { "CHECK", "Check" },
      { "CREDIT CARD", "CardChrg" }, { "CCARD REFUND", "CardRfnd" }, { "CREDIT MEMO", "CustCred" },
      { "DEPOSIT", "Deposit" }, { "ESTIMATE", "Estimate" }, { "GENERAL JOURNAL", "Journal" },
      { "INVOICE", "CustInvc" }, { "ITEM RECEIPT", "ItemRcpt" }, { "PAYMENT", "CustPymt" },
      { "PURCHORD", "PurchOrd" }, { "TRANSFER", "Transfer" }, { "INVENTORY ADJUST", "InvAdjst" },
      { "PAYCHECK", "Paycheck" }, { "LIABILITY CHECK", "LiabPymt" }, { "SALES TAX PAYMENT", "TaxPymt" }
    };

    private static readonly Dictionary<string, string> s_itemTypes = new Dictionary<string, string>
    {
      { "INVENTORY", "InvtPart" }, { "ASSEMBLY", "InvtAssy" }, { "SERV", "Service" }, { "OTHC", "OthCharge" },
      { "PART", "NonInvtPart" }, { "GRP", "Group" }, { "DISC", "Discount" }, { "PMT", "Payment" },
      { "STAX", "SalesTax" }, { "SUBT", "Subtotal" }
    };

    private static Dictionary<int, List<string>> BuildTables(List<IifRow> rows)
    {
      Dictionary<int, List<string>> tables = new Dictionary<int, List<string>>();
      foreach (int table in new int[] { ChartOfAccount, TransactionHeaders, TransactionDetails, Budget, InventoryItem, Employee, CustomerJob, ShipVia, Terms, Vendor, VendorType, Company, TransactionLinks })
      {
        tables[table] = new List<string>();
      }

      // list keys are 1-based positions in their list; full names "Parent:Child" give the parent
      Dictionary<string, int> accounts = Keys(rows, "ACCNT");
      Dictionary<string, int> customers = Keys(rows, "CUST");
      Dictionary<string, int> vendors = Keys(rows, "VEND");
      Dictionary<string, int> items = Keys(rows, "INVITEM");
      Dictionary<string, int> employees = Keys(rows, "EMP");
      Dictionary<string, int> terms = Keys(rows, "TERMS");
      Dictionary<string, int> vendorTypes = Keys(rows, "VTYPE");
      Dictionary<string, int> shipMethods = Keys(rows, "SHIPMETH");
      Dictionary<string, string> accountTypes = new Dictionary<string, string>();
      Dictionary<string, string> itemTypes = new Dictionary<string, string>();

      foreach (IifRow row in rows)
      {
        switch (row.Type)
        {
          case "ACCNT":
            accountTypes[row["NAME"]] = Map(s_accountTypes, row["ACCNTTYPE"]);
            tables[ChartOfAccount].Add(Record(
              "nKey", accounts[row["NAME"]], "sFullName", row["NAME"], "kParent", Parent(accounts, row["NAME"]),
              "sAcctType", Map(s_accountTypes, row["ACCNTTYPE"]), "sAcctNum", row["ACCNUM"],
              "mBalance", Amount(row["OBAMOUNT"]), "bHidden", Flag(row["HIDDEN"]), "sNote", row["DESC"]));
            break;
          case "CUST":
            tables[CustomerJob].Add(Record(
              "nKey", customers[row["NAME"]], "sName", LastName(row["NAME"]), "sFullName", row["NAME"],
              "kParent", Parent(customers, row["NAME"]), "nNestLevel", row["NAME"].Split(':').Length - 1,
              "sBAddr1", row["BADDR1"], "sBAddr2", row["BADDR2"], "sBAddr3", row["BADDR3"],
              "sBAddr4", row["BADDR4"], "sBAddr5", row["BADDR5"], "sPhone", row["PHONE1"], "sPhone2", row["PHONE2"],
              "sFax", row["FAXNUM"], "sEmail", row["EMAIL"], "sContact", row["CONT1"],
              "mCreditLimit", Amount(row["LIMIT"]), "bHidden", Flag(row["HIDDEN"]), "sNotes", row["NOTE"],
              "kTerms", Key(terms, row["TERMS"]),
              "sJobDesc", row["JOBDESC"], "sJobStatus", row["JOBSTATUS"], "dJobStart", Date(row["JOBSTART"]),
              "dJobProjEnd", Date(row["JOBPROJEND"]), "dJobEnd", Date(row["JOBEND"])));
            break;
          case "VEND":
            tables[Vendor].Add(Record(
              "nKey", vendors[row["NAME"]], "sName", row["NAME"], "sAddr1", row["ADDR1"], "sAddr2", row["ADDR2"],
              "sAddr3", row["ADDR3"], "sAddr4", row["ADDR4"], "sAddr5", row["ADDR5"], "sPhone", row["PHONE1"],
              "sPhone2", row["PHONE2"], "sFax", row["FAXNUM"], "sEmail", row["EMAIL"], "sContact", row["CONT1"],
              "bHidden", Flag(row["HIDDEN"]), "sNotes", row["NOTE"], "sTaxId", row["TAXID"],
              "kTerms", Key(terms, row["TERMS"]), "kVendorType", Key(vendorTypes, row["VTYPE"])));
            break;
          case "EMP":
            tables[Employee].Add(Record(
              "nKey", employees[row["NAME"]], "sName", row["NAME"] + " " + row["NAME"], "sAddr2", row["ADDR2"], "sAddr3", row["ADDR3"],
              "sAddr4", row["ADDR4"], "sCity", row["CITY"], "sState", row["STATE"], "sPostalCode", row["ZIP"],
              "sPhone", row["PHONE1"], "sPhone2", row["PHONE2"], "sSSN", row["SIN"], "dHired", Date(row["HIREDATE"]),
              "dReleased", Date(row["RELEASEDATE"]), "dBirth", Date(row["BIRTHDATE"]), "bHidden", Flag(row["HIDDEN"]),
              "sNotes", row["NOTE"]));
            break;
          case "VTYPE":
            tables[VendorType].Add(Record("nKey", vendorTypes[row["NAME"]], "sName", row["NAME"]));
            break;
          case "SHIPMETH":
            tables[ShipVia].Add(Record("nKey", shipMethods[row["NAME"]], "sName", row["NAME"]));
            break;
          case "TERMS":
            tables[Terms].Add(Record(
              "nKey", terms[row["NAME"]], "sName", row["NAME"], "nDueDays", row["DUEDAYS"], "nDiscDays", row["DISCDAYS"],
              "sDiscPct", row["DISCPER"], "bDateDriven", row["TERMSTYPE"].Trim() == "1" ? "T" : "F"));
            break;
          case "COMPANY":
            tables[Company].Add(Record(
              "sCompanyName", row["NAME"], "sLegalName", row["LEGALNAME"], "sAddr1", row["ADDR1"], "sAddr2", row["ADDR2"],
              "sAddr3", row["ADDR3"], "sLegalAddr1", row["LEGALADDR1"], "sLegalCity", row["CITY"], "sLegalState", row["STATE"],
              "sLegalZip", row["ZIP"], "sLegalCountry", row["COUNTRY"], "sPhone", row["PHONE1"], "sFax", row["FAXNUM"]));
            break;
          case "INVITEM":
            itemTypes[row["NAME"]] = Map(s_itemTypes, row["INVITEMTYPE"]);
            tables[InventoryItem].Add(Record(
              "nKey", items[row["NAME"]], "sName", row["NAME"], "kParent", Parent(items, row["NAME"]),
              "sItemType", itemTypes[row["NAME"]], "sDesc", row["DESC"], "sPurchDesc", row["PURCHASEDESC"],
              "kAcctIncome", Key(accounts, row["ACCNT"]), "kAcctAsset", Key(accounts, row["ASSETACCNT"]),
              "kAcctCOGS", Key(accounts, row["COGSACCNT"]), "mCost", Amount(row["COST"]), "sUnitPrice", row["PRICE"],
              "nOnHand", Amount(row["QNTY"]), "nReorderPoint", Amount(row["REORDERPOINT"]),
              "bHidden", Flag(row["HIDDEN"])));
            break;
        }
      }

      AddBudgets(rows, accounts, tables[Budget]);
      AddTransactions(rows, accounts, accountTypes, customers, vendors, items, itemTypes, tables);
      return tables;
    }

    /// <summary>
    /// One budget record per account and year: the monthly amounts (BUD rows) by month of their start date
    /// </summary>
    private static void AddBudgets(List<IifRow> rows, Dictionary<string, int> accounts, List<string> table)
    {
      List<string> order = new List<string>();
      Dictionary<string, decimal[]> periods = new Dictionary<string, decimal[]>();
      foreach (IifRow row in rows)
      {
        if (row.Type != "BUD")
        {
          continue;
        }
        DateTime start = DateTime.Parse(row["STARTDATE"], CultureInfo.InvariantCulture);
        string id = Key(accounts, row["ACCNT"]) + "/" + start.Year;
        if (!periods.ContainsKey(id))
        {
          periods[id] = new decimal[12];
          order.Add(id);
        }
        periods[id][start.Month - 1] += decimal.Parse(row["AMOUNT"], CultureInfo.InvariantCulture);
      }
      int key = 0;
      foreach (string id in order)
      {
        string[] parts = id.Split('/');
        List<object> fields = new List<object> { "nKey", ++key, "kAcct", parts[0], "nYear", parts[1] };
        for (int month = 0; month < 12; month++)
        {
          fields.Add("mPeriod" + (month + 1));
          fields.Add(periods[id][month]);
        }
        table.Add(Record(fields.ToArray()));
      }
    }

    /// <summary>
    /// A TRNS row with its SPL rows up to ENDTRNS is one document (TranDocs) with its lines (TranLines):
    /// the TRNS row is line 0, the splits lines 1.., chained by kNextTran. The export has no links.
    /// </summary>
    private static void AddTransactions(List<IifRow> rows, Dictionary<string, int> accounts, Dictionary<string, string> accountTypes,
      Dictionary<string, int> customers, Dictionary<string, int> vendors, Dictionary<string, int> items,
      Dictionary<string, string> itemTypes, Dictionary<int, List<string>> tables)
    {
      int docKey = 0, lineKey = 0;
      for (int i = 0; i < rows.Count; i++)
      {
        if (rows[i].Type != "TRNS")
        {
          continue;
        }
        IifRow doc = rows[i];
        List<IifRow> lines = new List<IifRow> { doc };
        while (i + 1 < rows.Count && rows[i + 1].Type == "SPL")
        {
          lines.Add(rows[++i]);
        }
        docKey++;
        string type = Map(s_transactionTypes, doc["TRNSTYPE"]);
        string paid = Flag(doc["PAID"]);
        tables[TransactionHeaders].Add(Record(
          "nKey", docKey, "dDate", Date(doc["DATE"]), "sTranType", type, "sDocNum", doc["DOCNUM"],
          "kFirstTran", lineKey + 1, "sMemo", doc["MEMO"]));
        for (int line = 0; line < lines.Count; line++)
        {
          IifRow split = lines[line];
          lineKey++;
          string name = split["NAME"];
          object entity = customers.ContainsKey(name) ? customers[name] : vendors.ContainsKey(name) ? (object)vendors[name] : 0;
          string entityType = customers.ContainsKey(name) ? "Customer" : vendors.ContainsKey(name) ? "Vendor" : string.Empty;
          decimal amount = decimal.Parse(split["AMOUNT"].Length == 0 ? "0" : split["AMOUNT"], CultureInfo.InvariantCulture);
          string accountType;
          accountTypes.TryGetValue(split["ACCNT"], out accountType);
          tables[TransactionDetails].Add(Record(
            "nKey", lineKey, "kDoc", docKey, "nLine", line, "dDate", Date(doc["DATE"]), "sTranType", type,
            "sDocNum", doc["DOCNUM"], "kAcct", Key(accounts, split["ACCNT"]), "sAcctType", accountType,
            "mAmount", amount, "kEntity", entity, "sEntityType", entityType, "sMemo", split["MEMO"],
            "kItem", Key(items, split["INVITEM"]), "sItemType", itemTypes.ContainsKey(split["INVITEM"]) ? itemTypes[split["INVITEM"]] : string.Empty,
            "nItemCount", Amount(split["QNTY"]), "sUnitPrice", split["PRICE"],
            "kNextTran", line + 1 < lines.Count ? lineKey + 1 : 0, "dDue", Date(doc["DUEDATE"]), "bPaid", paid,
            "mBalanceDue", line == 0 && paid == "F" ? amount : 0m));
        }
      }
    }

    private static Dictionary<string, int> Keys(List<IifRow> rows, string type)
    {
      Dictionary<string, int> keys = new Dictionary<string, int>();
      foreach (IifRow row in rows)
      {
        if (row.Type == type && !keys.ContainsKey(row["NAME"]))
        {
          keys.Add(row["NAME"], keys.Count + 1);
        }
      }
      return keys;
    }

    private static int Key(Dictionary<string, int> keys, string name)
    {
      int key;
      return keys.TryGetValue(name, out key) ? key : 0;
    }

    private static int Parent(Dictionary<string, int> keys, string fullName)
    {
      int colon = fullName.LastIndexOf(':');
      return colon < 0 ? 0 : Key(keys, fullName.Substring(0, colon));
    }

    private static string LastName(string fullName)
    {
      return fullName.Substring(fullName.LastIndexOf(':') + 1);
    }

    private static string Map(Dictionary<string, string> names, string value)
    {
      string name;
      return names.TryGetValue(value.Trim().ToUpperInvariant(), out name) ? name : value;
    }

    private static string Flag(string value)
    {
      return value.Trim().ToUpperInvariant() == "Y" ? "T" : "F";
    }

    /// <summary>Amounts are written without grouping (the export may have "1,250.00").</summary>
    private static string Amount(string value)
    {
      return value.Replace(",", string.Empty).Trim();
    }

    /// <summary>Export dates are month/day/year; records carry them as yyyy-MM-dd.</summary>
    private static string Date(string value)
    {
      DateTime date;
      return DateTime.TryParseExact(value.Trim(), new string[] { "M/d/yyyy", "M/d/yy", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
        ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : null;
    }

    /// <summary>
    /// An XML record of name/value pairs; empty or null values are left out (the field is absent).
    /// </summary>
    private static string Record(params object[] fields)
    {
      StringBuilder xml = new StringBuilder("<Record>");
      for (int i = 0; i + 1 < fields.Length; i += 2)
      {
        string value = Convert.ToString(fields[i + 1], CultureInfo.InvariantCulture);
        if (!string.IsNullOrEmpty(value))
        {
          xml.Append('<').Append(fields[i]).Append('>').Append(SecurityElement.Escape(value)).Append("</").Append(fields[i]).Append('>');
        }
      }
      return xml.Append("</Record>").ToString();
    }

    #endregion
  }
}
