/*
 * Reads a tab-separated QuickBooks IIF export into in-memory dictionaries: currencies,
 * account-to-currency links, payroll items with their tax flags, and employees with their pay
 * items. Read walks the file once. Rows starting with "!" set the column order for their row kind,
 * and each data row is mapped through the latest such header and filtered by the lists chosen in
 * QuickBooksConversionParameters. Once the file is closed, three passes resolve links whose rows
 * may sit anywhere in the file: account currency names become currency keys, tax links set flags
 * on payroll items, and each employee's pay items are merged, checked against the company items
 * and have their salary shared out. The hash properties expose the live dictionaries, and
 * RemoveUnusedCurrencies prunes currencies against the shared
 * QuickBooksEntityAdapter.UsedCurrencyList, which Read's account pass fills.
 */
namespace Simply.Domain.QBConversion
{
    using Sage.Simply.Domain.Entities.Collections;
    using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Reads the lists of an IIF file.
    /// </summary>
    public class IIFAdapter
    {
        /// <summary>
        /// M_IIFs the file name.
        /// </summary>
        private string m_IIFFileName;
        
        /// <summary>
        /// M_currencies
        /// </summary>
        private CurrencyInfoList m_currencies;
        
        /// <summary>
        /// M_currency loaded.
        /// </summary>
        private bool m_currencyLoaded = false;
        
        /// <summary>
        /// M_account loaded.
        /// </summary>
        private bool m_accountLoaded = false;
        
        /// <summary>
        /// M_payroll item loaded.
        /// </summary>
        private bool m_payrollItemLoaded = false;
        
        /// <summary>
        /// M_payroll item tax loaded.
        /// </summary>
        private bool m_payrollItemTaxLoaded = false;
        
        /// <summary>
        /// M_emp payroll item loaded.
        /// </summary>
        private bool m_empPayrollItemLoaded = false;

        /// <summary>
        /// M_currrency object hash.
        /// </summary>
        private Dictionary<string, CurrencyDataSet> m_currencyObjectHash;
        
        /// <summary>
        /// M_account currency key hash.
        /// </summary>
        private Dictionary<string, string> m_accountCurrencyKeyHash;
        
        /// <summary>
        /// M_payorll item key hash.
        /// </summary>
        private Dictionary<string, PayrollItem> m_payorllItemKeyHash;
        
        /// <summary>
        /// M_payorll item tax key hash.
        /// </summary>
        private Dictionary<string, PayrollItemTax> m_payorllItemTaxKeyHash;
        
        /// <summary>
        /// M_QB employee key hash.
        /// </summary>
        private Dictionary<string, QBEmployee> m_QBEmployeeKeyHash;
        
        /// <summary>
        /// M_used payroll item list.
        /// </summary>
        private List<string> m_usedPayrollItemList = new List<string>();


        /// <summary>
        /// Constructor to load the IIF file data
        /// </summary>
        /// <param name="qbIIFFile">qb iiffile.</param>
        public IIFAdapter(string qbIIFFile)
        {
            // Only the path is kept here; nothing is opened until Read, so a bad path surfaces
            // there rather than in the constructor.
            m_IIFFileName = qbIIFFile;
            m_currencies = new CurrencyInfoList();
            // Currency rows keyed by their raw REFNUM text, with the first row per key kept; this
            // is the dictionary that RemoveUnusedCurrencies prunes.
            m_currencyObjectHash = new Dictionary<string, CurrencyDataSet>();
            // Maps an upper-cased account name to its currency. It holds the currency name while
            // the file is read, and the currency key (a REFNUM, or "0" when no currency matched)
            // once MapAcctCurrNameToCurrKey has run.
            m_accountCurrencyKeyHash = new Dictionary<string, string>();
            // Company payroll items keyed by upper-cased name. Items of the types excluded in
            // MapPayrollItem never enter it, so every later lookup of those names finds nothing.
            m_payorllItemKeyHash = new Dictionary<string, PayrollItem>();
            // Maps an upper-cased payroll item name to the names of the tax items linked to it by
            // PAYITEMTAX rows.
            m_payorllItemTaxKeyHash = new Dictionary<string, PayrollItemTax>();
            // Employees keyed by upper-cased name; EMP and QBP EMPLOYEE rows for the same name are
            // merged into one object, whichever comes first.
            m_QBEmployeeKeyHash = new Dictionary<string, QBEmployee>();
        }

