/*
 * Typed list of BRSum entities over SimplyEntityList. Rows are read through a BRSumDHODataSource
 * wrapped in an EntityDHOList, and TransformDHO wraps each BRSumDHO as a BRSum whose parent is
 * this list. Typed Add, Remove, Insert, CopyTo and the indexer forward to ListInterface, IndexOf
 * and Contains use the base class, and GetByKey finds a row by an Int32 key through
 * KeyedDataListInterface.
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
  [BindableEntityListAttribute(typeof(BRSum))]
  public class BRSumList : SimplyEntityList
  {
    #region Constructors

    /// <summary>
    /// Chooses the base constructor that takes no paging flag.
    /// </summary>
    public BRSumList()
      : base(new EntityDHOList(new BRSumDHODataSource()))
    {
    }

    public BRSumList(EntityDHOList dhos) : base(dhos)
    {}

    /// <summary>
    /// async configures the new data source; wantsPages reaches the base list through the chained
    /// constructor.
    /// </summary>
    public BRSumList(bool wantsPages, bool async)
      : this(new BRSumDHODataSource(async), wantsPages)
    {}

    public BRSumList(BRSumDHODataSource dataSource, bool wantsPages)
      : base(new EntityDHOList(dataSource), wantsPages)
    {}
    #endregion

    #region DHO Methods
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // Throws InvalidCastException if the holder is not a BRSumDHO.
      BRSumDHO dhoCurrent = (BRSumDHO)dho;
      // The entity reports to this list under the property name "Data".
      BRSum bRSum = new BRSum(this, "Data", dhoCurrent);
      return bRSum;
    }

    #endregion

    #region Collection Methods
    public int Add(BRSum bRSum)
    {
      return ListInterface.Add(bRSum);
    }

    public void Remove(BRSum bRSum)
    {
      ListInterface.Remove(bRSum);
    }

    public void Insert(int index, BRSum bRSum)
    {
      ListInterface.Insert(index, bRSum);
    }

    public int IndexOf(BRSum bRSum)
    {
      return base.IndexOf(bRSum);
    }

    public bool Contains(BRSum bRSum)
    {
      return base.Contains(bRSum);
    }

    public void CopyTo(BRSum[] array, int startIndex)
    {
      ListInterface.CopyTo(array, startIndex);
    }

    #endregion

    #region Helper methods

    public BRSum GetByKey(Int32 key)
    {
      // The Int32 is wrapped in KeyInfo<Int32> to match the keyed lookup; a null lookup result
      // passes the cast as null.
      return (BRSum)KeyedDataListInterface[new KeyInfo<Int32>(key)];
    }

    #endregion

    #region Properties

    public BRSum this[int index]
    {
      // Throws InvalidCastException if the slot holds a non-BRSum item.
      get { return (BRSum)ListInterface[index]; }
      set { ListInterface[index] = value;  }
    }

    protected override EntityDLO DLO
    {
      get { return BRSumDLO.Instance; }
    }
    #endregion

  }
}
