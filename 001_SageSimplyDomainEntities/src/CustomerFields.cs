/*
 * Adds to the partial Customer class the table name and placeholder property name used when
 * reporting merge conflicts. It also adds a nested Fields class of string constants that name each
 * customer property for change tracking and merge. Each constant's value is spelled exactly like
 * its identifier, so code can pass Fields.City where a tracked name is expected instead of writing
 * a literal.
 */
namespace Sage.Simply.Domain.Entities
{
    public partial class Customer
    {
        /// <summary>
        /// The table name that merge conflicts report for a customer.
        /// </summary>
        private const string MergeTableName = "Customer";

        /// <summary>
        /// The property name a merge conflict reports when no single property is at fault.
        /// </summary>
        private const string sMergePropertyNameNone = "none";

        /// <summary>
        /// The names under which the customer's properties are tracked for change and merge.
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// AmountLYHome, AmountYtd and AmountYtdHome are three distinct tracked names. There is
            /// no plain AmountLY entry here; LastYrAmt further down is a separate name.
            /// </summary>
            public const string AmountLYHome = "AmountLYHome";
            public const string AmountYtd = "AmountYtd";
            public const string AmountYtdHome = "AmountYtdHome";
            public const string BillingBossDataId = "BillingBossDataId";
            public const string City = "City";
            public const string CompID = "CompID";
            public const string Contact = "Contact";
            public const string ContactOnCheck = "ContactOnCheck";
            public const string Country = "Country";
            public const string CrLimit = "CrLimit";
            public const string CrLimitHm = "CrLimitHm";
            public const string CurrencyID = "CurrencyID";
            public const string DefaultAcctDeptID = "DefaultAcctDeptID";
            public const string DefaultAcctNum = "DefaultAcctNum";
            public const string DefaultDeptID = "DefaultDeptID";
            public const string DiscPercent = "DiscPercent";
            public const string DiscountDay = "DiscountDay";
            public const string Email = "Email";
            public const string EmailConfirm = "EmailConfirm";
            public const string EmailForms = "EmailForms";
            public const string Fax = "Fax";
            /// <summary>
            /// ID is all capitals, CompID, CurrencyID and SalManID end in ID, and PrcListId ends in
            /// Id. The case of each value is part of the name, so copy it exactly.
            /// </summary>
            public const string ID = "ID";
            public const string Inactive = "Inactive";
            public const string IntCust = "IntCust";
            public const string InvtLocationID = "InvtLocationID";
            public const string LanguagePref = "LanguagePref";
            public const string LastInvoice = "LastInvoice";
            public const string LastYrAmt = "LastYrAmt";
            public const string MemoInToDo = "MemoInToDo";
            public const string Name = "Name";
            public const string NetDay = "NetDay";
            public const string PDAModVer = "PDAModVer";
            public const string Phone1 = "Phone1";
            public const string Phone2 = "Phone2";
            public const string PostalZip = "PostalZip";
            public const string PrcListId = "PrcListId";
            public const string ProvState = "ProvState";
            public const string SalManID = "SalManID";
            public const string Since = "Since";
            public const string Statement = "Statement";
            public const string StdDisc = "StdDisc";
            public const string Street1 = "Street1";
            public const string Street2 = "Street2";
            /// <summary>
            /// SyncOutLook keeps its mixed case; a literal spelled with different case in a caller
            /// would be a different string.
            /// </summary>
            public const string SyncOutLook = "SyncOutLook";
            public const string TaxCodeID = "TaxCodeID";
            public const string UseMailAd = "UseMailAd";
            public const string UseMyItemNumber = "UseMyItemNumber";
            public const string UseSimply = "UseSimply";
            public const string Used = "Used";
            /// <summary>
            /// As const values, these are inlined into callers at build time, so changing one
            /// affects only code compiled after the change.
            /// </summary>
            public const string WebSite = "WebSite";
        }
    }
}