        /// <summary>
        /// Reads this instance.
        /// </summary>
        public void Read()
        {
            // A null or blank path returns at once, leaving every dictionary empty and skipping
            // the post-read passes.
            if ((m_IIFFileName == null) || (m_IIFFileName.Trim() == string.Empty))
            {
                return;
            }

            // Text is decoded with Encoding.Default, so how non-ASCII names come out depends on
            // the platform's default encoding.
            StreamReader iiFreader = new StreamReader(new FileStream(m_IIFFileName, FileMode.Open, FileAccess.Read), Encoding.Default);

            // Each header array holds the column names from the latest "!" row of its kind, where
            // slot i names the data token at i + 1. They start as one-slot arrays until their
            // header row arrives, so a kind's header row must precede its data rows for the
            // columns to be mapped.
            string[] accntHeader = new string[1];
            string[] currencyHeader = new string[1];
            string[] empHeader = new string[1];
            string[] qbpEmployeeHeader = new string[1];
            string[] empPayItemHeader = new string[1];
            string[] empHourlyPayItemHeader = new string[1];
            string[] payItemHeader = new string[1];
            string[] payItemTaxHeader = new string[1];

            // The employee that CUSTOMPI and HOURLYPI rows attach to. A QBP EMPLOYEE row sets it
            // and ENDQBPEMP clears it, so pay item rows belong to the nearest preceding employee
            // block.
            QBEmployee tagetEmployee = null;

            string line = iiFreader.ReadLine();
            while (line != null)
            {
                // The first token names the row kind, compared after ToUpper, so kinds are
                // case-insensitive. An empty line splits into one empty token and matches no case.
                string[] tokens = line.Split(new char[] { '\t' });

                switch (tokens[0].ToUpper())
                {
                    case "!ACCNT":
                        accntHeader = new string[tokens.Length - 1];
                        // The work is done in the for loop's iterator. The left slot header[idx]
                        // is fixed before ++idx runs, so header[0] = tokens[1], header[1] =
                        // tokens[2], and so on, which drops the "!ACCNT" token. Example:
                        // "!ACCNT\tNAME\tCURRENCY" gives { "NAME", "CURRENCY" }. A bare "!ACCNT"
                        // gives an empty array.
                        for (int idx = 0; idx < tokens.Length - 1; accntHeader[idx] = tokens[++idx].Trim()) ;
                        break;

                    case "!CURRENCY":
                        currencyHeader = new string[tokens.Length - 1];
                        // A later !CURRENCY row replaces these columns for every currency row
                        // after it; the other header kinds behave the same way.
                        for (int idx = 0; idx < tokens.Length - 1; currencyHeader[idx] = tokens[++idx].Trim()) ;
                        break;

                    case "!EMP":
                        empHeader = new string[tokens.Length - 1];
                        for (int idx = 0; idx < tokens.Length - 1; empHeader[idx] = tokens[++idx].Trim()) ;
                        break;
                    case "!QBP EMPLOYEE":
                        qbpEmployeeHeader = new string[tokens.Length - 1];
                        for (int idx = 0; idx < tokens.Length - 1; qbpEmployeeHeader[idx] = tokens[++idx].Trim()) ;
                        break;

                    case "!CUSTOMPI":
                        empPayItemHeader = new string[tokens.Length - 1];
                        for (int idx = 0; idx < tokens.Length - 1; empPayItemHeader[idx] = tokens[++idx].Trim()) ;
                        break;

                    case "!HOURLYPI":
                        empHourlyPayItemHeader = new string[tokens.Length - 1];
                        for (int idx = 0; idx < tokens.Length - 1; empHourlyPayItemHeader[idx] = tokens[++idx].Trim()) ;
                        break;

                    case "!PAYITEM":
                        payItemHeader = new string[tokens.Length - 1];
                        for (int idx = 0; idx < tokens.Length - 1; payItemHeader[idx] = tokens[++idx].Trim()) ;
                        break;

                    case "!PAYITEMTAX":
                        payItemTaxHeader = new string[tokens.Length - 1];
                        for (int idx = 0; idx < tokens.Length - 1; payItemTaxHeader[idx] = tokens[++idx].Trim()) ;
                        break;

                    // Account rows are read only for their currency, so they are gated on the
                    // Currency list rather than on an accounts list.
                    case "ACCNT":
                        {
                            if (!QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.Currency))
                            {
                                break;
                            }

                            CreateAccountCurrency(accntHeader, tokens);
                            // Together with m_currencyLoaded, this flag lets
                            // MapAcctCurrNameToCurrKey do its work after reading ends.
                            m_accountLoaded = true;

                            break;
                        }
                    case "CURRENCY":
                        {
                            #region var for currency

                            if (!QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.Currency))
                            {
                                break;
                            }

                            // These are the defaults kept when a column is absent: exchange rate
                            // 0, not hidden, and the empty REFNUM key.
                            CurrencyInfo currency = new CurrencyInfo();
                            double exchRate = 0D;
                            bool hidden = false;
                            string refNum = "";

                            #endregion

                            MapCurrency(currency, ref exchRate, ref hidden, ref refNum, currencyHeader, tokens);
                            CurrencyDataSet currDataSet = new CurrencyDataSet(currency, exchRate, hidden, refNum);
                            // Only the first currency with a given REFNUM is kept; rows with no
                            // REFNUM share the empty default key.
                            if (!m_currencyObjectHash.ContainsKey(refNum))
                            {
                                m_currencyObjectHash.Add(refNum, currDataSet);
                            }
                            m_currencyLoaded = true;

                            break;
                        }
                    case "EMP":
                        {
                            if (!QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.Employees))
                            {
                                break;
                            }

                            // MapEmployee merges with any QBP EMPLOYEE data already stored under
                            // the same name, so the two row kinds may come in either order.
                            MapEmployee(empHeader, tokens);

                            break;
                        }
                    case "QBP EMPLOYEE":
                        {
                            if (!QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.Employees))
                            {
                                break;
                            }

                            // This keeps the stored instance, so pay items added below land on the
                            // employee held in m_QBEmployeeKeyHash. When Employees is not
                            // selected, this stays null and pay item rows are only recorded as
                            // used.
                            tagetEmployee = MapEmployeePayroll(qbpEmployeeHeader, tokens);

                            break;
                        }
                    case "ENDQBPEMP":
                        // Ends the current block whatever lists are selected. Pay item rows after
                        // this and before the next QBP EMPLOYEE row belong to no employee.
                        tagetEmployee = null;
                        break;

                    case "CUSTOMPI":
                        {
                            if (!QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.PayrollItem))
                            {
                                break;
                            }

                            // Custom and hourly rows share one mapper, but each is mapped through
                            // its own header row, so their column sets may differ.
                            MapEmpPayrollItem(empPayItemHeader, tokens, tagetEmployee);

