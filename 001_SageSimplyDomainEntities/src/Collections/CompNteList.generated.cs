/*
 * Typed list of CompNte entities on SimplyEntityList. A CompNteDHODataSource wrapped in an
 * EntityDHOList supplies the rows, and TransformDHO turns each CompNteDHO into a CompNte parented
 * to this list. Add, Remove, Insert, CopyTo and the indexer forward to ListInterface, IndexOf and
 * Contains go to the base class, and GetByKey looks a note up by its nullable date through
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
  [BindableEntityListAttribute(typeof(CompNte))]
  public class CompNteList : SimplyEntityList
  {
    #region Constructors

    /// <summary>
    /// Uses the base constructor without a paging flag and a data source from its parameterless
    /// constructor.
    /// </summary>
    public CompNteList()
      : base(new EntityDHOList(new CompNteDHODataSource()))
    {
    }

    public CompNteList(EntityDHOList dhos) : base(dhos)
    {}

    /// <summary>
    /// async is given to the data source only; wantsPages travels to the base list via the chained
    /// constructor.
    /// </summary>
    public CompNteList(bool wantsPages, bool async)
      : this(new CompNteDHODataSource(async), wantsPages)
    {}

    public CompNteList(CompNteDHODataSource dataSource, bool wantsPages)
      : base(new EntityDHOList(dataSource), wantsPages)
    {}
    #endregion

    #region DHO Methods
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // An unchecked cast, so any other holder type throws InvalidCastException.
      CompNteDHO dhoCurrent = (CompNteDHO)dho;
      // Uses the three-argument CompNte constructor, which installs this holder and parents the
      // entity to this list as "Data".
      CompNte compNte = new CompNte(this, "Data", dhoCurrent);
      return compNte;
    }

    #endregion

    #region Collection Methods
    public int Add(CompNte compNte)
    {
      return ListInterface.Add(compNte);
    }

    public void Remove(CompNte compNte)
    {
      ListInterface.Remove(compNte);
    }

    public void Insert(int index, CompNte compNte)
    {
      ListInterface.Insert(index, compNte);
    }

    public int IndexOf(CompNte compNte)
    {
      return base.IndexOf(compNte);
    }

    public bool Contains(CompNte compNte)
    {
      return base.Contains(compNte);
    }

    public void CopyTo(CompNte[] array, int startIndex)
    {
      ListInterface.CopyTo(array, startIndex);
    }

    #endregion

    #region Helper methods

    public CompNte GetByKey(DateTime? key)
    {
      // The key is a nullable DateTime, so a null date still builds a KeyInfo<DateTime?> and is
      // looked up like any other key.
      return (CompNte)KeyedDataListInterface[new KeyInfo<DateTime?>(key)];
    }

    #endregion

    #region Properties

    public CompNte this[int index]
    {
      // Throws InvalidCastException if the slot holds something other than a CompNte.
      get { return (CompNte)ListInterface[index]; }
      set { ListInterface[index] = value;  }
    }

    protected override EntityDLO DLO
    {
      get { return CompNteDLO.Instance; }
    }
    #endregion

  }
}
