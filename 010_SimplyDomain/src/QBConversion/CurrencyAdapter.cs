/*
 * Converts a set of imported currency records into saved currency and exchange-rate records, and
 * turns on the company's multi-currency options when there is more than one. CurrencyDataSet
 * carries one input currency with its rate, hidden flag and reference number. ImportRecords first
 * makes codes and descriptions unique with GenerateUniqueCodeNames, filling a missing code, symbol
 * or cents text from a fixed table built by InitDefaultCurrencies. It then either overwrites
 * record 1 or numbers a new currency from 2 upward with one dated rate, saves each through the
 * base Save, and logs the results. Finally it publishes a reference-number-to-currency map in the
 * shared EntityKeyMappings table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.Domain.Entities.Support;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

namespace Simply.Domain.QBConversion
{
    /// <summary>
    /// Immutable value holding one input currency: the CurrencyInfo to import, its rate, a hidden
    /// flag and the reference number that ImportRecords uses both as a map key and to detect the
    /// record-1 case.
    /// </summary>
    public struct CurrencyDataSet
    {
        /// <summary>
        /// Stores the four values as given; no argument is checked, so a null currency or reference
        /// number only fails later where it is used.
        /// </summary>
        public CurrencyDataSet(CurrencyInfo currency, double exchRate, bool hidden, string refNum)
        {
            m_currency  = currency;
            m_exchRate  = exchRate;
            m_hidden    = hidden;
            m_refNum    = refNum;
        }

        #region Accessors
        public CurrencyInfo CurrencyInfo
        { get{ return m_currency; } }

        public double       ExchangeRate
        { get{ return m_exchRate; } }

        public bool         Hidden
        { get{ return m_hidden; } }

        public string       ReferenceNum
        { get{ return m_refNum; } }
        #endregion

        private CurrencyInfo    m_currency;
        private double          m_exchRate;
        private bool            m_hidden;
        private string          m_refNum;
    }


    public class CurrencyAdapter : SimplyEntityAdapter
    {
        public CurrencyAdapter()
        {
            m_currency          = new CurrencyInfo();
            m_currencyList      = new ExchangeRateList();

            m_currencyLogHash   = new Dictionary<string, bool>();
            m_currencyObjectHash= new Dictionary<string, CurrencyInfo>();
            m_defaultQBCurrList = new Dictionary<string, CurrencyInfo>();

            m_currencyCodeList  = new SortedList(StringComparer.OrdinalIgnoreCase);
            m_currencyNameList  = new SortedList(StringComparer.OrdinalIgnoreCase);

            InitDefaultCurrencies();
        }
        /// <summary>
        /// Intentionally empty: the DataSet path imports nothing, so currencies reach the database
        /// only through the dictionary overload below.
        /// </summary>
        public override void ImportRecords(DataSet dataSet, params DataTable[] associatedData)
        {
        }
        // currency is different becuase we must have all the info at once
        public void ImportRecords(Dictionary<string, CurrencyDataSet> currencies)
        {
            // Progress is sized to the input count and advanced once per currency, so an empty
            // dictionary starts and completes progress without saving anything.
            int progressCount   = currencies.Count;
            // New currency IDs start at 2 because ID 1 is the existing record that the
            // reference-number "5" case loads and overwrites. Example: three inputs, one of them
            // that case, give the other two IDs 2 and 3 in dictionary enumeration order.
            int exchRateCounter = 2;

            StartProgress(progressCount);

            // Must run before the loop, since it rewrites CurrCode and Description on the input
            // CurrencyInfo objects that the loop saves and keys by.
            GenerateUniqueCodeNames(currencies);

            foreach (CurrencyDataSet currencySet in currencies.Values)
            {
                // Fresh working objects each pass, because SaveNewRecords saves whatever
                // m_currency and m_currencyList hold; reusing them would save the previous
                // currency's rate again.
                m_currency  = new CurrencyInfo();
                m_currencyList  = new ExchangeRateList();

                // Only a reference number of exactly "5" with a rate of exactly 1.0 (exact double
                // comparison) takes this branch. It updates the stored record 1 in place rather
                // than adding a currency, and writes no exchange rate.
                if (currencySet.ReferenceNum == "5" && currencySet.ExchangeRate == 1.0)
                {
                    // Loading record 1 keeps its ID and any fields not copied below; only the
                    // seven display and format fields come from the input.
                    m_currency.Load(1);

                    m_currency.CurrCode         = currencySet.CurrencyInfo.CurrCode;
                    m_currency.DecPlace         = currencySet.CurrencyInfo.DecPlace;
                    m_currency.DecSep           = currencySet.CurrencyInfo.DecSep;
                    m_currency.Description      = currencySet.CurrencyInfo.Description;
                    m_currency.Symbol           = currencySet.CurrencyInfo.Symbol;
                    m_currency.SymbolPosition   = currencySet.CurrencyInfo.SymbolPosition;
                    m_currency.ThouSep          = currencySet.CurrencyInfo.ThouSep;
                }
                else
                {
                    // Every other input is saved as a new foreign currency with the next ID. Its
                    // single exchange rate uses the same ID so the rate attaches to this currency.
                    m_currency      = currencySet.CurrencyInfo;
                    m_currency.ID   = exchRateCounter;
                    m_currency.IsHome = false;
                    ExchangeRate rate   = new ExchangeRate();
                    rate.CurrncyId  = exchRateCounter;
                    // Each imported rate is dated at the earliest transaction date, taking only
                    // its date part, so the rate covers every converted transaction.
                    rate.Date       = QuickBooksConversionParameters.Instance().EarliestTransactionDate.Date;
                    rate.ExchRate   = currencySet.ExchangeRate;
                    // The list holds this one rate; for the record-1 branch it stays empty, and
                    // saving it writes nothing new.
                    m_currencyList.Add( rate );
                    exchRateCounter++;
                }

                if (m_currency.ThouSep == m_currency.DecSep)
                {
                    // Sage Simply doesn't allow one of the separators to equal the
                    // other. Ex. This Symbol config would be illegal $123.000,00
                    // In this case we need to just switch back the thousands sep
                    if (m_currency.ThouSep == ',')
                    {
                        // Example: ThouSep ',' and DecSep ',' becomes ThouSep ' ', giving 123
                        // 000,00.
                        m_currency.ThouSep = ' ';
                    }
                    else
                    {
                        // Example: both '.' becomes ThouSep ',', giving 123,000.00; any other
                        // shared character is also replaced by ','.
                        m_currency.ThouSep = ',';
                    }
                }

                // Keyed by reference number, so two inputs with the same ReferenceNum throw from
                // Dictionary.Add and stop the import part way.
                m_currencyObjectHash.Add(currencySet.ReferenceNum, m_currency);
                // Save runs the base-class save and its result is logged under the final unique
                // description; a repeated description would throw here as well.
                m_currencyLogHash.Add(m_currency.Description, Save());

                InProgress();
            }
            // Multi-currency is switched on only when two or more currencies were imported; with
            // one or none the company settings are left as they are.
            if(currencies.Count >= 2)
            {
                // Any exception from the settings transaction is swallowed, so logging, progress
                // completion and the key mapping below still run even if the flags were not saved.
                try
                {
                    ( SimplySystem.Instance.TransactionManager ).DoTransaction( SaveUseMultiCurrency );
                }
                catch( Exception )
                {
                }
            }

            // Writes one success or failure entry per currency, keyed by description, under the
            // currency module.
            ConversionLog.Instance().WriteModuleRecords(m_currencyLogHash, ConversionDateType.Currency);

            CompleteProgress();

            // The map is registered under the same localized label that ProgressName returns, and
            // it holds the CurrencyInfo objects as saved, including their new IDs.
            SimplyEntityAdapter.EntityKeyMappings.Add( SimplyLanguage.Instance.GetString( "NET_ConvertQB", "NET_QBConv_Currency" ), m_currencyObjectHash );
        }
        /// <summary>
        /// Saves the currency before its rate list so the rate's CurrncyId refers to a currency
        /// that already exists. It always reports success; failures surface only as exceptions.
        /// </summary>
        protected override bool SaveNewRecords()
        {
            m_currency.Save();
            m_currencyList.Save();

            return true;
        }

        protected override void LoadDefault ()
        {
        }

        /// <summary>
        /// Passed as a delegate to DoTransaction so both company flags change inside one
        /// transaction.
        /// </summary>
        private void SaveUseMultiCurrency()
        {
            CompOther.Instance.UseMultiCurr     = true;
            CompOther.Instance.UseForeignPrice  = true;
        }
        /// <summary>
        /// Makes every code and description unique across the input, fills blank symbol and cents
        /// text, and records the results in the static sorted lists. Changes are written back onto
        /// each input's CurrencyInfo.
        /// </summary>
        private void GenerateUniqueCodeNames(Dictionary<string, CurrencyDataSet> currencies)
        {
            // Both suffix counters are shared by the whole run rather than reset per currency.
            // Example: if "USD" collides, AddSuffix gets counter 1; a later collision on "EUR"
            // then starts from counter 2.
            int intSuffixCounterCode = 1;
            int intSuffixCounterName = 1;

            // When either list already has entries the whole method does nothing, so no defaults
            // are filled and nothing is renamed.
            if (m_currencyCodeList.Keys.Count <= 0
                && m_currencyNameList.Keys.Count <= 0) // This is being initialized for the first time
            {
                foreach (CurrencyDataSet currencySet in currencies.Values)
                {
                    if (currencySet.CurrencyInfo.Symbol.Trim() == string.Empty)
                    {
                        // A blank or whitespace-only symbol is replaced from the default table, or
                        // by the fallback in GetDefaultSymbol.
                        currencySet.CurrencyInfo.Symbol = GetDefaultSymbol(currencySet);
                    }

                    if (currencySet.CurrencyInfo.CentDesc.Trim() == string.Empty)
                    {
                        // Blank cents text is filled the same way, falling back to "cents".
                        currencySet.CurrencyInfo.CentDesc = GetDefaultCents(currencySet);
                    }

                    string strCode = currencySet.CurrencyInfo.CurrCode.Trim();
                    if( string.IsNullOrEmpty( strCode ) )
                    {
                        // Only an empty code is defaulted here. A code made only of spaces becomes
                        // empty after the Trim above and is also defaulted.
                        strCode = this.GetDefaultCode( currencySet );
                    }
                    string strCodeName = strCode;

                    // The lists compare keys ordinally but ignore case, so "usd" collides with
                    // "USD". AddSuffix is retried with the next counter value until the result is
                    // unused.
                    while (m_currencyCodeList.ContainsKey(strCodeName))
                    {
                        strCodeName = Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.StringUtilities.AddSuffix(strCode, string.Empty, intSuffixCounterCode, 3);
                        intSuffixCounterCode++;
                    }


                    // Descriptions are not trimmed, unlike codes, so a trailing space makes a
                    // different key.
                    string strFullName = currencySet.CurrencyInfo.Description;
                    string strFullUniqueName = strFullName;
                    while (m_currencyNameList.ContainsKey(strFullUniqueName))
                    {
                        // Same retry loop as for codes, but with a "-" separator and 30 as the
                        // last argument where codes pass 3.
                        strFullUniqueName = Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.StringUtilities.AddSuffix(strFullName, "-", intSuffixCounterName, 30);
                        intSuffixCounterName++;
                    }

                    // The unique values are written back before saving, so the saved record, the
                    // log key and the description lookups in ImportRecords all use the suffixed
                    // names.
                    currencySet.CurrencyInfo.CurrCode = strCodeName;
                    currencySet.CurrencyInfo.Description = strFullUniqueName;

                    // Adding to the lists reserves these names for every later input in this run.
                    m_currencyCodeList.Add( strCodeName, currencySet );
                    m_currencyNameList.Add( strFullUniqueName, currencySet );
                }
            }
        }
        /// <summary>
        /// Returns the code of the first default entry whose description contains the input
        /// description (ordinal, case-sensitive), in dictionary enumeration order. Example: input
        /// "Euro" matches the "Euro" entry and gives "EUR"; "Yen" matches "Japan Yen" and gives
        /// "JPY".
        /// </summary>
        private string GetDefaultCode (CurrencyDataSet currencySet)
        {
            foreach (CurrencyInfo info in m_defaultQBCurrList.Values)
            {
                if (info.Description.Contains(currencySet.CurrencyInfo.Description))
                {
                    return info.CurrCode;
                }
            }

            // With no table match, the same reference-number "5" and rate-1.0 test as
            // ImportRecords picks "CAD"; every other unmatched input gets "USD".
            if (currencySet.ReferenceNum == "5" && currencySet.ExchangeRate == 1.0)
            {
                return "CAD";
            }

            return "USD";
        }
        /// <summary>
        /// Same containment search and fallbacks as GetDefaultCode, returning the symbol instead.
        /// Example: "Pound" first matches whichever of "United Kingdom Pound" or "Cyprus Pound" is
        /// enumerated first.
        /// </summary>
        private string GetDefaultSymbol (CurrencyDataSet currencySet)
        {
            foreach (CurrencyInfo info in m_defaultQBCurrList.Values)
            {
                if (info.Description.Contains(currencySet.CurrencyInfo.Description))
                {
                    return info.Symbol;
                }
            }

            if (currencySet.ReferenceNum == "5" && currencySet.ExchangeRate == 1.0)
            {
                return "Can$";
            }

            return "US$";
        }
        /// <summary>
        /// Same search again, but with a single fallback of "cents" and no reference-number case.
        /// </summary>
        private string GetDefaultCents(CurrencyDataSet currencySet)
        {
            foreach (CurrencyInfo info in m_defaultQBCurrList.Values)
            {
                if (info.Description.Contains(currencySet.CurrencyInfo.Description))
                {
                    return info.CentDesc;   
                }
            }

            return "cents";
        }
        /// <summary>
        /// Fills the lookup table used only by the three GetDefault methods. Entries are keyed by
        /// Description, so adding two with the same description would throw in the constructor.
        /// Each entry keeps its decimal and thousands separators distinct.
        /// </summary>
        private void InitDefaultCurrencies()
        {
            CurrencyInfo info = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "AUD";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "Australian Dollars";
            info.Description    = "Australia Dollars";
            info.Symbol         = "A$";
            info.SymbolPosition = 0;
            info.ThouSep        = ','; 
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "groschen";
            info.CurrCode       = "ATS";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Austria Schillings";
            info.Symbol         = "AtS";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "centimes";
            info.CurrCode       = "BEF";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Belgium Franc";
            info.Symbol         = "Bef";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "pence";
            info.CurrCode       = "GBP";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "United Kingdom Pound";
            info.Symbol         = "£";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "CAD";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "Canadian Dollars";
            info.Description    = "Canada Dollar";
            info.Symbol         = "Can$";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "CYP";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Cyprus Pound";
            info.Symbol         = "£C";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "øre";
            info.CurrCode       = "DKK";
            info.DecPlace       = 2;
            info.DecSep         = ',';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Denmark Krone";
            info.Symbol         = "Dkr";
            info.SymbolPosition = 0;
            info.ThouSep        = '.';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "senti";
            info.CurrCode       = "EEK";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Estonian Krooni";
            info.Symbol         = "KR";
            info.SymbolPosition = 1;
            info.ThouSep        = ' ';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "euro-cents";
            info.CurrCode       = "EUR";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Euro";
            info.Symbol         = "€";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "penniä";
            info.CurrCode       = "FIM";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Finland Markka";
            info.Symbol         = "FiM";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "centimes";
            info.CurrCode       = "FRF";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "France Franc";
            info.Symbol         = "F";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "pfennig";
            info.CurrCode       = "DEM";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Germany Deutsche Mark";
            info.Symbol         = "DM";
            info.SymbolPosition = 1;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "GRD";
            info.DecPlace       = 2;
            info.DecSep         = ',';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Greece Drachma";
            info.Symbol         = "Dr";
            info.SymbolPosition = 1;
            info.ThouSep        = '.';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "HKD";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Hong Kong Dollar";
            info.Symbol         = "HK$";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "paise";
            info.CurrCode       = "INR";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "India Rupee";
            info.Symbol         = "Rs";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "pence";
            info.CurrCode       = "IEP";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Ireland Punt";
            info.Symbol         = "Ir£";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            // Empty cents text pairs with DecPlace 0 for this entry and the next one.
            info.CentDesc       = "";
            info.CurrCode       = "ITL";
            info.DecPlace       = 0;
            info.DecSep         = ',';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Italy Lira";
            info.Symbol         = "L.";
            info.SymbolPosition = 0;
            info.ThouSep        = '.';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "";
            info.CurrCode       = "JPY";
            info.DecPlace       = 0;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Japan Yen";
            info.Symbol         = "¥";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "centimes";
            info.CurrCode       = "LUF";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Luxembourg Franc";
            info.Symbol         = "LuF";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "sen";
            info.CurrCode       = "MYR";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Malaysia Ringgit";
            info.Symbol         = "RM";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "NLG";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Netherlands Guilder";
            info.Symbol         = "f.";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "NZD";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "New Zealand Dollar";
            info.Symbol         = "NZ$";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "øre";
            info.CurrCode       = "NOK";
            info.DecPlace       = 2;
            info.DecSep         = ',';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Norway Krone";
            info.Symbol         = "Nkr";
            info.SymbolPosition = 1;
            info.ThouSep        = '.';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "centavos";
            info.CurrCode       = "PTE";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Portugal Escudo";
            info.Symbol         = "Esc.";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "SGD";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Singapore Dollar";
            info.Symbol         = "S$";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "ZAR";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "South African Rand";
            info.Description    = "South Africa Rand";
            info.Symbol         = "R";
            info.SymbolPosition = 0;
            info.ThouSep        = ' ';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "centimos";
            info.CurrCode       = "ESP";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Spain Peseta";
            info.Symbol         = "Pta";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "CLR";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Sri Lanka Rupee";
            info.Symbol         = "Rs.";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "öre";
            info.CurrCode       = "SEK";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Sweden Krona";
            info.Symbol         = "Skr";
            info.SymbolPosition = 1;
            info.ThouSep        = ' ';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "centimes";
            info.CurrCode       = "CHF";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Switzerland Franc";
            info.Symbol         = "SwF";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "stang";
            info.CurrCode       = "THB";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "Thailand Baht";
            info.Symbol         = "ß";
            info.SymbolPosition = 1;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);

            info                = new CurrencyInfo();
            info.CentDesc       = "cents";
            info.CurrCode       = "USD";
            info.DecPlace       = 2;
            info.DecSep         = '.';
            info.DenomDesc      = "United States Dollars";
            info.Description    = "United States of America Dolla";
            info.Symbol         = "US$";
            info.SymbolPosition = 0;
            info.ThouSep        = ',';
            m_defaultQBCurrList.Add(info.Description, info);
        }

        /// <summary>
        /// Localized name shown for progress. The same string is the key under which ImportRecords
        /// registers its currency map.
        /// </summary>
        public override string ProgressName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Currency");
            }
        }
        /// <summary>
        /// Created lazily and never filled here, so currencies are imported with no prerequisite
        /// entity types.
        /// </summary>
        public override List<QuickBooksEntities> Dependencies
        {
            get
            {
                if (m_dependencies == null)
                {
                    m_dependencies = new List<QuickBooksEntities>();
                }

                return m_dependencies;
            }
        }

        /// <summary>
        /// The currency currently being imported. It is replaced on every loop pass and read by
        /// SaveNewRecords during Save.
        /// </summary>
        private CurrencyInfo    m_currency;
        /// <summary>
        /// The exchange rates saved with m_currency; it holds one rate for a new currency and none
        /// for the record-1 case.
        /// </summary>
        private ExchangeRateList m_currencyList;

        // stores the unique mapping of code -> struct
        private static         SortedList      m_currencyCodeList;
        /// <summary>
        /// Static and case-insensitive, so uniqueness ignores case. Each constructor call replaces
        /// both lists with empty ones, which lets GenerateUniqueCodeNames run on a new adapter.
        /// </summary>
        private static         SortedList      m_currencyNameList;

        // logging / object keeping
        private Dictionary<string, bool>            m_currencyLogHash;
        /// <summary>
        /// Reference number to saved CurrencyInfo, published through EntityKeyMappings at the end
        /// of ImportRecords.
        /// </summary>
        private Dictionary<string, CurrencyInfo>    m_currencyObjectHash;
        /// <summary>
        /// Default currencies keyed by description, filled once in the constructor and only read
        /// afterwards.
        /// </summary>
        private Dictionary<string, CurrencyInfo>    m_defaultQBCurrList;
    }
}
