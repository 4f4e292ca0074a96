namespace Sage.Simply.Common.Interfaces
{
    /// <summary>
    /// Supplies wording for terms that can change with the chosen terminology. The singular and
    /// plural forms and the gender numbers come as separate members, so a caller can build phrases
    /// that agree with them. GetReplacement maps a term key to the caption shown in its place.
    /// </summary>
    public interface ITerm
    {
        /// <summary>
        /// Gets the term's word for Send Keys BI method.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Gets the term's plural word for Send Keys BI method.
        /// </summary>
        string KeyPlur { get; }

        /// <summary>
        /// Gets the term's default gender for Send Keys BI method.
        /// </summary>
        int DefaultGender { get; }

        /// <summary>
        /// Gets the term's singular word for currency.
        /// </summary>
        string Curr { get; }

        /// <summary>
        /// Gets the term's plural word for currency.
        /// </summary>
        string CurrPlur { get; }

        /// <summary>
        /// Gets the term's gender for currency.
        /// </summary>
        int CurrGender { get; }

        /// <summary>
        /// Gets the caption for a key.
        /// </summary>
        /// <param name="key">Term's key.</param>
        /// <returns>Term's caption for a key.</returns>
        string GetReplacement(string key);
    }
}
