namespace Simply.Domain.Journals
{
    /// <summary>
    /// This is base deposite slip class. Consolidate bank rec and payments journal with entry type is
    /// deposit slip. Source data is MyTemp table.
    /// </summary>
    public abstract class DepostiSlipModel : JournalModel
    {
        /// <summary>Initializes an instance of the DepostiSlipModel class.</summary>
        public DepostiSlipModel()
            : base()
        {
        }

        /// <summary>
        /// Deposit slips always report the foreign-account check as passed.
        /// </summary>
        protected override bool CheckAccountForeginForUpdate()
        {
            return true;
        }
    }
}
