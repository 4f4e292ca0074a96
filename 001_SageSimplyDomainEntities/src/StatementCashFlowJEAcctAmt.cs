using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace  Sage.Simply.Domain.Entities
{
  /// <summary>
  /// This is a light weight entity which contains a container for work with journal entries.
  /// These objects are returned by the StatementCashFlowJEAcctAmtList.
  /// </summary>
  public class StatementCashFlowJEAcctAmt : TransientEntity
  {
    #region<Constructors>
    /// <summary>
    /// Ctor
    /// </summary>
    public StatementCashFlowJEAcctAmt()
    {
      // Supplies an empty DHO so the accessors do not hit a null reference.
      StatementCashFlowJEAcctAmtDHO dho = new StatementCashFlowJEAcctAmtDHO();
      this.TransientDHO = dho;
    }
    
    /// <summary>
    /// Ctor given a DHO
    /// </summary>
    public StatementCashFlowJEAcctAmt(StatementCashFlowJEAcctAmtDHO dho):base(dho)
    {
    }
    #endregion
    
    /// <summary>
    /// ID of the account
    /// </summary>
    public int ID
    {
      get { return this.MyTransientDHO.ID; }
      set { this.MyTransientDHO.ID = value; }
    }
    /// <summary>
    /// Account Number of the account
    /// </summary>
    public int AcctNum
    {
      // Unlike FinancialStateAcctAmt, the account number is a raw int here and is not wrapped in
      // AcctNum.
      get { return this.MyTransientDHO.AcctNum; }
      set { this.MyTransientDHO.AcctNum = value; }
    }
    /// <summary>
    /// Amount of the account
    /// </summary>
    public double Amount
    {
      get { return this.MyTransientDHO.dAmount; }
      set { this.MyTransientDHO.dAmount = value; }
    }

    /// <summary>
    /// Property for accessing the ForeignAmount
    /// </summary>
    public double ForeignAmount
    {
      get { return this.MyTransientDHO.ForeignAmount; }
      set { this.MyTransientDHO.ForeignAmount = value; }
    }

    /// <summary>
    /// Property for accessing the CurrncyId
    /// </summary>
    public int CurrncyId
    {
      // Currency of the row, so Amount and ForeignAmount can be grouped by currency.
      get { return this.MyTransientDHO.lCurrncyId; }
      set { this.MyTransientDHO.lCurrncyId = value; }
    }

    /// <summary>
    /// property for accessing dho as StatementCashFlowJEAcctAmtDHO
    /// </summary>
    public StatementCashFlowJEAcctAmtDHO MyTransientDHO
    {
      // Returns null if the DHO is of another type, which makes every accessor throw.
      get { return this.TransientDHO as StatementCashFlowJEAcctAmtDHO; }
    }
  }
}
