using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
  /// This is a light weight entity which contains a container for work with cfms.
  /// These objects are returned by the cfml.
  /// </summary>
  public class FinancialStateAcctDeptAmtWithCurrency : TransientEntity
  {
    #region<Constructors>
    /// <summary>
    /// Ctor
    /// </summary>
    public FinancialStateAcctDeptAmtWithCurrency()
    {
      // Supplies an empty DHO so the property accessors do not hit a null reference.
      FinancialStateAcctDeptAmtWithCurrencyDHO dho = new FinancialStateAcctDeptAmtWithCurrencyDHO();
      this.TransientDHO = dho;
    }

    /// <summary>
    /// Ctor given a DHO
    /// </summary>
    public FinancialStateAcctDeptAmtWithCurrency(FinancialStateAcctDeptAmtWithCurrencyDHO dho)
      : base(dho)
    {
    }
    #endregion

    /// <summary>
    /// Property for accessing the IntrnalId
    /// </summary>
    public int IntrnalId
    {
      get { return this.MyTransientDHO.lIntrnalId; }
      set { this.MyTransientDHO.lIntrnalId = value; }
    }

    /// <summary>
    /// Property for accessing the CurrncyId
    /// </summary>
    public int CurrncyId
    {
      // Currency key of the row; together with IntrnalId and AcctDptId it identifies the amount
      // pair.
      get { return this.MyTransientDHO.lCurrncyId; }
      set { this.MyTransientDHO.lCurrncyId = value; }
    }

    /// <summary>
    /// Property for accessing the AcctDptId
    /// </summary>
    public int AcctDptId
    {
      // Department key of the row, read from the same lAcctDptId field that
      // FinancialStateDeptAmt.DeptID uses.
      get { return this.MyTransientDHO.lAcctDptId; }
      set { this.MyTransientDHO.lAcctDptId = value; }
    }

    /// <summary>
    /// Property for accessing the Amount
    /// </summary>
    public double Amount
    {
      get { return this.MyTransientDHO.dAmount; }
      set { this.MyTransientDHO.dAmount = value; }
    }

    /// <summary>
    /// Property for accessing the AmountFor
    /// </summary>
    public double AmountFor
    {
      get { return this.MyTransientDHO.dAmountFor; }
      set { this.MyTransientDHO.dAmountFor = value; }
    }

    /// <summary>
    /// Property for accessing dho as FinancialStateAcctDeptAmtWithCurrencyDHO
    /// </summary>
    public FinancialStateAcctDeptAmtWithCurrencyDHO MyTransientDHO
    {
      // The "as" cast gives null on a type mismatch, making all accessors throw.
      get { return this.TransientDHO as FinancialStateAcctDeptAmtWithCurrencyDHO; }
    }
  }
}
