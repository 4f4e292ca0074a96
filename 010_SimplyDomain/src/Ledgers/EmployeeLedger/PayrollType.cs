namespace Simply.Domain.Ledgers.EmployeeLedger
{
    /// <summary>
    /// Income types as an income summary stores them (IncomeTypes numbering): only the one the
    /// employee ledger names.
    /// </summary>
    public static class PayrollType
    {
        /// <summary>Piece rate: paid by the unit (IncomeTypes' piece-rate type, 5).</summary>
        public const short Unit = 5;
    }
}
