using System;
using System.Collections.Generic;
using System.Security.Permissions;

using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
  /// <summary>
  /// This class represents the object resource class that manages a collection of EmpDeductSum
  /// data access for the simply system.
  ///
  /// </summary>
[BindableEntityList(typeof(EmpDeductSum))]
public class EmpDeductSumList : SimplyEntityList
{
    #region Constructor
    /// <summary>
    /// With no arguments the list gets a fresh data source and is not paged.
    /// </summary>
    public EmpDeductSumList()
      : base(new EntityDHOList( new EmpDeductSumDHODataSource()))
    {
    }

    public EmpDeductSumList(EntityDHOList dhos)
      : base(dhos)
    {
    }

    /// <summary>
    /// The async flag goes only to the data source; wantsPages goes to the base list.
    /// </summary>
    public EmpDeductSumList(bool wantsPages, bool async)
      : this(new EmpDeductSumDHODataSource(async), wantsPages)
    {
    }

    public EmpDeductSumList(EmpDeductSumDHODataSource dataSource, bool wantsPages)
      : base(new EntityDHOList(dataSource), wantsPages)
    {
    }

    #endregion

    /// <summary>
    /// Create the EmpDeductSum entity based on the corresponding DHO and
    /// add it to the EntityList.
    /// <param name="dho"></param>
    /// </summary>
    /// <returns>an Entity based on the dho</returns>
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // The cast throws InvalidCastException if the data source yields a DHO of any other type.
      EmpDeductSumDHO utDHO = (EmpDeductSumDHO) dho;
      // Each wrapped entity gets this list as its change-tracking parent under the property name
      // "Data", so its edits are reported to the list.
      return new EmpDeductSum(this, "Data", utDHO);
    }

    /// <summary>
    /// Add an empDeductSum to the EmpDeductSumList
    /// @param empDeductSum
    /// </summary>
    public int Add(EmpDeductSum empDeductSum)
    {
      // Returns the index at which the entity was added.
      return ListInterface.Add(empDeductSum);
    }

    /// <summary>
    /// Remove an empDeductSum from the EmpDeductSumList
    /// @param empDeductSum
    /// </summary>
    public void Remove(EmpDeductSum empDeductSum)
    {
       // Removing an entity that is not in the list is left to ListInterface.
       ListInterface.Remove(empDeductSum);
    }

    /// <summary>
    /// Insert an empDeductSum at a specific index
    /// </summary>
    public void Insert(int index, EmpDeductSum empDeductSum)
    {
      ListInterface.Insert(index, empDeductSum);
    }

    /// <summary>
    /// Method that returns the index of the object passed in.
    /// </summary>
    /// <param name="empDeductSum"></param>
    /// <returns>The index of the item that was passed in as a parameter, or -1 if it's not in the collection.</returns>
    public int IndexOf(EmpDeductSum empDeductSum)
    {
      return base.IndexOf(empDeductSum);
    }

    /// <summary>
    /// Method that checks if the collection contains this empDeductSum object.
    /// </summary>
    public bool Contains(EmpDeductSum empDeductSum)
    {
      return base.Contains(empDeductSum);
    }

    /// <summary>
    /// Method that copies the current list to a target array
    /// </summary>
    public void CopyTo(EmpDeductSum[] array, int startIndex)
    {
      ListInterface.CopyTo(array, startIndex);
    }

    /// <summary>
    /// Method that returns the appropriate EmpDeductSum based on a key
    /// </summary>
    public EmpDeductSum GetByKey(EmpPy2Key key)
    {
      // The key is wrapped in KeyInfo<EmpPy2Key> because the keyed list is indexed by KeyInfo
      // objects, not by the raw key.
      return (EmpDeductSum) KeyedDataListInterface[new KeyInfo<EmpPy2Key>(key)];
    }

    /// <summary>
    /// Indexer to allow direct access to the items in the list.
    /// </summary>
    public EmpDeductSum this[int index]
    {
      get
      {
        // The cast throws InvalidCastException if the slot holds anything other than an
        // EmpDeductSum.
        return (EmpDeductSum) ListInterface[index];
      }
      set
      {
        ListInterface[index] = value;
      }
    }

    /// <summary>
    /// Gets the data layer object
    /// </summary>
    protected override EntityDLO DLO
    {
      get
      {
        // The list and its entities share the single EmpDeductSumDLO instance.
        return EmpDeductSumDLO.Instance;
      }
    }
}//end of EmpDeductSumList class definition
}
