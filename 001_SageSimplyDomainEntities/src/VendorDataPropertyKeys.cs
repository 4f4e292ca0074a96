/*
 * Defines one string constant per Vendor property, nested inside the partial Vendor class so that
 * callers write Vendor.DataPropertyKeys.X instead of repeating literal text. Each value is the key
 * text itself, and any code that stores or looks up a property by key must use exactly that text.
 * Using the constant rather than a literal means the compiler catches a misspelt key. Because
 * these are const fields, C# copies each value into every assembly that references it, so changing
 * a value means rebuilding those assemblies as well.
 */
namespace Sage.Simply.Domain.Entities
{
  public partial class Vendor
  {
    /// <summary>
    /// The names under which the vendor's properties are tracked for change and merge.
    /// </summary>
    public static class DataPropertyKeys
    {
      /// <summary>
      /// Every value is spelled out in full and case matters in the text. For example, "AmountYtd"
      /// and "AmountYtdHome" are two separate keys, not one key with a suffix.
      /// </summary>
      public const string AMOUNT_LY_HOME = "AmountLYHome";
      public const string AMOUNT_YTD = "AmountYtd";
      public const string AMOUNT_YTD_HOME = "AmountYtdHome";
      public const string CCYR_ADJ_PY = "CCYrAdjPy";
      public const string CCYR_A_PY_HM = "CCYrAPyHm";
      public const string CCYR_CLR_PY = "CCYrClrPy";
      public const string CCYR_C_PY_HM = "CCYrCPyHm";
      public const string CHRGE_DUTY = "ChrgeDuty";
      public const string CITY = "City";
      public const string COMP_ID = "CompID";
      public const string CONTACT = "Contact";
      public const string CONTACT_ON_CHECK = "ContactOnCheck";
      public const string COUNTRY = "Country";
      public const string CURRENCY_ID = "CurrencyID";
      public const string DEFAULT_ACCT_DEPT_ID = "DefaultAcctDeptID";
      public const string DEFAULT_ACCT_NUM = "DefaultAcctNum";
      public const string DEFAULT_DEPT_ID = "DefaultDeptID";
      public const string DISCOUNT_DAY = "DiscountDay";
      public const string DISC_BFR_TX = "DiscBfrTx";
      public const string DISC_PERCENT = "DiscPercent";
      public const string EMAIL = "Email";
      public const string EMAIL_CONFIRM = "EmailConfirm";
      public const string EMAIL_FORMS = "EmailForms";
      public const string FAX = "Fax";
      /// <summary>
      /// The bare "ID" key is a separate name from keys that end in ID, such as "CompID" or
      /// "CurrencyID".
      /// </summary>
      public const string ID = "ID";
      public const string INACTIVE = "Inactive";
      public const string INVT_LOCATION_ID = "InvtLocationID";
      public const string LANGUAGE_PREF = "LanguagePref";
      public const string LAST_INVOICE = "LastInvoice";
      public const string LAST_YR_AMT = "LastYrAmt";
      public const string LCYR_ADJ_PY = "LCYrAdjPy";
      public const string LCYR_A_PY_HM = "LCYrAPyHm";
      public const string LCYR_CLR_PY = "LCYrClrPy";
      public const string LCYR_C_PY_HM = "LCYrCPyHm";
      public const string MEMO_IN_TO_DO = "MemoInToDo";
      /// <summary>
      /// "Misc1099" and "Misc1099B" are two distinct keys. One is not a prefix form of the other.
      /// </summary>
      public const string MISC1099 = "Misc1099";
      public const string MISC1099_B = "Misc1099B";
      public const string NAME = "Name";
      public const string NET_DAY = "NetDay";
      public const string PAY_AUTH = "PayAuth";
      public const string PDA_MOD_VER = "PDAModVer";
      public const string PHONE1 = "Phone1";
      public const string PHONE2 = "Phone2";
      public const string POSTAL_ZIP = "PostalZip";
      public const string PROV_STATE = "ProvState";
      public const string SINCE = "Since";
      public const string STATEMENT = "Statement";
      public const string STREET1 = "Street1";
      public const string STREET2 = "Street2";
      public const string SYNC_OUT_LOOK = "SyncOutLook";
      public const string TAX_CODE_ID = "TaxCodeID";
      /// <summary>
      /// This value is written "TaxId", with a lowercase d, unlike most other keys ending in ID.
      /// Keep it exactly as written.
      /// </summary>
      public const string TAX_ID = "TaxId";
      public const string USED = "Used";
      public const string USE_MY_ITEM_NUMBER = "UseMyItemNumber";
      public const string USE_SIMPLY = "UseSimply";
      public const string WEB_SITE = "WebSite";
    }
  }
}
