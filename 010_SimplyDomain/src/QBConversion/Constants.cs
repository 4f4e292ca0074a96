/*
 * Holds the fixed values the conversion code uses: enums for target edition, country, Canadian
 * province, converted entity kinds and import, mapping and phase status, a plain address struct,
 * field length limits, and text constants for QB item type names and filter expressions. Nothing
 * here runs, and every constant is public const, so its value is compiled into each assembly that
 * reads it; changing one means rebuilding those assemblies.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;

namespace Simply.Domain.QBConversion
{
    /// <summary>
    /// Edition of Sage Simply being converted to from QuickBooks
    /// </summary>
    public enum ConvertEdition : int
    {
        /// <summary>
        /// Numbered by position, so Basic is 0, Premium 1 and Enterprise 2; a zeroed ConvertEdition
        /// reads as Basic.
        /// </summary>
        Basic,
        Premium,
        Enterprise
    }

    /// <summary>
    /// countries supported
    /// </summary>
    public enum CountryEnum : short
    {
        /// <summary>
        /// Canada starts at 1 and US follows as 2, so 0, the default of the short base type, names
        /// no country.
        /// </summary>
        Canada = 1,
        US
    }

    public enum CanProvinceEnum : short
    {
        /// <summary>
        /// Values follow the listed order from ALTA = 0 to NNVT = 12; reordering changes the number
        /// each name stands for.
        /// </summary>
        ALTA = 0,
        BC,
        MANIT,
        NBRUNS,
        NFLD,
        NWT,
        NVSCOT,
        ONT,
        PEI,
        QUE,
        SASK,
        YUKON,
        NNVT
    }

    /// <summary>
    /// Select type provided by Tool
    /// </summary>
    public enum ConversionDateType
    {
        /// <summary>
        /// Positional values run from Company = 0 to PayrollItem = 11.
        /// </summary>
        Company,
        Accounts,
        Vendors,
        Customers,
        Employees,
        InventoryItems,
        Jobs,
        UnpaidAPInvoices,
        UnpaidARInvoices,
        Budgets,
        Currency,
        PayrollItem
    }

    public enum ImportStatus
    {
        /// <summary>
        /// Complete is 0 and Error is 5, the same numbers MappingStatus and PhaseStatus give their
        /// six members. Only ImportStatus has ConversionComplete = 6, which has no counterpart when
        /// the number is cast to either of the other two.
        /// </summary>
        Complete,
        InProgress,
        Started,
        Cancelled,
        Aborted,
        Error,
        ConversionComplete
    }

    public enum MappingStatus
    {
        Complete,
        InProgess,
        Started,
        Cancelled,
        Aborted,
        Error
    }

    public enum PhaseStatus
    {
        Complete,
        InProgess,
        Started,
        Cancelled,
        Aborted,
        Error
    }

    /// <summary>
    /// A value type of seven strings; a default SimplyAddress has every field null, not empty.
    /// </summary>
    public struct SimplyAddress
    {
        public string contact;
        public string address1, address2, city, province, postcode;
        public string country;
    }

    public static class Item
    {
        /// <summary>
        /// 52 matches Address.NAME_LENGTH below.
        /// </summary>
        public const int ITEMNUM_LENGTH = 52;
        public const int ITEMDESC_LENGTH = 75;
    }

    public static class SalesTaxCodeID
    {
        public const int PST = 1;
        public const int PST2 = 2;
        public const int GST = 3;
    }

    public static class ShipVia
    {
        public const int ShipName_LENGTH = 20;
    }

    public enum SimplyEntities
    {
        Company,
        Currency,
        ChartOfAccount,
        Settings,
        Budget,
        CustomerMessage,
        CustomerJob,
        CustomerType,
        JobType,
        Employee,
        QBClass,
        InventoryItem,
        SalesTax,
        ShipVia,
        Vendor,
        VendorType,
        PayrollItem,
        PayrollExt,
        PayrollYTD,
        Payroll,
        PaymentMethods,
        PaymentSettings,
        PaymentTerms,
        TaxCodes,
        ToDoNotes,
        UnpaidAPInvoice,
        UnpaidARInvoice

    }

    public static class Address
    {
        /// <summary>
        /// name field, same as vendorcustomer
        /// </summary>
        public const int NAME_LENGTH = 52;

        public const int STREET_LENGTH = 50;
        public const int CITY_LENGTH = 35;
        public const int STATE_LENGTH = 20;
        public const int COUNTRY_LENGTH = 30;
        public const int ZIP_LENGTH = 9;

        public const int PHONEFAX_LENGTH = 25;
        public const int CONTACT_LENGTH = 30;
        public const int EMAILWEB_LENGTH = 50;
    }

    public static class VendorCustomer
    {
        public const int BUSSINESSNUM_LENGTH = 20;
	    public const int SOURCE_LENGTH = 20;
    }

    public static class SalesTaxCode
    {
        public const int CODE_LENGTH = 2;
        public const int DESC_LENGTH = 50;
    }

    public static class ToDoNotes
    {
        public const int Memo_LENGTH = 255;
    }

    public static class Constants
    {
        public const string DASH_STR = "-";
        /// <summary>
        /// A regular-expression character class that matches any one of *, ?, + or a comma; for
        /// example, it finds three matches in "A*B?C,D".
        /// </summary>
        public const string REPLACE_INVALID_CHARS_FOR_ID = "[*?+,]";

        public const string QB_TRUE = "T";
        public const string PERCENT_SIGN_STR = "%";
        public const string DOUBLE_QUOTE_STR = "\"";
        public const string QB_ITEM_TYPE_ACCOUNT = "Account";
        public const string QB_ITEM_TYPE_DEFAULT = "DefaultItem";
        public const string QB_ITEM_TYPE_DISCOUNT = "Discount";
        public const string QB_ITEM_TYPE_EARNITEM = "EarnItem";
        public const string QB_ITEM_TYPE_EARNRATE = "EarnRatem";
        public const string QB_ITEM_TYPE_ENTITY = "Entity";
        public const string QB_ITEM_TYPE_FIXED_ASSET = "FixedAsset";
        public const string QB_ITEM_TYPE_GROUP = "Group";
        public const string QB_ITEM_TYPE_INVTASSY = "InvtAssy";
        public const string QB_ITEM_TYPE_INVTPART = "InvtPart";
        public const string QB_ITEM_TYPE_ITEM = "Item";
        public const string QB_ITEM_TYPE_NONINVTPART = "NonInvtPart";
        public const string QB_ITEM_TYPE_OTHCHARGE = "OthCharge";
        public const string QB_ITEM_TYPE_PAYMENT = "Payment";
        public const string QB_ITEM_TYPE_PAYROLL = "PayrollItem";
        public const string QB_ITEM_TYPE_PURCHASE_ORDER = "PurchOrd";
        public const string QB_ITEM_TYPE_SALES_ORDER = "SalOrder";
        public const string QB_ITEM_TYPE_SERVICE = "Service";
        public const string QB_ITEM_TYPE_SUBTOTAL = "Subtotal";
        public const string QB_ITEM_TYPE_TAXITEM = "TaxItem";
        public const string QB_ITEM_TYPE_TAXGROUP = "TaxGroup";
        public const string QB_Not_Used_Tax = ".";

        public const int QB_Non_Invent_Item = 32001;    // For sales and purchase clean up
        public const int MAXACCTNUMGAP = 5;

        public const string ACCTREC = "AcctRec";
        public const string ACCTPAY = "AcctPay";
        public const string ROUNDDIFF = "Rounding Difference";
        public const string EXCHGAINLOSS = "Exchange Gain/Loss";

        /// <summary>
        /// Both prefixes end with a space after the equals sign, so appending a value gives a whole
        /// expression: SELECT_KEY_EQUALS + 12 yields "Key = 12".
        /// </summary>
        public const string SELECT_DOCUMENTFROM_EQUALS = "DocumentFrom = ";
        public const string SELECT_KEY_EQUALS = "Key = ";
    }
}
