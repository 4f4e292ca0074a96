namespace Simply.Domain.QBConversion
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text.RegularExpressions;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
    using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Utility;

    using ContactsDataSet = Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema.ContactsDataSet;
    using DataTypes = Sage.Simply.Domain.DataTypes;

    /// <summary>
    /// 
    /// </summary>
    public abstract class SimplyEntityAdapter
    {
        /// <summary>
        /// 
        /// </summary>
        protected const int MEMO_LENGTH = 255;

        /// <summary>
        /// 
        /// </summary>
        protected const int UDF_LENGTH = 50;

        /// <summary>
        /// 
        /// </summary>
        protected List<QuickBooksEntities> m_dependencies;

        #region Class-wide variables therefore cannot be destroyed

        private static int m_progressCount;
        private static int m_progressTotalCount;

        private static IDictionary<string, IDictionary> m_entityKeyMapDictionary;
        private static IDictionary<string, IDictionary> m_entityNameMapDictionary;
        private static ArrayList m_currentAssetsList;
        private static ArrayList m_inventoryAssetsList;
        private static ArrayList m_capitalAssetsList;
        private static ArrayList m_otherAssetsList;
        private static ArrayList m_currentLiabList;
        private static ArrayList m_longTermLiabList;
        private static ArrayList m_equitiesList;
        private static ArrayList m_incomeList;
        private static ArrayList m_otherIncomeList;
        private static ArrayList m_otherExpenseList;

        private static ArrayList m_assetsGroupList;
        private static ArrayList m_liabGroupList;
        private static ArrayList m_equityGroupList;
        private static ArrayList m_revenueGroupList;
        private static ArrayList m_expenseGroupList;
        private static ArrayList m_generalAdminExpGroupList;
        private static ArrayList m_COGSGroupList;
        private static ArrayList m_payrollExpGroupList;

        private static ArrayList m_saAcctsList;

        private static IDictionary<int, int> m_taxCodeMapDictionary;

        private static IDictionary<string, List<QBEmployeePayItem>> m_empPayItemDictionary;
        private static List<string> m_countries;
        private static List<string> m_provinces;
        private static List<string> m_USCountries;

        private static Dictionary<int, IDictionary> m_VCRefNumCounterHash;
        private static int m_exchGLAcctKey;

        #endregion

        private ImportProgressHandler m_importProgress;

        /// <summary>
        /// All data entries and classes must define a name for itself, this will serve as its name in the user interface
        /// </summary>
        /// <value>The name.</value>
        public abstract string ProgressName
        {
            get;
        }

        /// <summary>
        /// 
        /// </summary>
        public abstract List<Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.QuickBooksEntities> Dependencies
        {
            get;
        }

        #region Static Constructors

        /// <summary>
        /// Initializes the <see cref="SimplyEntityAdapter"/> class.
        /// </summary>
        static SimplyEntityAdapter()
        {
            InitializeStaticObjects();

            m_countries = new List<string>();
            m_provinces = new List<string>();

            m_USCountries = new List<string>();

            m_countries.Add("CANADA");
            m_countries.Add("US");
            m_countries.Add("USA");
            m_countries.Add("UNITED STATES");
            m_countries.Add("UNITED STATES OF AMERICA");
            m_countries.Add("ARGENTINA");
            m_countries.Add("AUSTRALIA");
            m_countries.Add("AUSTRIA");
            m_countries.Add("BELGIUM");
            m_countries.Add("BRAZIL");
            m_countries.Add("BULGARIA");
            m_countries.Add("CHINA");
            m_countries.Add("CHILE");
            m_countries.Add("DENMARK");
            m_countries.Add("ENGLAND");
            m_countries.Add("FINLAND");
            m_countries.Add("FRANCE");
            m_countries.Add("GERMANY");
            m_countries.Add("GREECE");
            m_countries.Add("HUNGARY");
            m_countries.Add("ICELAND");
            m_countries.Add("IRAN");
            m_countries.Add("ISRAEL");
            m_countries.Add("INDIA");
            m_countries.Add("IRAQ");
            m_countries.Add("ITALY");
            m_countries.Add("INDONESIA");
            m_countries.Add("IRELAND");
            m_countries.Add("JAPAN");
            m_countries.Add("JODAN");
            m_countries.Add("SOUTH KOREA");
            m_countries.Add("NORTH KOREA");
            m_countries.Add("KUWAIT");
            m_countries.Add("MALAYSIA");
            m_countries.Add("MEXICO");
            m_countries.Add("MOROCCO");
            m_countries.Add("MONGOLIA");
            m_countries.Add("NEW ZEALAND");
            m_countries.Add("NIGERIA");
            m_countries.Add("NORWAY");
            m_countries.Add("NEPAL");
            m_countries.Add("NETHERLANDS");
            m_countries.Add("THE NETHERLANDS");
            m_countries.Add("PAKISTAN");
            m_countries.Add("PERU");
            m_countries.Add("POLAND");
            m_countries.Add("PANAMA");
            m_countries.Add("PORTUGAL");
            m_countries.Add("PHILIPPINES");
            m_countries.Add("THE PHILIPPINES");
            m_countries.Add("RUSSIA");
            m_countries.Add("ROMANIA");
            m_countries.Add("SPAIN");
            m_countries.Add("SUDAN");
            m_countries.Add("SRI LANKA");
            m_countries.Add("SWEDEN");
            m_countries.Add("SWITZERLAND");
            m_countries.Add("UNITED KINGDOM");
            m_countries.Add("UKRAINE");
            m_countries.Add("VIETNAM");
            m_countries.Add("VENEZUELA");
            m_countries.Add("YEMEN");
            m_countries.Add("URUGUAY");
            m_countries.Add("SAUDI ARABIA");
            m_countries.Add("SCOTLAND");
            m_countries.Add("SINGAPORE");
            m_countries.Add("TAIWAN");
            m_countries.Add("TURKEY");
            m_countries.Add("THAILAND");
            m_countries.Add("UNITED ARAB EMIRATES");

            //  Adding US Country Names
            m_USCountries.Add("US");
            m_USCountries.Add("USA");
            m_USCountries.Add("UNITED STATES");
            m_USCountries.Add("UNITED STATES OF AMERICA");

            //  Adding Province Names
            m_provinces.Add("AB");
            m_provinces.Add("Alberta");
            m_provinces.Add("BC");
            m_provinces.Add("British Columbia");
            m_provinces.Add("MB");
            m_provinces.Add("Manitoba");
            m_provinces.Add("NB");
            m_provinces.Add("New Brunswick");
            m_provinces.Add("NL");
            m_provinces.Add("Newfoundland");
            m_provinces.Add("NT");
            m_provinces.Add("N.W.T.");
            m_provinces.Add("Northwest Territories");
            m_provinces.Add("NS");
            m_provinces.Add("Nova Scotia");
            m_provinces.Add("NU");
            m_provinces.Add("NV");
            m_provinces.Add("Nunavut");
            m_provinces.Add("ON");
            m_provinces.Add("Ontario");
            m_provinces.Add("PE");
            m_provinces.Add("PEI");
            m_provinces.Add("Prince Edward Island");
            m_provinces.Add("QC");
            m_provinces.Add("Quebec");
            m_provinces.Add("Québec");
            m_provinces.Add("SK");
            m_provinces.Add("Saskatchewan");
            m_provinces.Add("YK");
            m_provinces.Add("YT");
            m_provinces.Add("Yukon");
            m_provinces.Add("AL");
            m_provinces.Add("AK");
            m_provinces.Add("AR");
            m_provinces.Add("AZ");
            m_provinces.Add("CA");
            m_provinces.Add("CO");
            m_provinces.Add("CT");
            m_provinces.Add("DE");
            m_provinces.Add("DC");
            m_provinces.Add("FL");
            m_provinces.Add("GA");
            m_provinces.Add("HI");
            m_provinces.Add("ID");
            m_provinces.Add("IL");
            m_provinces.Add("IN");
            m_provinces.Add("IA");
            m_provinces.Add("KY");
            m_provinces.Add("KS");
            m_provinces.Add("LA");
            m_provinces.Add("ME");
            m_provinces.Add("MD");
            m_provinces.Add("MA");
            m_provinces.Add("MI");
            m_provinces.Add("MN");
            m_provinces.Add("MS");
            m_provinces.Add("MO");
            m_provinces.Add("MT");
            m_provinces.Add("NE");
            m_provinces.Add("NH");
            m_provinces.Add("NJ");
            m_provinces.Add("NM");
            m_provinces.Add("NY");
            m_provinces.Add("NC");
            m_provinces.Add("ND");
            m_provinces.Add("OH");
            m_provinces.Add("OK");
            m_provinces.Add("OR");
            m_provinces.Add("PA");
            m_provinces.Add("RI");
            m_provinces.Add("SC");
            m_provinces.Add("SD");
            m_provinces.Add("TN");
            m_provinces.Add("TX");
            m_provinces.Add("UT");
            m_provinces.Add("VT");
            m_provinces.Add("VA");
            m_provinces.Add("WA");
            m_provinces.Add("WV");
            m_provinces.Add("WI");
            m_provinces.Add("WY");
            m_provinces.Add("PR");
            m_provinces.Add("Alabama");
            m_provinces.Add("Alaska");
            m_provinces.Add("Arizona");
            m_provinces.Add("Arkansas");
            m_provinces.Add("California");
            m_provinces.Add("Colorado");
            m_provinces.Add("Connecticut");
            m_provinces.Add("Delaware");
            m_provinces.Add("District of Columbia");
            m_provinces.Add("Dist. of Columbia");
            m_provinces.Add("Florida");
            m_provinces.Add("Georgia");
            m_provinces.Add("Hawaii");
            m_provinces.Add("Idaho");
            m_provinces.Add("Illinois");
            m_provinces.Add("Indiana");
            m_provinces.Add("Iowa");
            m_provinces.Add("Kansas");
            m_provinces.Add("Kentucky");
            m_provinces.Add("Louisiana");
            m_provinces.Add("Maine");
            m_provinces.Add("Maryland");
            m_provinces.Add("Massachusetts");
            m_provinces.Add("Michigan");
            m_provinces.Add("Minnesota");
            m_provinces.Add("Mississippi");
            m_provinces.Add("Missouri");
            m_provinces.Add("Montana");
            m_provinces.Add("Nebraska");
            m_provinces.Add("Nevada");
            m_provinces.Add("New Hampshire");
            m_provinces.Add("New Jersey");
            m_provinces.Add("New Mexico");
            m_provinces.Add("New York");
            m_provinces.Add("North Carolina");
            m_provinces.Add("North Dakota");
            m_provinces.Add("Ohio");
            m_provinces.Add("Oklahoma");
            m_provinces.Add("Oregon");
            m_provinces.Add("Pennsylvania");
            m_provinces.Add("Rhode Island");
            m_provinces.Add("South Carolina");
            m_provinces.Add("South Dakota");
            m_provinces.Add("Tennessee");
            m_provinces.Add("Texas");
            m_provinces.Add("Utah");
            m_provinces.Add("Vermont");
            m_provinces.Add("Virginia");
            m_provinces.Add("Washington");
            m_provinces.Add("Puerto Rico");
            m_provinces.Add("Wisconsin");
            m_provinces.Add("Wyoming");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the entity key map dictionary.
        /// </summary>
        /// <value>The entity key map dictionary.</value>
        public static IDictionary<string, IDictionary> EntityKeyMappings
        {
            get { return m_entityKeyMapDictionary; }
        }

        /// <summary>
        /// Gets the entity name map dictionary.
        /// </summary>
        /// <value>The entity name map dictionary.</value>
        public static IDictionary<string, IDictionary> EntityNameMappings
        {
            get { return m_entityNameMapDictionary; }
        }

        /// <summary>
        /// Gets the tax code key map dictionary.
        /// </summary>
        /// <value>The tax code key map dictionary.</value>
        public static IDictionary<int, int> TaxCodeMappings
        {
            get { return m_taxCodeMapDictionary; }
        }

        /// <summary>
        /// Gets the VC ref num counter dictionary.
        /// </summary>
        /// <value>The VC ref num counter dictionary.</value>
        public static Dictionary<int, IDictionary> VCRefNumCounterHash
        {
            get { return m_VCRefNumCounterHash; }
        }

        /// <summary>
        /// Gets the employee payment item key map dictionary.
        /// </summary>
        /// <value>The employee pay item key map dictionary.</value>
        public static IDictionary<string, List<QBEmployeePayItem>> EmpPayItemMappings
        {
            get { return m_empPayItemDictionary; }
        }

        /// <summary>
        /// Gets the exch_GL_ACCT.Key.
        /// </summary>
        public static int ExchGLAcctKey
        {
            get { return m_exchGLAcctKey; }
            set { m_exchGLAcctKey = value; }
        }

        #region Account Class List Properties

        /// <summary>
        /// Gets the class list for the current assets.
        /// </summary>
        /// <value>The current assets list.</value>
        public static ArrayList CurrentAssetsList
        {
            get { return m_currentAssetsList; }
        }

        /// <summary>
        /// Gets the class list for the inventory assets.
        /// </summary>
        /// <value>The inventory assets list.</value>
        public static ArrayList InventoryAssetsList
        {
            get { return m_inventoryAssetsList; }
        }

        /// <summary>
        /// Gets the class list for the capital of assets.
        /// </summary>
        /// <value>The capital assets list.</value>
        public static ArrayList CapitalAssetsList
        {
            get { return m_capitalAssetsList; }
        }

        /// <summary>
        /// Gets the class list for the other assets.
        /// </summary>
        /// <value>The other assets list.</value>
        public static ArrayList OtherAssetsList
        {
            get { return m_otherAssetsList; }
        }

        /// <summary>
        /// Gets the class list for the current liabilities.
        /// </summary>
        /// <value>The current liab list.</value>
        public static ArrayList CurrentLiabList
        {
            get { return m_currentLiabList; }
        }

        /// <summary>
        /// Gets the class list for the long term liabilities.
        /// </summary>
        /// <value>The long term liab list.</value>
        public static ArrayList LongTermLiabList
        {
            get { return m_longTermLiabList; }
        }

        /// <summary>
        /// Gets the class list for the equities.
        /// </summary>
        /// <value>The equities list.</value>
        public static ArrayList EquitiesList
        {
            get { return m_equitiesList; }
        }

        /// <summary>
        /// Gets the class list for the income.
        /// </summary>
        /// <value>The income list.</value>
        public static ArrayList IncomeList
        {
            get { return m_incomeList; }
        }

        /// <summary>
        /// Gets the class list for the other income.
        /// </summary>
        /// <value>The other income list.</value>
        public static ArrayList OtherIncomeList
        {
            get { return m_otherIncomeList; }
        }

        /// <summary>
        /// Gets the class list for the other expenses.
        /// </summary>
        /// <value>The other expense list.</value>
        public static ArrayList OtherExpenseList
        {
            get { return m_otherExpenseList; }
        }

        /// <summary>
        /// Gets the list of account class lists.
        /// </summary>
        /// <value>The list of account class lists.</value>
        public static ArrayList SAAcctsList
        {
            get { return m_saAcctsList; }
        }

        /// <summary>
        /// Gets the list of the Asset cass.
        /// </summary>
        /// <value>The list of the Assets.</value>
        public static ArrayList AssetsGroupList
        {
            get { return m_assetsGroupList; }
        }

        /// <summary>
        /// Gets the list of the Liabilities cass.
        /// </summary>
        /// <value>The list of the Liabilities.</value>
        public static ArrayList LiabGroupList
        {
            get { return m_liabGroupList; }
        }
        /// <summary>
        /// Gets the list of the Equity cass.
        /// </summary>
        /// <value>The list of the Equity.</value>
        public static ArrayList EquityGroupList
        {
            get { return m_equityGroupList; }
        }
        /// <summary>
        /// Gets the list of the Revenue cass.
        /// </summary>
        /// <value>The list of the Revenue.</value>
        public static ArrayList RevenueGroupList
        {
            get { return m_revenueGroupList; }
        }
        /// <summary>
        /// Gets the list of the Expenses cass.
        /// </summary>
        /// <value>The list of the Expenses.</value>
        public static ArrayList ExpenseGroupList
        {
            get { return m_expenseGroupList; }
        }

        /// <summary>
        /// Gets the list of the General Admin cass.
        /// </summary>
        /// <value>The list of the General Admin.</value>
        public static ArrayList GeneralAdminExpenseGroupList
        {
            get { return m_generalAdminExpGroupList; }
        }
        /// <summary>
        /// Gets the list of the Cost of Good Sold cass.
        /// </summary>
        /// <value>The list of the Cost of Good Sold.</value>
        public static ArrayList COGSGroupList
        {
            get { return m_COGSGroupList; }
        }
        /// <summary>
        /// Gets the list of the Payroll Expense cass.
        /// </summary>
        /// <value>The list of the Payroll Expense.</value>
        public static ArrayList PayrollExpGroupList
        {
            get { return m_payrollExpGroupList; }
        }

        #endregion
        #endregion

        #region virtual methods

        /// <summary>
        /// Called when [import progress].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ImportProgressEventArgs"/> instance containing the event data.</param>
        protected virtual void OnImportProgress(object sender, ImportProgressEventArgs e)
        {
            ConversionAsyncHelper.SendConversionEvent(this.m_importProgress, sender, e);
        }

        #endregion

        #region Import Progress Event Handler

        /// <summary>
        /// Occurs when [import progress].
        /// </summary>
        public event ImportProgressHandler ImportProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_importProgress += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_importProgress -= value;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Saves the new records within a transaction.
        /// </summary>
        /// <returns>true if the records were saved, otherwise false.</returns>
        protected bool Save()
        {
            try
            {
                return SimplySystem.Instance.TransactionManager.DoTransaction(this.SaveNewRecords);
            }
            catch (System.IO.FileNotFoundException e)
            {
                return false;
            }
            catch (System.Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the non numeric characters.
        /// </summary>
        /// <param name="toFormat">To format.</param>
        protected string RemoveNonNumeric(string toFormat)
        {
            string formatted = "";       //  returned string
            char currDigit;

            //  Go through all characters in the string and extract out only the numeric digits
            foreach (char c in toFormat)
            {
                currDigit = c;

                if (Char.IsDigit(currDigit))
                {
                    formatted += currDigit;
                }
            }

            return formatted;
        }
        #endregion
        /// <summary>
        /// Formats phoneNumber to have the correct convention (approved by CPA)
        /// </summary>
        /// <param name="phoneNumber">Phone number.</param>
        protected string FormatPhoneNumber(string phoneNumber)
        {
            // A null phoneNumber throws here, because RemoveNonNumeric enumerates the string.
            string toFormat = RemoveNonNumeric(phoneNumber);

            //  if (lenPhoneNum >= 7 and <= 10), otherwise just keep phoneNum as is
            if (toFormat.Length <= 10)
            {
                toFormat = FormatPhone(toFormat);
            }

            return toFormat;
        }

        /// <summary>
        /// Formats the postal code
        /// </summary>
        /// <param name="postCode">Postal code.</param>
        /// <returns></returns>
        protected string FormatPostCode(string postCode)
        {
            string toFormat = "";             //  returned string
            char currDigit;

            //  Go through all characters in the string and extract out only the alphanumeric digits
            foreach (char c in postCode)
            {
                currDigit = c;

                if (Char.IsLetterOrDigit(currDigit))
                {
                    toFormat = toFormat + currDigit;
                }
            }

            toFormat = toFormat.ToUpper();

            // Six characters in letter-digit order, such as "K1A0B1", become "K1A 0B1". Other
            // six-character codes stay uppercased with no space.
            if (toFormat.Length == 6)
            {
                if (Char.IsLetter(toFormat[0]) && Char.IsNumber(toFormat[1]) &&
                    Char.IsLetter(toFormat[2]) && Char.IsNumber(toFormat[3]) &&
                    Char.IsLetter(toFormat[4]) && Char.IsNumber(toFormat[5])
                    )
                {
                    toFormat = toFormat.Insert(3, " ");
                }
            } 
            else if (toFormat.Length == 9)
            {
                bool isNineNumber = true;
                
                foreach (char c in toFormat)
                {
                    if (!Char.IsNumber(c))
                    {
                        isNineNumber = false;
                        break;
                    }
                }

                if (isNineNumber)
                {
                    toFormat = toFormat.Insert(5, "-");
                }
            }

            return toFormat;
        }

        /// <summary>
        /// Checks whether the transType is one of the other payment transaction types.
        /// </summary>
        /// <param name="transType">Type of the trans.</param>
        /// <returns>true or false</returns>
        protected bool IsOtherPaymentType(string transType)
        {
            return (string.Compare(transType, RepresentativeQBTransactionTypes.LTDebtPayment.ToString(), true) == 0) ||
                (string.Compare(transType, RepresentativeQBTransactionTypes.CreditCardPayment.ToString(), true) == 0) ||
                (string.Compare(transType, RepresentativeQBTransactionTypes.CheckRefund.ToString(), true) == 0) ||
                (string.Compare(transType, RepresentativeQBTransactionTypes.BillPayment.ToString(), true) == 0) ||
                (string.Compare(transType, RepresentativeQBTransactionTypes.Paycheck.ToString(), true) == 0);
        }

        /// <summary>
        /// Gets the PST rate by looking up the salesTaxCode in the taxCodeTable
        /// </summary>
        /// <param name="salesTaxCode">The sales tax code.</param>
        /// <returns>
        /// <para>PST rate or 0</para>
        /// </returns>
        protected double GetPSTRate(int salesTaxCode, DataTable taxCodeTable)
        {
            DataRow[] taxCodeRows;

            // Builds a DataTable filter expression; the table must have a column named Key.
            taxCodeRows = taxCodeTable.Select("Key = " + salesTaxCode);

            if (taxCodeRows.Length > 0)
            {
                // The cast needs the table to be a typed TaxCodeDataSet table; a plain DataTable
                // row fails here.
                TaxCodeDataSet.TaxCodeRow tcRow = (TaxCodeDataSet.TaxCodeRow)taxCodeRows[0];
                double gst = GetPercentValue(tcRow.GSTRate);

                // When CalcProv is "T", PST is charged on the GST-inclusive amount, so the
                // effective rate is scaled up. Example: PST 8 and GST 5 give 8 * 1.05 = 8.4.
                return GetPercentValue(tcRow.PSTRate) * (1.0 + (string.Compare(tcRow.CalcProv, "T", true) == 0 ? (gst / 100.0) : 0));
            }
            // There is no tax rate for QBSalesTaxCode, it is possible that it is not used in any trx, thus no tax rate is populated
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the validated source.  If the reference number exists in the database already, it will create 
        /// a new reference with a suffix appended to the string
        /// </summary>
        /// <param name="sourceToCheck">SourceToCheck</param>
        /// <param name="transType">Transation type</param>
        /// <param name="VCId">Voucher control Id</param>
        /// <returns></returns>
        protected string GetValidatedSource(string sourceToCheck, string transType, int VCId)
        {
            // A null sourceToCheck throws here.
            string source = sourceToCheck.Trim();

            // A blank reference falls back to the transaction type name, so blanks also end up
            // numbered per voucher control id.
            if (source == string.Empty)
            {
                source = transType;
            }

            // Counters are kept per voucher control id; a key is the uppercased reference, so
            // "inv1" and "INV1" count as duplicates.
            if (m_VCRefNumCounterHash.ContainsKey(VCId))
            {
                Dictionary<string, int> VCRefNoCounter = (Dictionary<string, int>)m_VCRefNumCounterHash[VCId];
                if (VCRefNoCounter.ContainsKey(source.ToUpper()))
                {
                    // The stored count is the next suffix to try for this base. Example: if "INV1"
                    // is taken, "INV1-1" is produced, and a later "INV1" tries from 1 again and
                    // skips forward past any suffix already taken.
                    int count = VCRefNoCounter[source.ToUpper()];
                    // The result is built with a maximum length of 20. When the base is long, the
                    // suffixed value may be shortened to fit.
                    string newSource = StringUtilities.AddSuffix(source, "-", count, 20);

                    while (VCRefNoCounter.ContainsKey(newSource.ToUpper()))
                    {
                        count++;
                        newSource = StringUtilities.AddSuffix(source, "-", count, 20);
                    }

                    // Saves the suffix that was used. Because the generated value is registered
                    // below, the while loop will skip past it on the next call.
                    VCRefNoCounter[source.ToUpper()] = count;

                    // The generated reference is registered too, so a later source text equal to
                    // it is suffixed instead of reused.
                    VCRefNoCounter.Add(newSource.Trim().ToUpper(), 1);
                    source = newSource;
                }
                else
                {
                    VCRefNoCounter.Add(source.ToUpper(), 1);
                }
            }
            else
            {
                Dictionary<string, int> VCRefNoCounter = new Dictionary<string,int>();
                VCRefNoCounter.Add(source.ToUpper(),1);
                m_VCRefNumCounterHash.Add(VCId, VCRefNoCounter);
            }
            return source;
        }

        /// <summary>
        /// Gets the percent value. The percentString is expected to be a number followed by a '%' sign;
        /// 0 is returned if it cannot be converted.
        /// </summary>
        /// <param name="percentString">Percent string</param>
        /// <returns>Percent value for the string</returns>
        protected double GetPercentValue(string percentString)
        {
            double pctValue;

            if ((percentString == null) || percentString == string.Empty)
            {
                return 0;
            }

            // Only "%" is removed. Other characters make the conversion fail, and the value
            // becomes 0.
            percentString = Regex.Replace(percentString, "%", string.Empty);

            try 
            { 
                pctValue = Convert.ToDouble(percentString);
            }
            catch (Exception err1)
            { 
                pctValue = 0; 
            }

            return pctValue;
        }

        /// <summary>
        /// Converts the QuickBooks address lines to an address with separate
        /// street, city, province, postal code and country.
        /// </summary>
        /// <param name="address1">The address1.</param>
        /// <param name="address2">The address2.</param>
        /// <param name="address3">The address3.</param>
        /// <param name="address4">The address4.</param>
        /// <param name="address5">The address5.</param>
        /// <returns></returns>
        protected SimplyAddress ConvertQBAddressToSimplyAddress(string address1, string address2,
           string address3, string address4, string address5)
        {
            string buildingName = "";    //  for ex: 99111 Building Name Ave
            string provState = "";
            string stringEntirety = "";  //  Entire string
            int cityIndex = -1;
            SimplyAddress converted = new SimplyAddress();

            converted.address1 = "";
            converted.address2 = "";
            converted.city = "";
            converted.contact = "";
            converted.country = "";
            converted.postcode = "";
            converted.province = "";

            //  the orginal QB address lines
            string Originaladdress1 = address1;
            string Originaladdress2 = address2;
            string Originaladdress3 = address3;
            string Originaladdress4 = address4;
            string Originaladdress5 = address5;

            //  start to reconstruct the address
            address1 = this.ReConstructAddress(address1);
            address2 = this.ReConstructAddress(address2);
            address3 = this.ReConstructAddress(address3);
            address4 = this.ReConstructAddress(address4);
            address5 = this.ReConstructAddress(address5);

            // The five cleaned lines are joined with single spaces. The addNStartIndex values
            // below are offsets into this string, so the join and the offsets must stay in step.
            // Trimming only removes from the end, so the offsets stay valid.
            stringEntirety = address1 + " " + address2 + " " + address3 + " " + address4 + " " + address5;
            stringEntirety = stringEntirety.TrimEnd();

            int add1StartIndex = 0;
            // Each line starts one character after the end of the previous line because of the
            // joining space. Empty lines still use that one space.
            int add2StartIndex = add1StartIndex + address1.Length + 1;
            int add3StartIndex = add2StartIndex + address2.Length + 1;
            int add4StartIndex = add3StartIndex + address3.Length + 1;
            int add5StartIndex = add4StartIndex + address4.Length + 1;

            buildingName = stringEntirety;

            //  find the postcode
            int tempPostIndex = this.FindPostCodeIndex(stringEntirety, ref converted.postcode);

            if (tempPostIndex != -1)
            {
                // Only text before the postcode is searched for a province. Text after it is kept
                // as buildingName, where the country is searched next.
                provState = stringEntirety.Substring(0, tempPostIndex);
                // A tail of a single character is treated as nothing left.
                if ((tempPostIndex + converted.postcode.Length) < stringEntirety.Length - 1)
                {
                    buildingName = stringEntirety.Substring(tempPostIndex + converted.postcode.Length);
                }
                else
                {
                    buildingName = "";
                }

                //  make sure
                if (this.IsUSPostCode(converted.postcode) && !this.IsUSAddress(buildingName))
                {
                    buildingName = "";
                    provState = stringEntirety;
                    tempPostIndex = -1;
                }
            }
            else
            {
                provState = stringEntirety;
            }

            int lineIndex;
            int provinceIndex = this.FindProvinceIndex(provState, ref converted.province);
            string tempAddressLine;
            string stringToFindProv;

            if (provinceIndex == -1)  //  cant find province
            {
                if (tempPostIndex != -1)
                {
                    tempAddressLine = this.GetAddressLineByIndex(address1, address2, address3, address4, address5,
                        tempPostIndex, add2StartIndex, add3StartIndex, add4StartIndex, add5StartIndex);

                    // When the postcode starts its line, lineIndex is 0 and the city is taken from
                    // the previous original line. Otherwise the text before it on the same line is
                    // the city.
                    lineIndex = tempAddressLine.LastIndexOf(converted.postcode);

                    if (lineIndex == 0)
                    {
                        if (tempPostIndex >= add2StartIndex)
                        {
                            converted.city = this.GetPrevAddressLineForCity(Originaladdress1, Originaladdress2, Originaladdress3, Originaladdress4,
                                tempPostIndex, add2StartIndex, add3StartIndex, add4StartIndex, add5StartIndex, ref cityIndex).Trim();
                        }
                    }
                    else
                    {
                        converted.city = tempAddressLine.Substring(0, lineIndex).Trim();

                        // The result is the start offset of the line holding the city. The address
                        // lines are chosen from this offset further down.
                        cityIndex = tempPostIndex - lineIndex;
                    }
                }
            }
            else  //  found the province
            {
                stringToFindProv = this.GetAddressLineByIndex(address1, address2, address3, address4, address5,
                    provinceIndex, add2StartIndex, add3StartIndex, add4StartIndex, add5StartIndex);

                // LastIndexOf is case sensitive, but the province string was cut from the same
                // text, so the casing matches.
                lineIndex = stringToFindProv.LastIndexOf(converted.province);
                if (lineIndex == 0)
                {
                    // When the province starts the first line, no earlier line exists, so the city
                    // stays empty.
                    if (provinceIndex >= add2StartIndex)
                    {
                        converted.city = this.GetPrevAddressLineForCity(Originaladdress1, Originaladdress2, Originaladdress3, Originaladdress4,
                                provinceIndex, add2StartIndex, add3StartIndex, add4StartIndex, add5StartIndex, ref cityIndex).Trim();
                    }
                }
                else
                {
                    converted.city = stringToFindProv.Substring(0, lineIndex).Trim();
                    cityIndex = provinceIndex - lineIndex;
                }

                // With no postcode, the text after the province becomes buildingName, so the
                // country search still looks only at what follows.
                if (tempPostIndex == -1)  //  didn't find the postcode
                {
                    if ((provinceIndex + converted.province.Length) < provState.Length - 1)
                    {
                        buildingName = provState.Substring(provinceIndex + converted.province.Length);
                    }
                    else
                    {
                        buildingName = "";
                    }
                }
            }

            //  find the country
            int countryIndex = this.FindCountryIndex(buildingName, ref converted.country);

            if (tempPostIndex == -1 && provinceIndex == -1)  //  didn't find the postcode nor the province
            {
                if (countryIndex != -1)  //  found the country
                {
                    tempAddressLine = this.GetAddressLineByIndex(address1, address2, address3, address4, address5,
                        countryIndex, add2StartIndex, add3StartIndex, add4StartIndex, add5StartIndex);

                    lineIndex = tempAddressLine.LastIndexOf(converted.country);

                    if (lineIndex == 0)
                    {
                        if (countryIndex >= add2StartIndex)
                        {
                            converted.city = this.GetPrevAddressLineForCity(Originaladdress1, Originaladdress2, Originaladdress3, Originaladdress4,
                                countryIndex, add2StartIndex, add3StartIndex, add4StartIndex, add5StartIndex, ref cityIndex).Trim();
                        }
                    }
                    else
                    {
                        converted.city = tempAddressLine.Substring(0, lineIndex).Trim();
                        cityIndex = countryIndex - lineIndex;
                    }
                }
                else  //  can't find any specific address
                {
                    // Fallback when no postcode, province or country is found: the last non-empty
                    // line among lines 5 to 3 becomes the city. With only lines 1 and 2, the city
                    // stays empty and cityIndex stays -1.
                    if (Originaladdress5 != string.Empty)
                    {
                        converted.city = Originaladdress5;
                        cityIndex = add5StartIndex;
                    }
                    else if (Originaladdress4 != string.Empty)
                    {
                        converted.city = Originaladdress4;
                        cityIndex = add4StartIndex;
                    }
                    else if (Originaladdress3 != string.Empty)
                    {
                        converted.city = Originaladdress3;
                        cityIndex = add3StartIndex;
                    }
                }
            }

            //  finalize the address lines
            if (cityIndex >= add5StartIndex)
            {
                converted.address1 = Originaladdress3;
                converted.address2 = Originaladdress4;
            }
            else if (cityIndex >= add4StartIndex)
            {
                converted.address1 = Originaladdress2;
                converted.address2 = Originaladdress3;
            }
            else if (cityIndex >= add3StartIndex)
            {
                converted.address1 = Originaladdress1;
                converted.address2 = Originaladdress2;
            }
            else if (cityIndex >= add2StartIndex)
            {
                // City on line 2: only line 1 is the street address.
                converted.address1 = Originaladdress1;
            }

            else if (cityIndex == -1)
            {
                converted.address1 = Originaladdress1;
                converted.address2 = Originaladdress2;
            }

            return converted;
        }

        /// <summary>
        /// Starts the progress.
        /// </summary>
        public virtual void StartProgress(int totalCount)
        {
            m_progressCount = 0;
            m_progressTotalCount = totalCount;
            ImportProgressEventArgs e = new ImportProgressEventArgs();
            e.Status = ImportStatus.Started;
            e.StatusText = string.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB",
                "NET_QBConv_ConvStarted"), ProgressName);
            // PercentComplete carries a count, not a percentage. Started sends the total,
            // InProgress sends the running count, and Complete sends the total.
            e.PercentComplete = totalCount;
            this.OnImportProgress(this, e);
        }

        /// <summary>
        /// Will Sends a progress that caller is at certain percentage of the job
        /// </summary>
        public virtual void InProgress()
        {
            ImportProgressEventArgs e = new ImportProgressEventArgs();
            e.Status = ImportStatus.InProgress;
            e.StatusText = string.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB",
                "NET_QBConv_ConvInProgress"), ProgressName);
            // Post-increment: the first call reports 0. The counter is static, so all adapters
            // share it, and StartProgress resets it.
            e.PercentComplete = m_progressCount++;
            this.OnImportProgress(this, e);
        }

        /// <summary>
        /// Sends a progress that caller is 100% done with its job
        /// </summary>
        public virtual void CompleteProgress()
        {
            ImportProgressEventArgs e = new ImportProgressEventArgs();
            e.Status = ImportStatus.Complete;
            e.StatusText = string.Format(SimplyLanguage.Instance.GetString("NET_ConvertQB",
                "NET_QBConv_ConvCompleted"), ProgressName);
            e.PercentComplete = m_progressTotalCount;
            this.OnImportProgress(this, e);
        }

        /// <summary>
        /// Valids the payment terms.
        /// </summary>
        /// <param name="discDay">The disc day.</param>
        /// <param name="netDay">The net day.</param>
        /// <param name="discPay">The disc pay.</param>
        public void ValidPaymentTerms(ref short discDay, ref short netDay, ref double discPay)
        {
            // Limits: discount rate from 0 to 99.99, discount and net days from 0 to 999.
            if (discPay > 99.99)
            {
                discPay = 99.99;
            }
            else if (discPay < 0)
            {
                discPay = 0;
            }

            // Values are short, so the upper clamp of 999 is the limit that matters here; the
            // lower clamps handle negative input.
            if (discDay > 999)
            {
                discDay = 999;
            }
            else if (discDay < 0)
            {
                discDay = 0;
            }

            if (netDay > 999)
            {
                netDay = 999;
            }
            else if (netDay < 0)
            {
                netDay = 0;
            }

            // A discount rate with no discount day gets a discount day of 1. This runs after
            // clamping, so the values stay inside 0 to 999.
            if (discDay == 0 && discPay != 0)
            {
                discDay = 1;
            }

            // A discount day with no discount rate is cleared, so the terms stay consistent.
            if (discPay == 0 && discDay != 0)
            {
                discDay = 0;
            }

            // The discount day may not pass the net day. When netDay is 0, this can set discDay
            // back to 0 even though discPay is still non-zero.
            if (discDay > netDay)
            {
                discDay = netDay;
            }
        }

        #region Helper Methods

        /// <summary>
        /// Caller of this method
        /// WILL have to wrap within a try, catchblock
        /// in case the write does not occur.
        /// </summary>
        /// <returns></returns>
        protected abstract bool SaveNewRecords();

        /// <summary>
        /// Loads the default values.
        /// </summary>
        protected abstract void LoadDefault();

        /// <summary>
        /// Imports the records of the data set.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        /// <param name="associatedData">The associated data.</param>
        public abstract void ImportRecords(DataSet dataSet, params DataTable[] associatedData);

        /// <summary>
        /// Initializes the static objects. Used to clear the staic objects between each entity
        /// </summary>
        public static void InitializeStaticObjects()
        {
            m_entityKeyMapDictionary = new Dictionary<string, IDictionary>();
            m_entityNameMapDictionary = new Dictionary<string, IDictionary>();
            m_taxCodeMapDictionary = new Dictionary<int, int>();
            m_empPayItemDictionary = new Dictionary<string, List<QBEmployeePayItem>>();
            m_VCRefNumCounterHash = new Dictionary<int, IDictionary>();
            m_exchGLAcctKey = 0;

            m_currentAssetsList = new ArrayList();
            m_inventoryAssetsList = new ArrayList();
            m_capitalAssetsList = new ArrayList();
            m_otherAssetsList = new ArrayList();
            m_currentLiabList = new ArrayList();
            m_longTermLiabList = new ArrayList();
            m_equitiesList = new ArrayList();
            m_incomeList = new ArrayList();
            m_otherIncomeList = new ArrayList();
            m_otherExpenseList = new ArrayList();

            m_assetsGroupList = new ArrayList();
            m_liabGroupList = new ArrayList();
            m_equityGroupList = new ArrayList();
            m_revenueGroupList = new ArrayList();
            m_expenseGroupList = new ArrayList();
            m_generalAdminExpGroupList = new ArrayList();
            m_COGSGroupList = new ArrayList();
            m_payrollExpGroupList = new ArrayList();

            // Nesting used by the account lookups: SAAcctsList holds the group lists, and each
            // group list holds its class lists. The general admin, COGS and payroll lists are
            // added to the expense group as class lists, even though their names say "Group".
            m_assetsGroupList.Add(m_currentAssetsList);
            m_assetsGroupList.Add(m_inventoryAssetsList);
            m_assetsGroupList.Add(m_capitalAssetsList);
            m_assetsGroupList.Add(m_otherAssetsList);

            m_liabGroupList.Add(m_currentLiabList);
            m_liabGroupList.Add(m_longTermLiabList);

            m_equityGroupList.Add(m_equitiesList);

            m_revenueGroupList.Add(m_incomeList);
            m_revenueGroupList.Add(m_otherIncomeList);

            // The order of the expense class lists matters: index 0 is used as the fallback class
            // list in GetFirstAccountInList.
            m_expenseGroupList.Add(m_otherExpenseList);
            m_expenseGroupList.Add(m_generalAdminExpGroupList);
            m_expenseGroupList.Add(m_COGSGroupList);
            m_expenseGroupList.Add(m_payrollExpGroupList);

            m_saAcctsList = new ArrayList();
            m_saAcctsList.Add(m_assetsGroupList);
            m_saAcctsList.Add(m_liabGroupList);
            m_saAcctsList.Add(m_equityGroupList);
            m_saAcctsList.Add(m_revenueGroupList);
            m_saAcctsList.Add(m_expenseGroupList);

        }

        /// <summary>
        /// Gets the account for key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public virtual Account GetAccountForKey(int key)
        {
            // The mapping is looked up under a localized string, so the key depends on the UI
            // language. It must match the key used when the chart-of-accounts mapping was stored.
            // If it is missing, the indexer throws before the try.
            Dictionary<int, Account> toReturn = (Dictionary<int, Account>)EntityKeyMappings[SimplyLanguage.Instance.GetString(
                 "NET_ConvertQB", "NET_QBConv_ChartAccount")];

            try
            {
                return toReturn[key];
            }
            catch (KeyNotFoundException e)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the currency information for the currency specified by the key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public CurrencyInfo GetCurrencyFromKey(int key)
        {
            // When no currency mapping exists, or the key is missing, the home currency is
            // returned, never null. Currency keys are stored as strings.
            if (!EntityKeyMappings.ContainsKey(
                SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Currency")))
            {
                return new CurrencyInfo(CompOther.Instance.HomeCurrencyID);
            }

            Dictionary<string, CurrencyInfo> toReturn = (Dictionary<string, CurrencyInfo>)EntityKeyMappings[SimplyLanguage.Instance.GetString(
                 "NET_ConvertQB", "NET_QBConv_Currency")];

            try
            {
                return toReturn[key.ToString()];
            }
            catch (KeyNotFoundException e)
            {
                return new CurrencyInfo(CompOther.Instance.HomeCurrencyID);
            }
        }

        /// <summary>
        /// Gets the vendor for key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public virtual Vendor GetVendorForKey(int key)
        {
            Dictionary<int, Vendor> toReturn = (Dictionary<int, Vendor>)EntityKeyMappings[SimplyLanguage.Instance.GetString(
                 "NET_ConvertQB", "NET_QBConv_Vendor")];

            try
            {
                return toReturn[key];
            }
            catch (KeyNotFoundException e)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the customer for key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public virtual Customer GetCustomerForKey(int key)
        {
            Dictionary<int, Customer> toReturn = (Dictionary<int, Customer>)EntityKeyMappings[SimplyLanguage.Instance.GetString(
                 "NET_ConvertQB", "NET_QBConv_Customer")];

            try
            {
                return toReturn[key];
            }
            catch (KeyNotFoundException e)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the employee ID from employee Key
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public int GetEmployeeIDFromKey(int key)
        {
            // When no employee mapping exists, or the key is missing, 0 is returned.
            if (!EntityKeyMappings.ContainsKey(
                SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Employee")))
            {
                return 0;
            }

            
            Dictionary<int, int> toReturn = (Dictionary<int, int>)EntityKeyMappings[SimplyLanguage.Instance.GetString(
                "NET_ConvertQB", "NET_QBConv_Employee")];

            try
            {
                return toReturn[key];
            }
            catch (KeyNotFoundException e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Get the account by account class
        /// </summary>
        /// <param name="acctGroup">The account group.</param>
        /// <param name="acctClass">The account class.</param>
        /// <returns></returns>
        public virtual Account GetAccountByClass(short acctGroup, short acctClass)
        {
            return GetAccountByClassAndName("", acctGroup, acctClass, false);
        }

        /// <summary>
        /// Get account for given class and name
        /// </summary>
        /// <param name="acctName">Account Name</param>
        /// <param name="acctGroup">Account Group</param>
        /// <param name="acctClass">Account Class Enum (DataTypes.AccountClass)</param>
        /// <param name="retNoSameClass">Return value is NULL if no account of the same class is found</param>
        /// <returns>The account object with the accoant Name and with the same class</returns>
        public virtual Account GetAccountByClassAndName(string acctName, short acctGroup, short acctClass, bool retNoSameClass)
        {
            Account toReturn = null;

            if (acctGroup == (short)DataTypes.AcctGroup.ASSETS)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.CASH:
                    case (short)DataTypes.AccountClass.RECEIVABLE:
                    case (short)DataTypes.AccountClass.BANK:
                    case (short)DataTypes.AccountClass.OTHER_CURRENT_ASSETS:
                        toReturn = GetFirstAccountInList(acctName, AssetsGroupList, CurrentAssetsList, acctClass, retNoSameClass);
                        break;
                    case (short)DataTypes.AccountClass.FIXED_ASSETS:
                        toReturn = GetFirstAccountInList(acctName, AssetsGroupList, CapitalAssetsList, acctClass, retNoSameClass);
                        break;
                    case (short)DataTypes.AccountClass.OTHER_ASSETS:
                    case (short)DataTypes.AccountClass.OTHER_ASSETS_27:
                    // "default" shares this branch, so unknown asset classes go to the
                    // other-assets list. The case after it is still matched normally.
                    default:
                        toReturn = GetFirstAccountInList(acctName, AssetsGroupList, OtherAssetsList, acctClass, retNoSameClass);
                        break;
                    case (short)DataTypes.AccountClass.ASSETS_INVENTORY:
                        toReturn = GetFirstAccountInList(acctName, AssetsGroupList, m_inventoryAssetsList, acctClass, retNoSameClass);
                        break;
                }
            }
            else if (acctGroup == (short)DataTypes.AcctGroup.LIAB)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.ACCOUNTS_PAYABLE:
                    case (short)DataTypes.AccountClass.CREDIT_CARD:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIABILITIES:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIAB_22:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIAB_23:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIAB_24:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIAB_25:
                    default:
                        toReturn = GetFirstAccountInList(acctName, LiabGroupList, CurrentLiabList, acctClass, retNoSameClass);
                        break;
                    case (short)DataTypes.AccountClass.OTHER_LIABILITY:
                        toReturn = GetFirstAccountInList(acctName, LiabGroupList, LongTermLiabList, acctClass, retNoSameClass);
                        break;
                }
            }
            else if (acctGroup == (short)DataTypes.AcctGroup.EQTY)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.NONE:
                    case (short)DataTypes.AccountClass.EQUITY_NEW:
                    default:
                        toReturn = GetFirstAccountInList(acctName, EquityGroupList, EquitiesList, acctClass, retNoSameClass);
                        break;
                }
            }
            else if (acctGroup == (short)DataTypes.AcctGroup.EXPENSES)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.COGS:
                        toReturn = GetFirstAccountInList(acctName, ExpenseGroupList, COGSGroupList, acctClass, retNoSameClass);
                        break;
                    case (short)DataTypes.AccountClass.EXPENSE:
                    case (short)DataTypes.AccountClass.NON_OPERATING_EXPENSE:
                        toReturn = GetFirstAccountInList(acctName, ExpenseGroupList, PayrollExpGroupList, acctClass, retNoSameClass);
                        break;
                    case (short)DataTypes.AccountClass.NONE:
                    case (short)DataTypes.AccountClass.DEPRECIATION_EXPENSE:
                        toReturn = GetFirstAccountInList(acctName, ExpenseGroupList, GeneralAdminExpenseGroupList, acctClass, retNoSameClass);
                        break;
                    default:
                        toReturn = GetFirstAccountInList(acctName, ExpenseGroupList, OtherExpenseList, acctClass, retNoSameClass);
                        break;
                }
            }
            else if (acctGroup == (short)DataTypes.AcctGroup.REVENUE)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.NONE:
                        toReturn = GetFirstAccountInList(acctName, RevenueGroupList, IncomeList, acctClass, retNoSameClass);
                        break;
                    case (short)DataTypes.AccountClass.OTHER_EXPENSE:
                    default:
                        toReturn = GetFirstAccountInList(acctName, RevenueGroupList, OtherIncomeList, acctClass, retNoSameClass);
                        break;
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Gets the first account list.
        /// Locates the class list in the main list (i.e. gets expense list in the expense list)
        /// </summary>
        /// <param name="acctName">Account Name</param>
        /// <param name="acctGroupList">Accoutn Groups List</param>
        /// <param name="acctList">Account List</param>
        /// <param name="acctClass">Account Class</param>
        /// <param name="retNoSameClass">Return NULL if no account of the same class is found</param>
        /// <returns></returns>
        public virtual Account GetFirstAccountInList(string acctName, ArrayList acctGroupList, ArrayList acctList, short acctClass, bool retNoSameClass)
        {
            Account toReturn = null;
            Account sameClassAcct = null;
            Account otherAccount = null;
            ArrayList tempArrList;
            bool didFindSameName = false;
            bool didFindSameClass = false;

            // Each class list is assumed to hold two boundary accounts, one at each end, with real
            // accounts in between. With Count of 2 or less, only the boundary accounts exist.
            if (acctList.Count > 2)
            {
                foreach (Account acct in acctList)
                {
                    if (acct.AcctClass == acctClass)
                    {
                        if (sameClassAcct == null)
                        {
                            sameClassAcct = acct;
                            didFindSameClass = true;
                        }

                        //  Check to see if the name matches as well
                        if (!string.IsNullOrEmpty(acctName.Trim()) && string.Compare(acct.Name, acctName) == 0)
                        {
                            didFindSameName = true;
                            toReturn = acct;
                        }

                        if (didFindSameClass && (string.IsNullOrEmpty(acctName.Trim()) || didFindSameName))
                        {
                            break;
                        }
                    }
                }

                // When nothing matches and a fallback is allowed, the first account after the
                // leading boundary account is used.
                if (!didFindSameClass && !didFindSameName && !retNoSameClass)
                {
                    sameClassAcct = (Account)acctList[1];
                    didFindSameClass = true;
                }
            }
            else
            {
                // For a class list with only its boundaries, the second entry of the group's first
                // class list is returned instead, unless retNoSameClass asks for null.
                tempArrList = (ArrayList)acctGroupList[0];

                otherAccount = (Account)tempArrList[1];
            }

            if (didFindSameName)
            {
                return toReturn;
            }
            else if (didFindSameClass)
            {
                return sameClassAcct;
            }
            else if (retNoSameClass)
            {
                return null;
            }
            else
            {
                return otherAccount;
            }
        }

        /// <summary>
        /// Create an account of the appointed class for the apporpiate
        /// Account group and in class list
        /// </summary>
        /// <param name="acctName">Account Name</param>
        /// <param name="acctGroup">Account Group</param>
        /// <param name="acctClass">Account Class</param>
        /// <param name="acctType">Account Type</param>
        /// <returns>the new account</returns>
        public virtual Account CreateAccount(string acctName, short acctGroup, short acctClass, DataTypes.AccountType acctType)
        {
            Account toReturn = null;

            if (acctGroup == (short)DataTypes.AcctGroup.ASSETS)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.BANK:
                    case (short)DataTypes.AccountClass.CASH:
                    case (short)DataTypes.AccountClass.RECEIVABLE:
                    case (short)DataTypes.AccountClass.OTHER_CURRENT_ASSETS:
                        toReturn = CreateAccountInList(acctName, AssetsGroupList, CurrentAssetsList, acctClass, acctType);
                        break;
                    case (short)DataTypes.AccountClass.FIXED_ASSETS:
                        toReturn = CreateAccountInList(acctName, AssetsGroupList, CapitalAssetsList, acctClass, acctType);
                        break;
                    case (short)DataTypes.AccountClass.OTHER_ASSETS:
                    case (short)DataTypes.AccountClass.OTHER_ASSETS_27:
                    default:
                        toReturn = CreateAccountInList(acctName, AssetsGroupList, OtherAssetsList, acctClass, acctType);
                        break;
                    case (short)DataTypes.AccountClass.ASSETS_INVENTORY:
                        toReturn = CreateAccountInList(acctName, AssetsGroupList, m_inventoryAssetsList, acctClass, acctType);
                        break;
                }
            }
            else if (acctGroup == (short)DataTypes.AcctGroup.LIAB)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.ACCOUNTS_PAYABLE:
                    case (short)DataTypes.AccountClass.CREDIT_CARD:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIABILITIES:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIAB_22:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIAB_23:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIAB_24:
                    case (short)DataTypes.AccountClass.NON_CURRENT_LIAB_25:
                    default:
                        toReturn = CreateAccountInList(acctName, LiabGroupList, CurrentLiabList, acctClass, acctType);
                        break;
                    case (short)DataTypes.AccountClass.OTHER_LIABILITY:
                        toReturn = CreateAccountInList(acctName, LiabGroupList, LongTermLiabList, acctClass, acctType);
                        break;
                }
            }
            else if (acctGroup == (short)DataTypes.AcctGroup.EQTY)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.NONE:
                    case (short)DataTypes.AccountClass.EQUITY_NEW:
                    default:
                        toReturn = CreateAccountInList(acctName, EquityGroupList, EquitiesList, acctClass, acctType);
                        break;
                }
            }
            else if (acctGroup == (short)DataTypes.AcctGroup.EXPENSES)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.COGS:
                        toReturn = CreateAccountInList(acctName, ExpenseGroupList, COGSGroupList, acctClass, acctType);
                        break;
                    case (short)DataTypes.AccountClass.EXPENSE:
                    case (short)DataTypes.AccountClass.NON_OPERATING_EXPENSE:
                        toReturn = CreateAccountInList(acctName, ExpenseGroupList, PayrollExpGroupList, acctClass, acctType);
                        break;
                    case (short)DataTypes.AccountClass.NONE:
                    case (short)DataTypes.AccountClass.DEPRECIATION_EXPENSE:
                        toReturn = CreateAccountInList(acctName, ExpenseGroupList, GeneralAdminExpenseGroupList, acctClass, acctType);
                        break;
                    default:
                        toReturn = CreateAccountInList(acctName, ExpenseGroupList, OtherExpenseList, acctClass, acctType);
                        break;
                }
            }
            else if (acctGroup == (short)DataTypes.AcctGroup.REVENUE)
            {
                switch (acctClass)
                {
                    case (short)DataTypes.AccountClass.NONE:
                        toReturn = CreateAccountInList(acctName, RevenueGroupList, IncomeList, acctClass, acctType);
                        break;
                    case (short)DataTypes.AccountClass.OTHER_EXPENSE:
                    default:
                        toReturn = CreateAccountInList(acctName, RevenueGroupList, OtherIncomeList, acctClass, acctType);
                        break;
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Create an account of the appointed class in the appropiate
        /// account class list.
        /// </summary>
        /// <param name="acctName">Account Name</param>
        /// <param name="acctGroupList">Account Group List</param>
        /// <param name="acctList">Account List</param>
        /// <param name="acctClass">Account class</param>
        /// <param name="acctType">Account Type</param>
        /// <returns>New Account</returns>
        public virtual Account CreateAccountInList(string acctName, ArrayList acctGroupList, ArrayList acctList, short acctClass, DataTypes.AccountType acctType)
        {
            Account toReturn;
            Account newAccount = new Account();
            AccountUDF newAcctUDF = new AccountUDF();
            AcctNum newAcctNum;
            long accountDiff = 0;
            int acctNumMaxLength = 0;
            int insertPos = 0;

            acctNumMaxLength = Sage.Simply.Domain.Entities.CompOther.Instance.AcctNumLen;
            // The gap between account numbers scales with the length setting. With 4 digits it is
            // 5 * 10^4 = 50000 in the internal 8-digit form, so each new account is placed 5
            // display units after the one before.
            accountDiff = (long)(5 * Math.Pow(10, (8 - acctNumMaxLength)));

            // When a class list holds only its two boundary accounts, both are saved first, each
            // with an empty UDF record, so that the new account has saved neighbours.
            if (acctList.Count <= 2)
            {
                toReturn = (Account)acctList[0];
                toReturn.Save();

                //	these numbers are added on the assumption that the very basic acct
                //	has a UDF saved associated with it.
                newAcctUDF.ID = toReturn.ID;
                newAcctUDF.Save();
                // ResetAsAdded lets the same UDF object be saved again as a new row for the next
                // id.
                newAcctUDF.ResetAsAdded();

                toReturn = (Account)acctList[acctList.Count - 1];
                toReturn.Save();
                newAcctUDF.ID = toReturn.ID;
                newAcctUDF.Save();
            }
            newAcctUDF.ResetAsAdded();

            // The number follows the last account before the closing boundary.
            toReturn = (Account)acctList[acctList.Count - 2];
            newAcctNum = new AcctNum((int)(toReturn.AcctNum.AcctNumAsID + accountDiff));

            newAccount.Name = acctName;
            newAccount.NameAlt = acctName;
            newAccount.AccountType = acctType;
            newAccount.AcctClass = acctClass;

            newAccount.CompId = 1;
            newAccount.Currency = new CurrencyInfo(CompOther.Instance.HomeCurrencyID);
            newAccount.AcctNum = newAcctNum;
            newAccount.Save();

            //	these numbers are added on the assumption that the very basic acct
            //	has a UDF saved associated with it.
            newAcctUDF.ID = newAccount.ID;
            newAcctUDF.Save();

            insertPos = (acctList.Count - 1);

            // The new account goes just before the closing boundary, so the second-to-last entry
            // is always the newest account.
            acctList.Insert(insertPos, newAccount);

            return newAccount;
        }

        /// <summary>
        /// Gets the mapped tax code ID for the key, or 1 if the key is not mapped.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public int GetMappedTaxCodeID(int key)
        {
            try
            {
                // A missing key, or any other failure, returns tax code 1.
                return m_taxCodeMapDictionary[key];
            }
            catch (KeyNotFoundException e)
            {
                return 1;
            }
            catch (ArgumentNullException e)
            {
                return 1;
            }
            catch (Exception e)
            {
                return 1;
            }
        }

        #endregion

        #region Address Conversion Helper Methods

        /// <summary>
        /// Makes sure that the address string does not have
        /// multiple spaces or commas.  
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns></returns>
        private string ReConstructAddress(string address)
        {
            char[] delimiter = new char[] { ' ', ',' };
            // Commas and runs of spaces collapse into single spaces: "12  Main St,, Apt 3" becomes
            // "12 Main St Apt 3". The start offsets in ConvertQBAddressToSimplyAddress depend on
            // this cleaned length. A null address throws here.
            string[] addressSplited = address.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

            address = "";
            for (int i = 0; i < addressSplited.Length; i++)
            {
                address = address + " " + addressSplited[i];
            }

            address = address.Trim();

            return address;
        }

        /// <summary>
        /// Gets the address line by index.
        /// </summary>
        /// <param name="address1">The address1.</param>
        /// <param name="address2">The address2.</param>
        /// <param name="address3">The address3.</param>
        /// <param name="address4">The address4.</param>
        /// <param name="address5">The address5.</param>
        /// <param name="index">The index.</param>
        /// <param name="add2StartIndex">The add2 start index.</param>
        /// <param name="add3StartIndex">The add3 start index.</param>
        /// <param name="add4StartIndex">The add4 start index.</param>
        /// <param name="add5StartIndex">The add5 start index.</param>
        /// <returns></returns>
        private string GetAddressLineByIndex(string address1, string address2, string address3, string address4, string address5,
            int index, int add2StartIndex, int add3StartIndex, int add4StartIndex, int add5StartIndex)
        {
            string toReturn;
            if (index >= add5StartIndex)
            {
                toReturn = address5;
            }
            else if (index >= add4StartIndex)
            {
                toReturn = address4;
            }
            else if (index >= add3StartIndex)
            {
                toReturn = address3;
            }
            else if (index >= add2StartIndex)
            {
                toReturn = address2;
            }
            else
            {
                toReturn = address1;
            }

            return toReturn;
        }

        /// <summary>
        /// Gets the PREV address line that could be just right for the city.
        /// It will also put the appropriate city index in 'cityIndex'.
        /// </summary>
        /// <param name="address1">The address1.</param>
        /// <param name="address2">The address2.</param>
        /// <param name="address3">The address3.</param>
        /// <param name="address4">The address4.</param>
        /// <param name="index">The index.</param>
        /// <param name="add2StartIndex">The add2 start index.</param>
        /// <param name="add3StartIndex">The add3 start index.</param>
        /// <param name="add4StartIndex">The add4 start index.</param>
        /// <param name="add5StartIndex">The add5 start index.</param>
        /// <param name="cityIndex">This will give back the appropriate city index.</param>
        /// <returns></returns>
        private string GetPrevAddressLineForCity(string address1, string address2, string address3, string address4,
            int index, int add2StartIndex, int add3StartIndex, int add4StartIndex, int add5StartIndex, ref int cityIndex)
        {
            string toReturn;
            // This method returns the line before the one holding the index and sets cityIndex to
            // that line's start offset. When called from an index on line 2, it returns line 1
            // with offset 0.
            if (index >= add5StartIndex)
            {
                toReturn = address4;
                cityIndex = add4StartIndex;
            }
            else if (index >= add4StartIndex)
            {
                toReturn = address3;
                cityIndex = add3StartIndex;
            }
            else if (index >= add3StartIndex)
            {
                toReturn = address2;
                cityIndex = add2StartIndex;
            }
            else
            {
                toReturn = address1;
                cityIndex = 0;
            }

            return toReturn;
        }


        /// <summary>
        /// Finds the index of the post code.  It will also place the post code string in 'postcode'.
        /// If there is no post code found, it will put "" in postcode and return -1.
        /// </summary>
        /// <param name="toFind">To find.</param>
        /// <param name="postcode">The postcode string.</param>
        /// <returns>index</returns>
        private int FindPostCodeIndex(string toFind, ref string postcode)
        {
            postcode = "";

            if (toFind == null || toFind.Trim() == string.Empty)
            {
                return -1;
            }

            char[] delimiter = new char[] { ' ', ',' };

            // The split keeps empty entries. They never match a postcode check, so the backward
            // scan only skips them.
            string[] strArr = toFind.Split(delimiter);

            for (int i = strArr.Length - 1; i >= 0; i--)
            {
                if (this.IsCanadaPostCode(strArr[i]))
                {
                    postcode = strArr[i];
                    break;
                }
                else if ((i - 1) >= 0 && this.IsSecondHalfPostCode(strArr[i]) && this.IsFirstHalfPostCode(strArr[i - 1]))
                {
                    postcode = strArr[i - 1] + " " + strArr[i];
                    break;
                }
                else if (this.IsUSPostCode(strArr[i]))
                {
                    postcode = strArr[i];
                    break;
                }
            }


            if (postcode.Length > 0)
            {
                // LastIndexOf finds the final occurrence of the text, which can differ from the
                // token found if the same text also appears as part of a later word.
                return toFind.LastIndexOf(postcode);
            }
            return -1;
        }

        /// <summary>
        /// Finds the index of the province.  It will also place the prov string in 'provState'.
        /// If there is no province found, it will put "" in provState and return -1.
        /// </summary>
        /// <param name="toFind">To find.</param>
        /// <param name="provState">The prov string.</param>
        /// <returns>index</returns>
        private int FindProvinceIndex(string toFind, ref string provState)
        {
            provState = "";

            if (toFind == null || toFind.Trim() == string.Empty)
            {
                return -1;
            }

            int lastIndexProv = -1;
            // Padding with spaces makes the match whole words only, so "ON" does not match inside
            // "TORONTO". The returned index counts the added leading space, so it points to the
            // space just before the match. Later, the line lookup relies on this being one less
            // than the real start.
            toFind = " " + toFind + " ";

            foreach (string province in m_provinces)
            {
                string paddedProvince = " " + province + " ";

                int indexProv = toFind.ToUpper().LastIndexOf(paddedProvince.ToUpper());

                // The furthest-right match wins across every entry in the list. When two entries
                // match at the same place, the first one in the list is kept, so "NT" wins over
                // "N.W.T." only by position in the list.
                if (indexProv != -1 && indexProv > lastIndexProv)
                {
                    lastIndexProv = indexProv;
                    //  also found out that the name sometimes could be capitalize on first letter
                    provState = toFind.Substring(indexProv, paddedProvince.Length).Trim();
                }
            }
            return lastIndexProv;
        }

        /// <summary>
        /// Determines whether the specified string is a US address.
        /// </summary>
        /// <param name="toCheck">The string to check.</param>
        /// <returns></returns>
        private bool IsUSAddress(string toCheck)
        {
            if (toCheck == null || toCheck.Trim() == string.Empty)
            {
                return false;
            }

            string countryFound = "";

            if (this.FindCountryIndex(toCheck, ref countryFound) != -1)
            {
                foreach (string c in m_USCountries)
                {
                    if (countryFound.ToUpper() == c.ToUpper())
                    {
                        return true;
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// Finds the index of the country.  It will also place the country string in 'stringToFindCountry'.
        /// If there is no country found, it will put "" in stringToFindCountry and return -1.
        /// </summary>
        /// <param name="toFind">To find.</param>
        /// <param name="stringToFindCountry">The country string.</param>
        /// <returns>index</returns>
        private int FindCountryIndex(string toFind, ref string stringToFindCountry)
        {

            stringToFindCountry = "";

            if (toFind == null || toFind.Trim() == string.Empty)
            {
                return -1;
            }

            int lastIndexCountry = -1;
            toFind = " " + toFind + " ";

            foreach (string s in m_countries)
            {
                string temp = " " + s + " ";

                // Same whole-word rule as the province search; the furthest-right country wins.
                int indexString = toFind.ToUpper().LastIndexOf(temp.ToUpper());

                if (indexString != -1 && indexString > lastIndexCountry)
                {
                    lastIndexCountry = indexString;
                    //  also found out that the name sometimes could be capitalize on first letter
                    stringToFindCountry = toFind.Substring(indexString, temp.Length).Trim();
                }
            }

            return lastIndexCountry;
        }

        /// <summary>
        /// Determines whether the specified string is second half post code.
        /// </summary>
        /// <param name="toCheck">To check.</param>
        /// <returns></returns>
        private bool IsSecondHalfPostCode(string toCheck)
        {
            return (toCheck.Length == 3 && Char.IsNumber(toCheck[0])
                && Char.IsLetter(toCheck[1]) && Char.IsNumber(toCheck[2]));
        }

        /// <summary>
        /// Determines whether the specified string is first half post code.
        /// </summary>
        /// <param name="toCheck">To check.</param>
        /// <returns></returns>
        private bool IsFirstHalfPostCode(string toCheck)
        {
            return (toCheck.Length == 3 && Char.IsLetter(toCheck[0]) &&
                Char.IsNumber(toCheck[1]) && Char.IsLetter(toCheck[2]));
        }

        /// <summary>
        /// Determines whether the specified string is canada post code.
        /// </summary>
        /// <param name="toCheck">To check.</param>
        /// <returns></returns>
        private bool IsCanadaPostCode(string toCheck)
        {
            // Hyphens are removed first, so "M5V-2T6" also counts as a Canadian code.
            toCheck = Regex.Replace(toCheck, "-", string.Empty);

            return (
                toCheck.Length == 6 && (this.IsFirstHalfPostCode(toCheck.Substring(0, 3))
                && this.IsSecondHalfPostCode(toCheck.Substring(3)))
                );
        }

        /// <summary>
        /// Determines whether the specified string is us post code.
        /// </summary>
        /// <param name="toCheck">To check.</param>
        /// <returns></returns>
        private bool IsUSPostCode(string toCheck)
        {
            // Any run of 4 to 9 digits passes after hyphens are removed, so street numbers and
            // phone fragments can match; ConvertQBAddressToSimplyAddress checks again using the
            // country.
            toCheck = Regex.Replace(toCheck, "-", string.Empty);

            if (toCheck.Length >= 4 && toCheck.Length <= 9)
            {
                foreach (char c in toCheck)
                {
                    if (!Char.IsNumber(c))
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Formats the phone number based on its length.
        /// </summary>
        /// <param name="phoneToFormat">To format.</param>
        /// <returns></returns>
        private string FormatPhone(string phoneToFormat)
        {
            int phoneLenth = phoneToFormat.Length;
            string toReturn = phoneToFormat;

            switch (phoneLenth)
            {
                case 7:
                case 8:
                case 9:
                case 10:
                    // Inserts run from the right so earlier positions stay valid: "4165551234"
                    // becomes "416555-1234", then "416 555-1234", then "(416) 555-1234". Lengths 7
                    // to 10 only; any other length is returned as digits alone.
                    toReturn = toReturn.Insert(phoneLenth - 4, "-");
                    if (phoneLenth >= 8)
                    {
                        // For 10 digits, index 3 falls just after the area code; for 8 digits it
                        // lands after the first digit.
                        toReturn = toReturn.Insert(phoneLenth - 7, " ");
                    }
                    if (phoneLenth >= 9)
                    {
                        // Inserted at the same index as the space, so the ")" lands before it,
                        // giving "(416) 555-1234".
                        toReturn = toReturn.Insert(phoneLenth - 7, ")");
                        toReturn = toReturn.Insert(0, "(");
                    }
                    break;
                default:
                    break;
            }

            return toReturn;
        }
        #endregion
    }
}
