/*
 * Marks a state income system read-only exactly when its income setting's IncomeTypeDisplayable
 * equals -1.
 */
namespace Sage.Simply.Domain.Entities
{
    #region ReadOnlyStateIncomeSystem
    public class ReadOnlyStateIncomeSystem : ReadOnlyPrlState
    {
        public ReadOnlyStateIncomeSystem(IncomePrlSetting payrollSetting)
            : base(payrollSetting)
        {
        }

        public override bool ReadOnly
        {
            get
            {
                // Any other value, such as 0 or 1, returns false and leaves it editable.
                return ((IncomePrlSetting)m_payrollSetting).IncomeTypeDisplayable == -1;
            }
        }
    }
    #endregion
}
