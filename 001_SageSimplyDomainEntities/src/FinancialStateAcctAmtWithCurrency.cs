using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// This is a light weight entity which contains a container for work with cfms.
  /// These objects are returned by the cfml.
  /// </summary>
  public class FinancialStateAcctAmtWithCurrency : TransientEntity
  {
    #region<Constructors>
    /// <summary>
    /// Ctor
    /// </summary>
    public FinancialStateAcctAmtWithCurrency()
    {
      // Supplies an empty DHO so the accessors can be used on a newly constructed instance.
      FinancialStateAcctAmtWithCurrencyDHO dho = new FinancialStateAcctAmtWithCurrencyDHO();
      this.TransientDHO = dho;
    }

    /// <summary>
    /// Ctor given a DHO
    /// </summary>
    public FinancialStateAcctAmtWithCurrency(FinancialStateAcctAmtWithCurrencyDHO dho)
      : base(dho)
    {
    }
    #endregion

    /// <summary>
    /// Property for accessing the IntrnalId
    /// </summary>
    public int IntrnalId
    {
      // Each property reads and writes the DHO field directly; the entity keeps no copy of its
      // own.
      get { return this.MyTransientDHO.lIntrnalId; }
      set { this.MyTransientDHO.lIntrnalId = value; }
    }

    /// <summary>
    /// Property for accessing the Id
    /// </summary>
    public int Id
    {
      get { return this.MyTransientDHO.lId; }
      set { this.MyTransientDHO.lId = value; }
    }

    /// <summary>
    /// Property for accessing the CurrncyId
    /// </summary>
    public int CurrncyId
    {
      // Currency of the row; Amount and AmountFor belong to this currency grouping.
      get { return this.MyTransientDHO.lCurrncyId; }
      set { this.MyTransientDHO.lCurrncyId = value; }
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
    /// Property for accessing dho as FinancialStateAcctAmtWithCurrencyDHO
    /// </summary>
    public FinancialStateAcctAmtWithCurrencyDHO MyTransientDHO
    {
      // Returns null if the attached DHO is of another type, which makes every accessor throw.
      get { return this.TransientDHO as FinancialStateAcctAmtWithCurrencyDHO; }
    }
  }
}
