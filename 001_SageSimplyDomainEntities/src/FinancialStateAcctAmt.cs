using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// This is a light weight entity which contains a container for work with FinancialReport.
  /// These objects are returned by the FinancialStateAcctAmtList
  /// </summary>
  public class FinancialStateAcctAmt : TransientEntity
  {
    #region<Constructors>
    /// <summary>
    /// Ctor
    /// </summary>
    public FinancialStateAcctAmt()
    {
      // The parameterless constructor attaches a fresh DHO so the property accessors below never
      // see a null MyTransientDHO.
      FinancialStateAcctAmtDHO dho = new FinancialStateAcctAmtDHO();
      this.TransientDHO = dho;
    }

    /// <summary>
    /// Ctor given a DHO
    /// </summary>
    public FinancialStateAcctAmt( FinancialStateAcctAmtDHO dho )
      : base(dho)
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
    /// Account number of the account
    /// </summary>
    public IAcctNum AcctNum
    {
      // A new AcctNum wrapper is built on every read, so changes made to the returned object are
      // not written back; assign the property to change the stored number.
      get { return new AcctNum(this.MyTransientDHO.AcctNum); }
      // Only AcctNumAsID is stored, so the setter throws NullReferenceException when given null.
      set { this.MyTransientDHO.AcctNum = value.AcctNumAsID; }
    }

    /// <summary>
    /// Amount of the account
    /// </summary>
    public double Amount
    {
      get { return this.MyTransientDHO.Amount; }
      set { this.MyTransientDHO.Amount = value; }
    }

    /// <summary>
    /// Foreign Amount of the account
    /// </summary>
    public double ForeignAmount
    {
      get { return this.MyTransientDHO.ForeignAmount; }
      set { this.MyTransientDHO.ForeignAmount = value; }
    }
    
    /// <summary>
    /// property for accessing dho as FinancialStateAcctAmtDHO
    /// </summary>
    public FinancialStateAcctAmtDHO MyTransientDHO
    {
      // The "as" cast yields null rather than throwing if TransientDHO holds another type; every
      // property then fails with NullReferenceException.
      get { return this.TransientDHO as FinancialStateAcctAmtDHO; }
    }

    public override string ToString()
    {
      System.Text.StringBuilder s = new System.Text.StringBuilder();
      // Account ID, Account Number, Amount, & Foreign Amount
      s.Append("AccountID: ");
      s.Append(this.ID);
      s.Append(", AccountNumber: ");
      // Reads through the AcctNum getter, so a wrapper is created each time ToString runs.
      s.Append(this.AcctNum.AcctNumAsID);
      s.Append(", Amount: ");
      s.Append(this.Amount);
      s.Append(", ForeignAmount: ");
      s.Append(this.ForeignAmount);
      return s.ToString();
    }
  }
}
