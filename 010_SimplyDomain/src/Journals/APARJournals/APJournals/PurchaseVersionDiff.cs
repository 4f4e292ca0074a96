namespace Simply.Domain.Journals.APARJournals.APJournals
{
    /// <summary>
    /// Different between Lite version and DB edition
    /// </summary>
    public class PurchaseVersionDiff
    {
        #region protected overridable & virtual methods

        /// <summary>
        /// The base class holds the full-edition keys; the Lite subclass overrides both.
        /// </summary>
        public virtual string LookupCreditCardRemovedString
        {
            get { return "ITNOPJCREDITCARDLU"; }
        }

        public virtual string AdjustCreditCardRemovedString
        {
            get { return "ITNOPJCREDITCARD"; }
        }

        #endregion
    }

    
    /// <summary>
    /// Different between Lite version and DB Edition based on PurchaseVersionDiff
    /// </summary>
    public class PurchaseVersionDiffLite : PurchaseVersionDiff
    {
        #region protected overridable & virtual methods

        /// <summary>
        /// The Lite lookup key is built on the adjust base key, and the adjust key on the lookup
        /// base key, so the two are crossed between editions.
        /// </summary>
        public override string LookupCreditCardRemovedString
        {
            get { return "ITNOPJCREDITCARD_LITE"; }
        }

        public override string AdjustCreditCardRemovedString
        {
            get { return "ITNOPJCREDITCARDLU_LITE"; }
        }

        #endregion
    }

}
