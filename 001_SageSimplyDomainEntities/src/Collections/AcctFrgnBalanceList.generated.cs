/*
 * Typed list of AcctFrgnBalance entities on top of SimplyEntityList. An
 * AcctFrgnBalanceDHODataSource, wrapped in an EntityDHOList, supplies the rows, and TransformDHO
 * wraps each AcctFrgnBalanceDHO as an AcctFrgnBalance owned by this list. Typed Add, Remove,
 * Insert, CopyTo and the indexer forward to the untyped ListInterface; IndexOf and Contains use
 * the base class, and GetByKey searches KeyedDataListInterface with an ActFBalKey wrapped in
 * KeyInfo.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess.Collections;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Collections
{
  [BindableEntityListAttribute(typeof(AcctFrgnBalance))]
  public class AcctFrgnBalanceList : SimplyEntityList
  {
    #region Constructors

    /// <summary>
    /// Calls the base constructor without a paging flag; the data source is created with its
    /// parameterless constructor.
    /// </summary>
    public AcctFrgnBalanceList()
      : base(new EntityDHOList(new AcctFrgnBalanceDHODataSource()))
    {
    }

    public AcctFrgnBalanceList(EntityDHOList dhos) : base(dhos)
    {}

    /// <summary>
    /// Only the data source receives the async flag; wantsPages is handed on to the base list by
    /// the constructor this one chains to.
    /// </summary>
    public AcctFrgnBalanceList(bool wantsPages, bool async)
      : this(new AcctFrgnBalanceDHODataSource(async), wantsPages)
    {}

    public AcctFrgnBalanceList(AcctFrgnBalanceDHODataSource dataSource, bool wantsPages)
      : base(new EntityDHOList(dataSource), wantsPages)
    {}
    #endregion

    #region DHO Methods
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // Unchecked cast: a holder of another type throws InvalidCastException instead of yielding
      // null.
      AcctFrgnBalanceDHO dhoCurrent = (AcctFrgnBalanceDHO)dho;
      // "Data" is the property name under which the new entity reports to this list as its parent.
      AcctFrgnBalance acctFrgnBalance = new AcctFrgnBalance(this, "Data", dhoCurrent);
      return acctFrgnBalance;
    }

    #endregion

    #region Collection Methods
    public int Add(AcctFrgnBalance acctFrgnBalance)
    {
      return ListInterface.Add(acctFrgnBalance);
    }

    public void Remove(AcctFrgnBalance acctFrgnBalance)
    {
      ListInterface.Remove(acctFrgnBalance);
    }

    public void Insert(int index, AcctFrgnBalance acctFrgnBalance)
    {
      ListInterface.Insert(index, acctFrgnBalance);
    }

    public int IndexOf(AcctFrgnBalance acctFrgnBalance)
    {
      return base.IndexOf(acctFrgnBalance);
    }

    public bool Contains(AcctFrgnBalance acctFrgnBalance)
    {
      return base.Contains(acctFrgnBalance);
    }

    public void CopyTo(AcctFrgnBalance[] array, int startIndex)
    {
      ListInterface.CopyTo(array, startIndex);
    }

    #endregion

    #region Helper methods

    public AcctFrgnBalance GetByKey(ActFBalKey key)
    {
      // The key must be wrapped in KeyInfo<ActFBalKey> for the keyed lookup; a null result passes
      // through the cast as null.
      return (AcctFrgnBalance)KeyedDataListInterface[new KeyInfo<ActFBalKey>(key)];
    }

    #endregion

    #region Properties

    public AcctFrgnBalance this[int index]
    {
      // The getter throws InvalidCastException if the stored item is not an AcctFrgnBalance.
      get { return (AcctFrgnBalance)ListInterface[index]; }
      set { ListInterface[index] = value;  }
    }

    protected override EntityDLO DLO
    {
      get { return AcctFrgnBalanceDLO.Instance; }
    }
    #endregion

  }
}