                            break;
                        }
                    case "HOURLYPI":
                        {
                            if (!QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.PayrollItem))
                            {
                                break;
                            }

                            MapEmpPayrollItem(empHourlyPayItemHeader, tokens, tagetEmployee);

                            break;
                        }
                    case "PAYITEM":
                        {
                            if (!QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.PayrollItem))
                            {
                                break;
                            }

                            MapPayrollItem(payItemHeader, tokens);

                            break;
                        }
                    case "PAYITEMTAX":
                        {
                            // Tax links use the same gate as PAYITEM rows, so they are read only
                            // when payroll items are.
                            if (QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.PayrollItem))
                            {
                                MapPayrollItemTax(payItemTaxHeader, tokens);
                            }

                            break;
                        }
                }

                // Rows of any other kind, including unknown ones, fall through the switch unread.
                line = iiFreader.ReadLine();
            }

            iiFreader.Close();

            // These passes must follow the full read, because the rows they link (accounts and
            // currencies, items and their tax items, employees and company items) can appear in
            // any order. Each pass checks its own loaded flags and does nothing when one side is
            // missing.
            MapAcctCurrNameToCurrKey();
            MapPayrollItemToPayrollTax();
            // This pass needs m_payorllItemKeyHash to be complete, which holds only after every
            // PAYITEM row has been read.
            ReevaluateEmpPayrollItem();
        }


        /// <summary>
        /// Removes the unused currencies.
        /// </summary>
        public void RemoveUnusedCurrencies()
        {
            string[] currencyKeyArray = new string[m_currencyObjectHash.Count];
            // The keys are copied first, because removing entries while enumerating the dictionary
            // itself would throw.
            m_currencyObjectHash.Keys.CopyTo(currencyKeyArray, 0);

            foreach (string key in currencyKeyArray)
            {
                // Only keys present in the static QuickBooksEntityAdapter.UsedCurrencyList
                // survive, matched as exact strings. MapAcctCurrNameToCurrKey adds each account's
                // currency key to that list, so currencies that accounts refer to are kept.
                if (!QuickBooksEntityAdapter.UsedCurrencyList.Contains(key))
                {
                    m_currencyObjectHash.Remove(key);
                }
            }
        }

        /// <summary>
        /// Gets the currencies hash.
        /// </summary>
        /// <value>The currencies hash.</value>
        public Dictionary<string, CurrencyDataSet> CurrenciesHash
        {
            // Returns the live dictionary, so changes made by callers or by RemoveUnusedCurrencies
            // are seen through this property.
            get { return m_currencyObjectHash; }
        }

        /// <summary>
        /// Gets the account currency hash.
        /// </summary>
        /// <value>The account currency hash.</value>
        public Dictionary<string, string> AccountCurrencyHash
        {
            // Once Read returns, the values here are currency keys from CurrenciesHash rather than
            // names, provided both accounts and currencies were read.
            get { return m_accountCurrencyKeyHash; }
        }

        /// <summary>
        /// Gets the payroll item hash.
        /// </summary>
        /// <value>The payroll item hash.</value>
        public Dictionary<string, PayrollItem> PayrollItemHash
        {
            // Holds only the items MapPayrollItem kept, with their tax flags already set by the
            // post-read pass.
            get { return m_payorllItemKeyHash; }
        }

        /// <summary>
        /// Gets the QB employee hash.
        /// </summary>
        /// <value>The QB employee hash.</value>
        public Dictionary<string, QBEmployee> QBEmployeeHash
        {
            // After Read, each employee's PayItemList holds the merged list built by
            // ReevaluateEmpPayrollItem, as long as both payroll items and employee pay items were
            // loaded.
            get { return m_QBEmployeeKeyHash; }
        }

        /// <summary>
        /// Gets the name of the II ffile.
        /// </summary>
        /// <value>The name of the II ffile.</value>
        public string IIFFileName
        {
            get { return m_IIFFileName; }
        }

        /// <summary>
        /// Gets the used payroll item list.
        /// </summary>
        /// <value>The used payroll item list.</value>
        public List<string> UsedPayrollItemList
        {
            // Holds the upper-cased names of pay items referenced by any CUSTOMPI or HOURLYPI row,
            // including rows outside an employee block and names with no company payroll item.
            get { return m_usedPayrollItemList; }
        }

        /// <summary>
        /// Maps the name of the acct curr name to curr key.
        /// </summary>
        private void MapAcctCurrNameToCurrKey()
        {
            // Both sides are needed, since an account can only be resolved against currencies that
            // were read. Example: account "SAVINGS" with currency "Canadian Dollars", plus a
            // currency row of that NAME with REFNUM "3", leaves "SAVINGS" -> "3".
            if (m_accountLoaded && m_currencyLoaded)
            {
                string[] accountsKeyArray = new string[m_accountCurrencyKeyHash.Count];
                // The keys are copied because values are written through the indexer inside the
                // loop.
                m_accountCurrencyKeyHash.Keys.CopyTo(accountsKeyArray, 0);

                foreach (string key in accountsKeyArray)
                {
                    // A name that matches no currency becomes "0", and that key is then added to
                    // the used list as well.
                    m_accountCurrencyKeyHash[key] = GetCurrKeyFromName(m_accountCurrencyKeyHash[key]);

                    // UsedCurrencyList is static and shared by all instances; this check keeps
                    // each key in it only once.
                    if (!QuickBooksEntityAdapter.UsedCurrencyList.Contains(m_accountCurrencyKeyHash[key]))
                    {
                        QuickBooksEntityAdapter.UsedCurrencyList.Add(m_accountCurrencyKeyHash[key]);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the name of the curr key from.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        private string GetCurrKeyFromName(string name)
        {
            foreach (string key in m_currencyObjectHash.Keys)
            {
                // Both sides are upper-cased, so the match ignores case; both also went through
                // StringUtilities.Head with 30 when read. If two currencies share a description,
                // the first key in enumeration order wins.
                if (m_currencyObjectHash[key].CurrencyInfo.Description.ToUpper() == name.ToUpper())
                {
                    return key;
                }
            }

            return "0"; //default Kay value
        }

        /// <summary>
        /// Creates the account currency.
        /// </summary>
        /// <param name="columnHeaders">The coumn.</param>
        /// <param name="tokens">The tokens.</param>
        private void CreateAccountCurrency(string[] columnHeaders, string[] tokens)
        {
            string accountName = "";
            string currencyName = "";

            // The loop is bounded by both arrays, so a row with more or fewer tokens than header
            // columns never indexes past either. Header slot i pairs with token i + 1 because
            // token 0 is the row kind. The other mappers use the same pattern.
            for (int idx = 0; idx < columnHeaders.Length && idx < tokens.Length - 1; idx++)
            {
                switch (columnHeaders[idx].ToUpper())
                {
                    case "NAME":
                        // The account name is trimmed and limited by StringUtilities.Head to 35,
                        // and the currency name to 30. The 30 matches the length used for currency
                        // NAME, so the later comparison in GetCurrKeyFromName sees both sides cut
                        // alike.
                        accountName = StringUtilities.Head(tokens[idx + 1].Trim(), 35);
                        break;
                    case "CURRENCY":
                        currencyName = StringUtilities.Head(tokens[idx + 1].Trim(), 30);
                        break;
                }
            }

            // The key is upper-cased, so account names that differ only in case collapse into one,
            // and the first row wins. A row without a NAME column is stored under the empty key.
            if (!m_accountCurrencyKeyHash.ContainsKey(accountName.ToUpper()))
            {
                m_accountCurrencyKeyHash.Add(accountName.ToUpper(), currencyName);
            }
        }

        /// <summary>
        /// Maps the currency.
        /// </summary>
        /// <param name="columnHeaders">The curr.</param>
        /// <param name="tokens">The tokens.</param>
        private void MapCurrency(CurrencyInfo currency, ref double exchRate, ref bool hidden, ref string refNum, string[] columnHeaders, string[] tokens)
        {
            // Fills the CurrencyInfo in place and hands back the three values CurrencyDataSet also
            // needs through ref parameters. A column the header lacks leaves the caller's default
            // for that value.
            for (int idx = 0; idx < columnHeaders.Length && idx < tokens.Length - 1; idx++)
            {
                switch (columnHeaders[idx].ToUpper())
                {
                    case "NAME":
                        currency.Description = StringUtilities.Head(tokens[idx + 1].Trim(), 30);
                        // The denomination description depends only on the NAME; GetDeonmDesc maps
                        // it to one of the listed spellings.
                        currency.DenomDesc = GetDeonmDesc(currency.Description);
                        break;
                    case "CODE":
                        currency.CurrCode = StringUtilities.Head(tokens[idx + 1].Trim(), 3);
                        break;
                    case "SYMBOL":
                        currency.Symbol = StringUtilities.Head(tokens[idx + 1].Trim(), 4);
                        break;
                    case "SYMBOLPOSITION":
                        try
                        {
                            // Any value Convert.ToInt16 rejects, such as an empty token or text,
                            // falls back to 1.
                            currency.SymbolPosition = Convert.ToInt16(tokens[idx + 1]);
                        }
                        catch (Exception)
                        {
                            currency.SymbolPosition = 1;
                        }
                        break;
                    case "DECIMALSEPARATOR":
                        {
                            // The default separator is a space, and it is kept when the token is
                            // empty or holds nothing but quotes.
                            currency.DecSep = ' ';

                            if (tokens[idx + 1] != string.Empty)
                            {
                                char[] separators = tokens[idx + 1].ToCharArray();

                                // A token of several characters gives its first non-quote
                                // character, so "\",\"" yields ','. A single character is taken as
                                // it is, even a quote.
                                if (separators.Length > 1)
                                {
                                    for (int dsIdx = 0; dsIdx < separators.Length; dsIdx++)
                                    {
                                        char separator = separators[dsIdx];

                                        if (separator != '"')
                                        {
                                            currency.DecSep = separator;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    currency.DecSep = separators[0];
                                }
                            }

                            break;
                        }
                    case "DECIMALPLACES":
                        try
                        {
                            currency.DecPlace = Convert.ToInt16(tokens[idx + 1]);
                        }
                        catch (Exception)
                        {
                            // An empty or unparsable value falls back to 2.
                            currency.DecPlace = 2;
                        }
                        break;
                    case "THOUSANDSEPARATOR":
                        {
                            // Uses the same rules as DECIMALSEPARATOR.
                            currency.ThouSep = ' ';

                            if (tokens[idx + 1] != string.Empty)
                            {
                                char[] separators = tokens[idx + 1].ToCharArray();

                                if (separators.Length > 1)
                                {
                                    for (int tsIdx = 0; tsIdx < separators.Length; tsIdx++)
                                    {
                                        char separator = separators[tsIdx];

                                        if (separator != '"')
                                        {
                                            currency.ThouSep = separator;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    currency.ThouSep = separators[0];
                                }
                            }

                            break;
                        }
                    case "EXCHANGERATE":
                        try
                        {
                            exchRate = Convert.ToDouble(tokens[idx + 1]);
                        }
                        catch (Exception)
                        {
                            exchRate = 0D;
                        }
                        break;
                    case "REFNUM":
                        // Taken untrimmed, unlike the other columns, so any spaces around it
                        // become part of the dictionary key.
                        refNum = tokens[idx + 1];
                        break;
                    case "HIDDEN":
                        // Only an exact upper-case "Y" marks the currency hidden.
                        hidden = tokens[idx + 1] == "Y";
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the deonm desc.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <returns></returns>
        private string GetDeonmDesc(string description)
        {
            // Returns the list's own spelling for the first name equal to the description ignoring
            // case, trying the English list before the French one; anything else gives "United
            // States Dollars". Example: "canadian dollars" -> "Canadian Dollars", and "Euro" ->
            // "United States Dollars".
            bool matched = false;
            string deonmDesc = "United States Dollars";

            string[] englishNames = new string[] { "United States Dollars", "Canadian Dollars", "Australian Dollars", "South African Rand" };
            string[] frenchNames = new string[] { "Dollar américain", "Dollar canadien", "Dollar australien", "Rand sud-africain" };

            foreach (string name in englishNames)
            {
                if (string.Compare(description, name, true) == 0)
                {
                    matched = true;
                    deonmDesc = name;
                    break;
                }
            }

            // The matched flag only skips the French list after an English hit.
            if (!matched)
            {
                foreach (string name in frenchNames)
                {
                    if (string.Compare(description, name, true) == 0)
                    {
                        deonmDesc = name;
                        break;
                    }
                }
            }

            return deonmDesc;
        }

        /// <summary>
        /// Maps the payroll item.
        /// </summary>
        /// <param name="columnHeaders">The payroll item.</param>
        /// <param name="tokens">The tokens.</param>
        private void MapPayrollItem(string[] columnHeaders, string[] tokens)
        {
            PayrollItem payrollitem = new PayrollItem();
            bool refNumExist = false;

            for (int idx = 0; idx < columnHeaders.Length && idx < tokens.Length - 1; idx++)
            {
                // Tokens are trimmed but keep any quotes, unlike the employee mappers, which strip
                // them.
                string currToken = tokens[idx + 1].Trim();

                switch (columnHeaders[idx].ToUpper())
                {
                    case "NAME":
                        payrollitem.Name = currToken;
                        break;
                    case "REFNUM":
                        if (refNumExist)
                        {
                            payrollitem.RefNumber = currToken;
                        }
                        break;
                    case "PAYITEMTYPE":
                        payrollitem.Type = currToken;
                        break;
                    case "DEFAULTAMT":
                        payrollitem.DefaultAmount = currToken;
                        break;
                    case "EXPACCNT":
                        payrollitem.ExpenseAccount = currToken;
                        break;
                    case "LIABACCNT":
                        payrollitem.LiabilityAccount = currToken;
                        break;
                    case "SPECIAL":
                        payrollitem.SpecialType = currToken;
                        break;
                    case "TAXAUTHORITY":
                        payrollitem.TaxAuthority = currToken;
                        break;
                    case "ADDJUSTGROSS":
                        payrollitem.CalculateOnGross = currToken;
                        break;
                }
            }

            // Set before the exclusion check, so the post-read passes run whenever any PAYITEM row
            // was read, even if every item was dropped.
            m_payrollItemLoaded = true;

            // Local taxes and these special types are never stored. Because both the tax pass and
            // ReevaluateEmpPayrollItem look names up in m_payorllItemKeyHash, such an item gets no
            // tax flags, sets no flag on items that list it as a tax, and is dropped from every
            // employee's pay items.
            if (payrollitem.Type.ToUpper() == "LOCALTAX" ||
                payrollitem.SpecialType.ToUpper() == "LUMPVAC" ||
                payrollitem.SpecialType.ToUpper() == "VACPAIDOUT" ||
                payrollitem.SpecialType.ToUpper() == "VACSALARY" ||
                payrollitem.SpecialType.ToUpper() == "VACHOURLY" ||
                payrollitem.SpecialType.ToUpper() == "EECPP" ||
                payrollitem.SpecialType.ToUpper() == "EEEI" ||
                payrollitem.SpecialType.ToUpper() == "EEQPP" ||
                payrollitem.SpecialType.ToUpper() == "EEQPIP")
            {
                return;
            }

            // Flags are cleared before the item is stored. The tax pass later sets some back to
            // true, so the final flags come from PAYITEMTAX links.
            SetPayrollItemTaxFlag(payrollitem);

            // Names are upper-cased, so the first row per name regardless of case is kept and
            // later ones are ignored.
            if (!m_payorllItemKeyHash.ContainsKey(payrollitem.Name.ToUpper()))
            {
                m_payorllItemKeyHash.Add(payrollitem.Name.ToUpper(), payrollitem);
            }
        }

        /// <summary>
        /// Sets the payroll item tax flag.
        /// </summary>
        /// <param name="payrollItem">The payroll item.</param>
        private void SetPayrollItemTaxFlag(PayrollItem payrollItem)
        {
            // DEDUCT clears all eight flags. ADD and COMPANY clear the five payroll tax flags but
            // leave Eht, Qhsf and Vac alone. Any other type keeps whatever PayrollItem starts
            // with.
            switch (payrollItem.Type.ToUpper())
            {
                case "DEDUCT":
                    payrollItem.FederalTax = false;
                    payrollItem.QuebecTax = false;
                    payrollItem.EI = false;
                    payrollItem.CppQpp = false;
                    payrollItem.Qpip = false;

                    payrollItem.Eht = false;
                    payrollItem.Qhsf = false;
                    payrollItem.Vac = false;

                    break;
                case "ADD":
                case "COMPANY":
                    payrollItem.FederalTax = false;
                    payrollItem.QuebecTax = false;
                    payrollItem.EI = false;
                    payrollItem.CppQpp = false;
                    payrollItem.Qpip = false;

                    break;
            }
        }

        /// <summary>
        /// Maps the payroll item tax.
        /// </summary>
        /// <param name="columnHeaders">The payroll item tax.</param>
        /// <param name="tokens">The tokens.</param>
        private void MapPayrollItemTax(string[] columnHeaders, string[] tokens)
        {
            string payItemName = "";
            string payItemTax = "";

            for (int idx = 0; idx < columnHeaders.Length && idx < tokens.Length - 1; idx++)
            {
                string currToken = tokens[idx + 1].Trim();

                switch (columnHeaders[idx].ToUpper())
                {
                    case "NAME":
                        payItemName = currToken;
                        break;
                    case "TAXNAME":
                        payItemTax = currToken;
                        break;
                }
            }

            // Set on every PAYITEMTAX row, and paired with m_payrollItemLoaded to gate
            // MapPayrollItemToPayrollTax.
            m_payrollItemTaxLoaded = true;

            // Rows are grouped by upper-cased item NAME, and each TAXNAME is appended, repeats
            // included. Example: two rows for "Wages" with TAXNAME "Fed Tax" and "EI" give one
            // entry whose Taxes are ["Fed Tax", "EI"].
            if (m_payorllItemTaxKeyHash.ContainsKey(payItemName.ToUpper()))
            {
                m_payorllItemTaxKeyHash[payItemName.ToUpper()].Taxes.Add(payItemTax);
            } else
            {
                PayrollItemTax payrollItemTax = new PayrollItemTax();
                payrollItemTax.Name = payItemName;
                payrollItemTax.Taxes.Add(payItemTax);

                m_payorllItemTaxKeyHash.Add(payrollItemTax.Name.ToUpper(), payrollItemTax);
            }
        }

        /// <summary>
        /// Maps the payroll item to payroll tax.
        /// </summary>
        private void MapPayrollItemToPayrollTax()
        {
            // Each linked tax name is looked up as a payroll item, and that item's PAYITEMTYPE
            // decides which flag to set. Example: "Wages" linked to a tax item of type FEDTAX ends
            // with FederalTax true. Links for items not in m_payorllItemKeyHash are ignored.
            if (m_payrollItemLoaded && m_payrollItemTaxLoaded)
            {
                foreach (string key in m_payorllItemTaxKeyHash.Keys)
                {
                    if (m_payorllItemKeyHash.ContainsKey(key))
                    {
                        foreach (string taxName in m_payorllItemTaxKeyHash[key].Taxes)
                        {
                            AssignPayrollTax(m_payorllItemKeyHash[key], GetPayrollItemTypeByName(taxName));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the payroll tax.
        /// </summary>
        /// <param name="payrollItem">The payrollitem.</param>
        /// <param name="type">The tax type.</param>
        private void AssignPayrollTax(PayrollItem payrollItem, string type)
        {
            // Only sets flags to true and never clears them. PROVTAX maps to QuebecTax. An empty
            // or unknown type, as returned for a tax name with no stored item, changes nothing.
            switch (type.ToUpper())
            {
                case "FEDTAX":
                    payrollItem.FederalTax = true;
                    break;
                case "CPP":
                case "QPP":
                    payrollItem.CppQpp = true;
                    break;
                case "EI":
                    payrollItem.EI = true;
                    break;
                case "PROVTAX":
                    payrollItem.QuebecTax = true;
                    break;
                case "PPIP":
                    payrollItem.Qpip = true;
                    break;
            }
        }

        /// <summary>
        /// Gets the type of the name by.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        private string GetPayrollItemTypeByName(string name)
        {
            // The name is upper-cased but not trimmed. The tax names passed in were trimmed when
            // read, so they line up with the stored keys.
            if (m_payorllItemKeyHash.ContainsKey(name.ToUpper()))
            {
                return m_payorllItemKeyHash[name.ToUpper()].Type.Trim();
            }

            return "";
        }

        /// <summary>
        /// Maps the employee.
        /// </summary>
        /// <param name="columnHeaders">The employee.</param>
        /// <param name="tokens">The tokens.</param>
        private void MapEmployee(string[] columnHeaders, string[] tokens)
        {
            QBEmployee employee = new QBEmployee();

            for (int idx = 0; idx < columnHeaders.Length && idx < tokens.Length - 1; idx++)
            {
                // Every double quote is removed after trimming, not just enclosing ones.
                string currToken = Regex.Replace(tokens[idx + 1].Trim(), "\"", string.Empty);

                switch (columnHeaders[idx].ToUpper())
                {
                    case "NAME":
                        employee.Name = currToken;
                        break;
                    case "REFNUM":
                        employee.RefNumber = currToken;
                        break;
                    case "ADDR2":
                        employee.Address1 = currToken;
                        break;
                    case "ADDR3":
                        employee.Address2 = currToken;
                        break;
                    case "SIN":
                        employee.SIN = currToken;
                        break;
                }
            }

            // When a QBP EMPLOYEE row for this name came first, only SIN and the two address lines
            // are copied onto it, so that object keeps its own Name casing and RefNumber.
            if (m_QBEmployeeKeyHash.ContainsKey(employee.Name.ToUpper()))
            {
                QBEmployee tempEmp = m_QBEmployeeKeyHash[employee.Name.ToUpper()];

                tempEmp.SIN = employee.SIN;
                tempEmp.Address1 = employee.Address1;
                tempEmp.Address2 = employee.Address2;
            }
            else
            {
                m_QBEmployeeKeyHash.Add(employee.Name.ToUpper(), employee);
            }
        }

        /// <summary>
        /// Maps the employee payroll.
        /// </summary>
        /// <param name="columnHeaders">The employee payroll.</param>
        /// <param name="tokens">The tokens.</param>
        private QBEmployee MapEmployeePayroll(string[] columnHeaders, string[] tokens)
        {
            QBEmployee employee = new QBEmployee();

            for (int idx = 0; idx < columnHeaders.Length && idx < tokens.Length - 1; idx++)
            {
                string currToken = Regex.Replace(tokens[idx + 1].Trim(), "\"", string.Empty);

                switch (columnHeaders[idx].ToUpper())
                {
                    case "NAME":
                        employee.Name = currToken;
                        break;
                    case "REFNUM":
                        employee.RefNumber = currToken;
                        break;
                    case "PAYPERIOD":
                        employee.PayPeriod = currToken;
                        break;
                    case "PROVINCE":
                        employee.TaxProvince = currToken;
                        break;
                    case "VACACCRL":
                        // RetainVac is true only when VACACCRL reads "NO", in any case.
                        employee.RetainVac = currToken.ToUpper() == "NO";
                        break;
                    case "VACRATE":
                        employee.VacationRate = currToken;
                        break;
                    case "VACACCRD":
                        employee.VacationAccured = currToken;
                        break;
                    case "DOB":
                        // An unreadable birth date falls back to 1 January 1980, while hire and
                        // release dates stay null instead.
                        employee.BirthDate = GetDate(currToken, true);
                        break;
                    case "HIREDATE":
                        employee.HireDate = GetDate(currToken, false);
                        break;
                    case "RELEASEDATE":
                        employee.ReleaseDate = GetDate(currToken, false);
                        break;
                    case "TD1CLAIM":
                        employee.TD1Claim = currToken;
                        break;
                    case "QUEALLOW":
                        employee.ProvTD1Claim = currToken;
                        break;
                    case "FEDEXTRA":
                        employee.FederalExtraTax = currToken;
                        break;
                    case "EIFACTOR":
                        employee.EIFactor = currToken;
                        break;
                    case "FEDTAX":
                        // Each deduction switch is true only for "Y" in any case; any other value
                        // gives false.
                        employee.DeductFedTax = currToken.ToUpper() == "Y";
                        break;
                    case "CPP":
                        employee.DeductCPP = currToken.ToUpper() == "Y";
                        break;
                    case "QPP":
                        employee.DeductQPP = currToken.ToUpper() == "Y";
                        break;
                    case "EI":
                        employee.DeductEI = currToken.ToUpper() == "Y";
                        break;
                    case "QUETAX":
                        employee.DeductQueTax = currToken.ToUpper() == "Y";
                        break;
                    case "PPIP":
                        employee.DeductQpip = currToken.ToUpper() == "Y";
                        break;
                }
            }

            if (m_QBEmployeeKeyHash.ContainsKey(employee.Name.ToUpper()))
            {
                // The merge copies only the payroll fields, so the stored SIN, addresses and
                // RefNumber stay as the EMP row set them.
                QBEmployee tempEmp = m_QBEmployeeKeyHash[employee.Name.ToUpper()];

                tempEmp.BirthDate = employee.BirthDate;
                tempEmp.DeductCPP = employee.DeductCPP;
                tempEmp.DeductEI = employee.DeductEI;
                tempEmp.DeductFedTax = employee.DeductFedTax;
                tempEmp.DeductQpip = employee.DeductQpip;
                tempEmp.DeductQPP = employee.DeductQPP;
                tempEmp.DeductQueTax = employee.DeductQueTax;
                tempEmp.EIFactor = employee.EIFactor;
                tempEmp.FederalExtraTax = employee.FederalExtraTax;
                tempEmp.HireDate = employee.HireDate;
                tempEmp.PayPeriod = employee.PayPeriod;
                tempEmp.ProvTD1Claim = employee.ProvTD1Claim;
                tempEmp.ReleaseDate = employee.ReleaseDate;
                tempEmp.RetainVac = employee.RetainVac;
                tempEmp.TaxProvince = employee.TaxProvince;
                tempEmp.TD1Claim = employee.TD1Claim;
                tempEmp.VacationAccured = employee.VacationAccured;
                tempEmp.VacationRate = employee.VacationRate;
            } else
            {
                m_QBEmployeeKeyHash.Add(employee.Name.ToUpper(), employee);
            }

            // Returns the stored object rather than the local one. On a merge the local copy is
            // discarded, and Read must attach pay items to what the dictionary holds.
            return m_QBEmployeeKeyHash[employee.Name.ToUpper()];
        }

        /// <summary>
        /// Gets the date.
        /// </summary>
        /// <param name="dateString">The date string.</param>
        /// <param name="returnDefault">if set to <c>true</c> [return default].</param>
        /// <returns></returns>
        private DateTime? GetDate(string dateString, bool returnDefault)
        {
            DateTime? returnDate = null;

            if (dateString != null && dateString != string.Empty)
            {
                // The date is read as month, day, year, split on '-' or '/'. Example: "3/15/1990"
                // gives 15 March 1990. A string with fewer than three parts gives no date.
                string[] strArray = dateString.Split(new char[] { '-', '/' });

                // All three parts must be non-empty and not exactly "0". "00" passes this check,
                // then fails in DateTime and gives null. Parts after the third are ignored, and
                // years are used as written, so "1/2/90" becomes the year 90.
                if (strArray.Length >= 3 &&
                    strArray[0] != null && strArray[1] != null && strArray[2] != null &&
                    strArray[0] != "0" && strArray[1] != "0" && strArray[2] != "0" &&
                    strArray[0] != string.Empty && strArray[1] != string.Empty && strArray[2] != string.Empty)
                {
                    try
                    {
                        // Out-of-range values such as "2/30/1990" make the DateTime constructor
                        // throw, and that is turned into null.
                        returnDate = new DateTime(Convert.ToInt32(strArray[2]), Convert.ToInt32(strArray[0]), Convert.ToInt32(strArray[1]));
                    }
                    catch (Exception)
                    {
                        returnDate = null;
                    }
                }
            }

            if (!returnDate.HasValue)
            {
                // Only callers passing true get the fallback date; the others receive null for any
                // missing or bad date.
                if (returnDefault)
                {
                    returnDate = new DateTime(1980, 1, 1);
                }
            }

            return returnDate;
        }

        /// <summary>
        /// Maps the emp payroll item.
        /// </summary>
        /// <param name="columnHeaders">The emp payroll item.</param>
        /// <param name="tokens">The tokens.</param>
        private void MapEmpPayrollItem(string[] columnHeaders, string[] tokens, QBEmployee employee)
        {
            QBEmployeePayItem edpPayItem = new QBEmployeePayItem();

            for (int idx = 0; idx < columnHeaders.Length && idx < tokens.Length - 1; idx++)
            {
                // Quotes are stripped from every token, so a quoted amount like "\"5%\"" reaches
                // the amount rules as 5%.
                string currToken = Regex.Replace(tokens[idx + 1].Trim(), "\"", string.Empty);

                switch (columnHeaders[idx].ToUpper())
                {
                    case "PAYITEM":
                        edpPayItem.Name = currToken;
                        break;
                    case "AMOUNT":
                        edpPayItem.AmountString = currToken;
                        break;
                }
            }

            // Recorded before the employee check, so names from rows outside any employee block
            // still count as used. Each name is stored once, upper-cased.
            if (!m_usedPayrollItemList.Contains(edpPayItem.Name.ToUpper()))
            {
                m_usedPayrollItemList.Add(edpPayItem.Name.ToUpper());
            }

            // With no current employee, the row only marks its item as used.
            if (employee == null)
            {
                return;
            }

            // Set only when an item is actually attached, so ReevaluateEmpPayrollItem does nothing
            // when no employee received a pay item.
            m_empPayrollItemLoaded = true;
            employee.PayItemList.Add(edpPayItem);
        }

        /// <summary>
        /// Reevaluates the emp payroll item.
        /// </summary>
        private void ReevaluateEmpPayrollItem()
        {
            // Needs the company items to judge each pay item, and at least one attached pay item
            // to work on.
            if (m_payrollItemLoaded && m_empPayrollItemLoaded)
            {
                foreach (QBEmployee employee in m_QBEmployeeKeyHash.Values)
                {
                    // Collapses the employee's pay items into one entry per upper-cased name,
                    // dropping any with no company payroll item; PayItemList is rebuilt from this
                    // below.
                    Dictionary<string, QBEmployeePayItem> payItemHash = new Dictionary<string, QBEmployeePayItem>();

                    // salaryCount counts distinct SALARY items. takeHomeSalary is the amount of
                    // the first one met, and it is the only salary amount used in the final split.
                    int salaryCount = 0;
                    double takeHomeSalary = 0D;

                    foreach (QBEmployeePayItem payItem in employee.PayItemList)
                    {
                        PayrollItem payrollItem = FindPayItemByName(payItem.Name);

                        if (payrollItem != null)
                        {
                            // The employee amount must match the company item's form. A percent
                            // amount is kept only on a DEDUCT item whose DefaultAmount is a
                            // percent (4 places via MiscDll.DiscardDecs). A flat amount is kept
                            // unless the item is such a percent DEDUCT (2 places). Every mismatch
                            // or parse failure gives 0. Example: "5%" on a percent deduction gives
                            // 5, but on an ADD item gives 0.
                            if (payItem.AmountString.Contains("%"))
                            {
                                if (payrollItem.Type.ToUpper() != "DEDUCT")
                                {
                                    payItem.Amount = 0D;
                                }
                                else
                                {
                                    if (payrollItem.DefaultAmount.Contains("%"))
                                    {
                                        try
                                        {
                                            // The "%" sign is removed before parsing with the
                                            // current culture.
                                            payItem.Amount = MiscDll.DiscardDecs(Convert.ToDouble(payItem.AmountString.Replace("%", string.Empty)), 4);
                                        }
                                        catch (Exception)
                                        {
                                            payItem.Amount = 0D;
                                        }
                                    }
                                    else
                                    {
                                        payItem.Amount = 0D;
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    payItem.Amount = MiscDll.DiscardDecs(Convert.ToDouble(payItem.AmountString), 2);
                                }
                                catch (Exception)
                                {
                                    payItem.Amount = 0D;
                                }

                                if (payrollItem.Type.ToUpper() == "DEDUCT")
                                {
                                    if (payrollItem.DefaultAmount.Contains("%"))
                                    {
                                        payItem.Amount = 0D;
                                    }
                                }
                            }

                            //for the items already existed
                            if (payItemHash.ContainsKey(payItem.Name.ToUpper()))
                            {
                                // A repeated SALARY name is ignored, keeping the first entry;
                                // repeats of other types add into the stored entry.
                                if (payrollItem.Type.ToUpper() != "SALARY")
                                {
                                    QBEmployeePayItem tempPay = payItemHash[payItem.Name.ToUpper()];

                                    if (payrollItem.Type.ToUpper() == "DEDUCT")
                                    {
                                        if (payrollItem.DefaultAmount.Contains("%"))
                                        {
                                            // Percent deductions sum at 4 places and are clamped:
                                            // 60 + 50 = 110 has a magnitude of at least 100 and
                                            // becomes -99.9999, while smaller totals are kept.
                                            tempPay.Amount = MiscDll.DiscardDecs(tempPay.Amount + payItem.Amount, 4);

                                            if (Math.Abs(tempPay.Amount) >= 100D)
                                            {
                                                tempPay.Amount = -99.9999;
                                            }
                                        }
                                        else
                                        {
                                            // A flat deduction and every other non-salary type
                                            // (below) sum at 2 places with no clamp.
                                            tempPay.Amount = MiscDll.DiscardDecs(tempPay.Amount + payItem.Amount, 2);
                                        }
                                    }
                                    else
                                    {
                                        tempPay.Amount = MiscDll.DiscardDecs(tempPay.Amount + payItem.Amount, 2);
                                    }
                                }
                            }
                            else
                            {
                                if (payrollItem.Type.ToUpper() == "SALARY")
                                {
                                    // Only the first distinct salary's amount is kept for the
                                    // split; later salary items count toward salaryCount alone.
                                    if (salaryCount == 0)
                                    {
                                        takeHomeSalary = payItem.Amount;
                                    }

                                    salaryCount++;
                                }
                                else if (payrollItem.Type.ToUpper() == "DEDUCT")
                                {
                                    // The same clamp applies to a single entry, so "150%" on a
                                    // percent deduction becomes -99.9999.
                                    if (payrollItem.DefaultAmount.Contains("%") && Math.Abs(payItem.Amount) >= 100D)
                                    {
                                        payItem.Amount = -99.9999;
                                    }
                                }

                                // The upper-cased company type is stored on the pay item, so later
                                // code can read it without another lookup.
                                payItem.Type = payrollItem.Type.ToUpper();
                                payItemHash.Add(payItem.Name.ToUpper(), payItem);
                            }
                        }
                    }

                    //update the take home salary
                    double totalSalary = 0;
                    double resultSalary = 0;

                    // The list is cleared and refilled from payItemHash, so unmatched and
                    // duplicate entries disappear, and the order follows the dictionary's
                    // enumeration.
                    employee.PayItemList.Clear();

                    foreach (QBEmployeePayItem payItem in payItemHash.Values)
                    {
                        // This cannot be null here, since only items found in the first loop were
                        // put in payItemHash.
                        PayrollItem payrollItem = FindPayItemByName(payItem.Name);

                        // Splits the first salary amount evenly over all distinct salary items,
                        // and the last one takes the remainder so the parts add back to the
                        // original. Example: 1000 over three items gives 333.333... to the first
                        // two and 1000 minus their sum to the last. The shares are not rounded.
                        if (payrollItem.Type.ToUpper() == "SALARY")
                        {
                            // resultSalary counts the salary items seen so far and is compared
                            // with salaryCount to find the last one.
                            resultSalary += 1;

                            if (resultSalary == salaryCount)
                            {
                                payItem.Amount = takeHomeSalary - totalSalary;
                            }
                            else
                            {
                                payItem.Amount = takeHomeSalary / salaryCount;
                                totalSalary += payItem.Amount;
                            }
                        }
                        
                        employee.PayItemList.Add(payItem);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the pay item by name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        private PayrollItem FindPayItemByName(string name)
        {
            // Trims and upper-cases the name to match how items are keyed, and returns null when
            // it is unknown or was excluded in MapPayrollItem.
            if (m_payorllItemKeyHash.ContainsKey(name.Trim().ToUpper()))
            {
                return m_payorllItemKeyHash[name.Trim().ToUpper()];
            }

            return null;
        }
    }
}
