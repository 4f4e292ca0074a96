/*
 * Typed list of AcctDeptRel entities built on SimplyEntityList. Rows come from an
 * AcctDeptRelDHODataSource wrapped in an EntityDHOList, and TransformDHO turns each AcctDeptRelDHO
 * into an AcctDeptRel that names this list as its parent. The typed Add, Remove, Insert, CopyTo
 * and indexer pass straight through to the untyped ListInterface, IndexOf and Contains go to the
 * base class, and GetByKey looks a row up through KeyedDataListInterface by its ActDRelKey.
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
  [BindableEntityListAttribute(typeof(AcctDeptRel))]
  public class AcctDeptRelList : SimplyEntityList
  {
    #region Constructors

    /// <summary>
    /// Uses the base constructor that takes no paging flag, with a data source built by its
    /// parameterless constructor.
    /// </summary>
    public AcctDeptRelList()
      : base(new EntityDHOList(new AcctDeptRelDHODataSource()))
    {
    }

    public AcctDeptRelList(EntityDHOList dhos) : base(dhos)
    {}

    /// <summary>
    /// The async flag goes only to the new data source, while wantsPages goes on to the base list
    /// through the next constructor.
    /// </summary>
    public AcctDeptRelList(bool wantsPages, bool async)
      : this(new AcctDeptRelDHODataSource(async), wantsPages)
    {}

    public AcctDeptRelList(AcctDeptRelDHODataSource dataSource, bool wantsPages)
      : base(new EntityDHOList(dataSource), wantsPages)
    {}
    #endregion

    #region DHO Methods
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // The cast is unchecked, so a holder of any other type throws InvalidCastException here.
      AcctDeptRelDHO dhoCurrent = (AcctDeptRelDHO)dho;
      // The entity is attached to this list under the property name "Data", so its changes are
      // reported to the list.
      AcctDeptRel acctDeptRel = new AcctDeptRel(this, "Data", dhoCurrent);
      return acctDeptRel;
    }

    #endregion

    #region Collection Methods
    public int Add(AcctDeptRel acctDeptRel)
    {
      return ListInterface.Add(acctDeptRel);
    }

    public void Remove(AcctDeptRel acctDeptRel)
    {
      ListInterface.Remove(acctDeptRel);
    }

    public void Insert(int index, AcctDeptRel acctDeptRel)
    {
      ListInterface.Insert(index, acctDeptRel);
    }

    public int IndexOf(AcctDeptRel acctDeptRel)
    {
      return base.IndexOf(acctDeptRel);
    }

    public bool Contains(AcctDeptRel acctDeptRel)
    {
      return base.Contains(acctDeptRel);
    }

    public void CopyTo(AcctDeptRel[] array, int startIndex)
    {
      ListInterface.CopyTo(array, startIndex);
    }

    #endregion

    #region Helper methods

    public AcctDeptRel GetByKey(ActDRelKey key)
    {
      // The key is wrapped in KeyInfo<ActDRelKey> to match the keyed lookup; if the lookup yields
      // null, the cast passes null through.
      return (AcctDeptRel)KeyedDataListInterface[new KeyInfo<ActDRelKey>(key)];
    }

    #endregion

    #region Properties

    public AcctDeptRel this[int index]
    {
      // Throws InvalidCastException if the slot holds something that is not an AcctDeptRel.
      get { return (AcctDeptRel)ListInterface[index]; }
      set { ListInterface[index] = value;  }
    }

    protected override EntityDLO DLO
    {
      get { return AcctDeptRelDLO.Instance; }
    }
    #endregion

  }
}
