/*
 * Holds string constants that name a cheque header's class and properties, in two parallel sets.
 * ChequeHeaderMeta gives the names a merge conflict reports, ChequeHeaderTable gives the names
 * under which fields are tracked for change and merge, and MiscConstants gives the placeholder
 * used when no single property is at fault. Every name in ChequeHeaderTable has the same string as
 * its counterpart in ChequeHeaderMeta, so a tracked field name can be reported as the property
 * name without translation. These are const, so their values are copied into every compiled
 * caller, and changing one takes effect only in code rebuilt against it.
 */
namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// The cheque header's class name and property names, as merge conflicts report them.
    /// </summary>
    public static class ChequeHeaderMeta
    {
        /// <summary>
        /// Address1 to Address5 are five separate lines of the address, each named by the string of
        /// the same text. The compiler never checks these strings, so a mistyped value would not be
        /// caught at build time.
        /// </summary>
        public const string Address1PropertyName = "Address1";
        public const string Address2PropertyName = "Address2";
        public const string Address3PropertyName = "Address3";
        public const string Address4PropertyName = "Address4";
        public const string Address5PropertyName = "Address5";
        public const string AmountHomePropertyName = "AmountHome";
        public const string AmountPropertyName = "Amount";
        public const string BankAcctPropertyName = "BankAcct";
        public const string BankDptIDPropertyName = "BankDptID";
        /// <summary>
        /// This is the one member of ChequeHeaderMeta that names the class rather than a property.
        /// ChequeHeaderTable has no counterpart, so code that needs the class name must take it
        /// from here.
        /// </summary>
        public const string ChequeHeaderClassName = "ChequeHeader";
        public const string ChequeIDPropertyName = "ChequeID";
        public const string ChequeNumberPropertyName = "ChequeNumber";
        public const string CommentPropertyName = "Comment";
        public const string CreditCardNamePropertyName = "CreditCardName";
        public const string CurrencyIDPropertyName = "CurrencyID";
        public const string DSlipIDPropertyName = "DSlipID";
        public const string DatePropertyName = "Date";
        public const string DepositedPropertyName = "Deposited";
        public const string ExchRatePropertyName = "ExchRate";
        public const string IsDSlipProcessedPropertyName = "IsDSlipProcessed";
        public const string IsEmailedPropertyName = "IsEmailed";
        public const string IsEnteredPropertyName = "IsEntered";
        public const string IsForDepositPropertyName = "IsForDeposit";
        public const string IsInvReversedPropertyName = "IsInvReversed";
        public const string IsPrintedPropertyName = "IsPrinted";
        public const string IsReversalPropertyName = "IsReversal";
        public const string IsReversedPropertyName = "IsReversed";
        public const string IsSalOrderPropertyName = "IsSalOrder";
        public const string JourEntIDPropertyName = "JourEntID";
        public const string JournalTypePropertyName = "JournalType";
        public const string LedgerIDPropertyName = "LedgerID";
        public const string NamePropertyName = "Name";
        public const string PaidTypePropertyName = "PaidType";
        public const string PaymentTypePropertyName = "PaymentType";
        public const string Printed1PropertyName = "Printed1";
        public const string RemovedFromBatchPrintingPropertyName = "RemovedFromBatchPrinting";
        public const string SourcePropertyName = "Source";
        public const string UseClicRevPropertyName = "UseClicRev";
        public const string UserPropertyName = "User";
        public const string VersionPropertyName = "Version";
    }

    /// <summary>
    /// The names under which the cheque header's fields are tracked for change and merge.
    /// </summary>
    public static class ChequeHeaderTable
    {
        /// <summary>
        /// Each value equals its ChequeHeaderMeta counterpart character for character; for example,
        /// Address1FldName and Address1PropertyName are both "Address1". Keep the two lists in step
        /// when adding or renaming a field.
        /// </summary>
        public const string Address1FldName = "Address1";
        public const string Address2FldName = "Address2";
        public const string Address3FldName = "Address3";
        public const string Address4FldName = "Address4";
        public const string Address5FldName = "Address5";
        /// <summary>
        /// Amount and AmountHome are listed in the opposite order from ChequeHeaderMeta, but the
        /// order of const fields carries no meaning; only the string values matter.
        /// </summary>
        public const string AmountFldName = "Amount";
        public const string AmountHomeFldName = "AmountHome";
        public const string BankAcctFldName = "BankAcct";
        public const string BankDptIDFldName = "BankDptID";
        public const string ChequeIDFldName = "ChequeID";
        public const string ChequeNumberFldName = "ChequeNumber";
        public const string CommentFldName = "Comment";
        public const string CreditCardNameFldName = "CreditCardName";
        public const string CurrencyIDFldName = "CurrencyID";
        public const string DSlipIDFldName = "DSlipID";
        public const string DateFldName = "Date";
        public const string DepositedFldName = "Deposited";
        public const string ExchRateFldName = "ExchRate";
        public const string IsDSlipProcessedFldName = "IsDSlipProcessed";
        public const string IsEmailedFldName = "IsEmailed";
        public const string IsEnteredFldName = "IsEntered";
        public const string IsForDepositFldName = "IsForDeposit";
        public const string IsInvReversedFldName = "IsInvReversed";
        public const string IsPrintedFldName = "IsPrinted";
        public const string IsReversalFldName = "IsReversal";
        public const string IsReversedFldName = "IsReversed";
        public const string IsSalOrderFldName = "IsSalOrder";
        public const string JourEntIDFldName = "JourEntID";
        public const string JournalTypeFldName = "JournalType";
        public const string LedgerIDFldName = "LedgerID";
        public const string NameFldName = "Name";
        public const string PaidTypeFldName = "PaidType";
        public const string PaymentTypeFldName = "PaymentType";
        public const string Printed1FldName = "Printed1";
        public const string RemovedFromBatchPrintingFldName = "RemovedFromBatchPrinting";
        public const string SourceFldName = "Source";
        public const string UseClicRevFldName = "UseClicRev";
        public const string UserFldName = "User";
        /// <summary>
        /// VersionFldName closes the list. A property added to ChequeHeaderMeta without a matching
        /// entry here has no tracked name under this class.
        /// </summary>
        public const string VersionFldName = "Version";
    }

    /// <summary>
    /// Names shared by the merge code.
    /// </summary>
    public static class MiscConstants
    {
        /// <summary>The property name a merge conflict reports when no single property is at fault.</summary>
        public const string NoneString = "none";
    }
}
