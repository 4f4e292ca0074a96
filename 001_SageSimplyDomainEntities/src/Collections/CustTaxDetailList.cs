using System;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Collections 
{
  [BindableEntityList(typeof(CustTaxDetail))]
  public class CustTaxDetailList : SimplyEntityList
  {   
    #region Constructors

    /// <summary>
    /// The default list reads its records through a new CustTaxDetailDHODataSource, using that
    /// source's own default for async loading and the base list's default for paging.
    /// </summary>
    public CustTaxDetailList() : base(new EntityDHOList(new CustTaxDetailDHODataSource())) {}
    public CustTaxDetailList(EntityDHOList  dhos)          : base(dhos) {}
    /// <summary>
    /// Chains to the data-source overload, so the async flag reaches the data source and wantsPages
    /// reaches the base list.
    /// </summary>
    public CustTaxDetailList(bool wantsPages, bool async)   : this(new CustTaxDetailDHODataSource(async), wantsPages) {}
    public CustTaxDetailList(CustTaxDetailDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) {} 

    #endregion

    // NOTE: To insure patches are compatable, CANNOT remove Classes or reduce the number of Member Variables.

    #region Methods

    protected override Entity TransformDHO(EntityDHO dho)
    {         
      // Every loaded row is wrapped with this list as its parent under the property name "Data",
      // so changes to the entity are reported back through the list.
      return new CustTaxDetail(this, "Data", (CustTaxDetailDHO)dho);
    }

#region Add, IndexOf, Insert, Contains, CopyTo, Remove

/// <summary>
/// Adds the instance as the last item in the list.
/// </summary>
/// <param name="custTaxDetail">The entity to add to the list.</param>
/// <returns>The index the item is added at.</returns>
public int Add(CustTaxDetail custTaxDetail)
{
  // The typed Add, Remove, Insert and CopyTo methods pass straight to ListInterface, so any index
  // checks or change notification come from the base list.
  return ListInterface.Add(custTaxDetail); 
}

/// <summary>
/// Removes the first occurrence of the entity.
/// </summary>
/// <param name="custTaxDetail">The entity to remove from the list.</param>
public void Remove(CustTaxDetail custTaxDetail)
{
  ListInterface.Remove(custTaxDetail); 
}

/// <summary>
/// Inserts the specified entity at the specified index.
/// </summary>
/// <param name="index">The index to insert the entity.</param>
/// <param name="custTaxDetail">The entity to insert.</param>
public void Insert(int index, CustTaxDetail custTaxDetail)
{
  ListInterface.Insert(index, custTaxDetail);
}

/// <summary>
/// Returns the index of the specified member
/// </summary>
/// <param name="custTaxDetail">The entity to get index of.</param>
/// <returns>The index of the entity.</returns>
public int IndexOf(CustTaxDetail custTaxDetail)
{
  return base.IndexOf(custTaxDetail); 
}

/// <summary>
/// Returns true if the list contains the specified entity.
/// </summary>
/// <param name="custTaxDetail">The entity to look for in the list.</param>
/// <returns>True if the list contains the entity.</returns>
public bool Contains(CustTaxDetail custTaxDetail)
{
  return base.Contains(custTaxDetail); 
}
   
/// <summary>
/// Copies the contents of this list to the array starting at startIndex.
/// </summary>
/// <param name="array">The array to copy the list to.</param>
/// <param name="startIndex">The start index to copy to.</param>
public void CopyTo(CustTaxDetail[] array, int startIndex)
{
  ListInterface.CopyTo(array, startIndex);
}
#endregion
            
#region BCL keyed access method

        /// <summary>
        /// Enables bracketed access to the CustTaxDetailList that mimics the behavior
        /// of System.Collections.SortedList's bracketed access.  Key is an Key object 
        /// that is expected to contain values for the item to retrieve from the list.  
        /// If the specified item does not exist in the list, the indexer 
        /// returns a null reference.
        /// </summary>
        public CustTaxDetail GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.CusTxDtKey key)
    {
      // Call the KeyedDataListInterface using the KeyInfoBase created by this class
      return (CustTaxDetail)KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CusTxDtKey>(key)];
    }

#endregion

    #endregion

    #region Properties
  
    /// <summary>
    /// Gets and sets the item at the specified index.
    /// </summary>
    public CustTaxDetail this[int index] 
    { 
      // The cast throws InvalidCastException if the slot holds something other than a
      // CustTaxDetail.
      get { return (CustTaxDetail)ListInterface[index]; } 
      set { ListInterface[index] = value;  }
    } 
    #endregion

    //NOTE: DO NOT MODIFY BELOW THIS POINT

    #region Overrides from SimplyEntityList

    protected override EntityDLO DLO
    {
      // Returns the DLO singleton for CustTaxDetail, so this list reads and writes the same table
      // as the single entity.
      get { return CustTaxDetailDLO.Instance; }
    }

    #endregion

  }
}
