/*
 * Typed list of CompTab entities built on SimplyEntityList. Rows come from a CompTabDHODataSource
 * wrapped in an EntityDHOList, and TransformDHO wraps each CompTabDHO as a CompTab with this list
 * as parent. The typed Add, Remove, Insert, CopyTo and indexer forward to ListInterface, IndexOf
 * and Contains use the base class, and GetByKey searches KeyedDataListInterface with a CompTabKey
 * wrapped in KeyInfo.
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
  [BindableEntityListAttribute(typeof(CompTab))]
  public class CompTabList : SimplyEntityList
  {
    #region Constructors

    /// <summary>
    /// Calls the base constructor that has no paging flag, with a data source from its
    /// parameterless constructor.
    /// </summary>
    public CompTabList()
      : base(new EntityDHOList(new CompTabDHODataSource()))
    {
    }

    public CompTabList(EntityDHOList dhos) : base(dhos)
    {}

    /// <summary>
    /// The async flag configures the data source alone; wantsPages is handed to the base list by
    /// the chained constructor.
    /// </summary>
    public CompTabList(bool wantsPages, bool async)
      : this(new CompTabDHODataSource(async), wantsPages)
    {}

    public CompTabList(CompTabDHODataSource dataSource, bool wantsPages)
      : base(new EntityDHOList(dataSource), wantsPages)
    {}
    #endregion

    #region DHO Methods
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // Unchecked cast; a holder of another type throws InvalidCastException.
      CompTabDHO dhoCurrent = (CompTabDHO)dho;
      // The entity is parented to this list under the property name "Data".
      CompTab compTab = new CompTab(this, "Data", dhoCurrent);
      return compTab;
    }

    #endregion

    #region Collection Methods
    public int Add(CompTab compTab)
    {
      return ListInterface.Add(compTab);
    }

    public void Remove(CompTab compTab)
    {
      ListInterface.Remove(compTab);
    }

    public void Insert(int index, CompTab compTab)
    {
      ListInterface.Insert(index, compTab);
    }

    public int IndexOf(CompTab compTab)
    {
      return base.IndexOf(compTab);
    }

    public bool Contains(CompTab compTab)
    {
      return base.Contains(compTab);
    }

    public void CopyTo(CompTab[] array, int startIndex)
    {
      ListInterface.CopyTo(array, startIndex);
    }

    #endregion

    #region Helper methods

    public CompTab GetByKey(CompTabKey key)
    {
      // The key is wrapped in KeyInfo<CompTabKey> to match the keyed lookup; a null lookup result
      // passes the cast unchanged.
      return (CompTab)KeyedDataListInterface[new KeyInfo<CompTabKey>(key)];
    }

    #endregion

    #region Properties

    public CompTab this[int index]
    {
      // Throws InvalidCastException if the item at that index is not a CompTab.
      get { return (CompTab)ListInterface[index]; }
      set { ListInterface[index] = value;  }
    }

    protected override EntityDLO DLO
    {
      get { return CompTabDLO.Instance; }
    }
    #endregion
  }
}
