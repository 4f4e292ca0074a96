using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Holds an account and department amount pair for financial reports, with each property mapped
	/// onto a FinancialStateDeptAmtDHO field.
	/// </summary>
	public class FinancialStateDeptAmt : TransientEntity
  {
    #region Constructors
    public FinancialStateDeptAmt()
    {
      FinancialStateDeptAmtDHO dho = new FinancialStateDeptAmtDHO();
      TransientDHO = dho;
    }
    
    public FinancialStateDeptAmt( FinancialStateDeptAmtDHO dho )
      : base(dho)
    {
    }
    #endregion

    /// <summary>
		/// ID of the account
		/// </summary>
		public int AcctID
		{
			// AcctID is stored in lIntrnalId; the names differ but both refer to the same value.
			get { return MyTransientDHO.lIntrnalId; }
			set { MyTransientDHO.lIntrnalId = value; }
		}

		/// <summary>
		/// ID of the department
		/// </summary>
		public int DeptID
		{
			// DeptID is stored in lAcctDptId.
			get { return MyTransientDHO.lAcctDptId; }
			set { MyTransientDHO.lAcctDptId = value; }
		}
    
    /// <summary>
		/// Amount of the account
		/// </summary>
		public double Amount
		{
			get { return MyTransientDHO.dAmount; }
			set { MyTransientDHO.dAmount = value; }
		}
    
    /// <summary>
		/// Foreign Amount of the account
		/// </summary>
		public double ForeignAmount
		{
			get { return MyTransientDHO.dAmountFor; }
			set { MyTransientDHO.dAmountFor = value; }
		}
    
    /// <summary>
		/// property for accessing dho as FinancialStateDeptAmtDHO
		/// </summary>
    public FinancialStateDeptAmtDHO MyTransientDHO
    {
      get { return TransientDHO as FinancialStateDeptAmtDHO; }
    }
	}
}
