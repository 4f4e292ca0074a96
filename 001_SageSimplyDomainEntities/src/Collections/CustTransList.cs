using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Collections
{
  /// <summary>
  /// CustTrans Business Entity Collection class
  /// </summary>
  [BindableEntityList(typeof(CustTrans))]
  public class CustTransList : SimplyEntityList
  {
    #region Constructors

    /// <summary>
    /// Constructs an paged list with a data source of <see cref="CustTransDHODataSource"/>
    /// </summary>
    public CustTransList() : 
      base(new EntityDHOList(new CustTransDHODataSource()))
    {
    }
    
    /// <summary>
    /// Constructs an paged list with a specified entity DHO list
    /// </summary>
    /// <param name="dhos">A <see cref="EntityDHOList"/> object to initialize the list with.</param>
    public CustTransList(EntityDHOList dhos) :
      base(dhos)
    {
    }

    /// <summary>
    /// Constructs an paged list with a data source of <see cref="CustTransDHODataSource"/>
    /// </summary>
    /// <param name="wantsPages">Whether this list should support data paging</param>
    /// <param name="async">Whether to single page (asynchronous) load the list</param>
    public CustTransList(bool wantsPages, bool async) :
      this(new CustTransDHODataSource(async), wantsPages)
    {
    }
    
     /// <summary>
    /// Constructs an paged list with a specified entity DHO list
    /// </summary>
    /// <param name="dataSource">The <see cref="CustTransDHODataSource"/> to use when retrieving data</param>
    /// <param name="wantsPages">Whether this list should support paging</param>
    public CustTransList(CustTransDHODataSource dataSource, bool wantsPages) :
      base(new EntityDHOList(dataSource), wantsPages)
    {
    }

    #endregion

    #region Public Functions

    /// <summary>
    /// Transforms a specified DHO to an entity
    /// </summary>
    /// <param name="dho">The specified DHO to transform</param>
    /// <returns>The entity</returns>
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // The cast assumes the data source only yields CustTransDHO objects; any other DHO throws
      // InvalidCastException.
      CustTransDHO typedDho = (CustTransDHO)dho;
      // Each entity is created with this list as parent under the property name "Data", so its
      // changes are tracked through the list.
      return new CustTrans(this, "Data", typedDho); 
    }

    #region Methods Based On Underlying (IList)List

    /// <summary>
    /// Appends the given business entity to the list.
    /// </summary>
    /// <param name="custTrans">The business entity to append.</param>
    /// <returns>The index of the newly added item.</returns>
    public Int32 Add(CustTrans custTrans)
    {
      // Typed wrapper over the untyped list so only CustTrans entities are added through this API.
      return this.ListInterface.Add(custTrans);
    }

    /// <summary>
    /// Removes the specified business entity from the list.
    /// </summary>
    /// <param name="custTrans">The business entity to remove.</param>
    public void Remove(CustTrans custTrans)
    {
      this.ListInterface.Remove(custTrans);
    }

    /// <summary>
    /// Inserts a given business entity in the list at a specified position.
    /// </summary>
    /// <param name="index">The index at which the business entity should be inserted.</param>
    /// <param name="custTrans">The business entity to insert.</param>
    public void Insert(Int32 index, CustTrans custTrans)
    {
      this.ListInterface.Insert(index, custTrans);
    }

    /// <summary>
    /// Gets the index of a specified business entity.
    /// </summary>
    /// <param name="custTrans">The business entity to find, if it exists.</param>
    /// <returns>The index of the business entity, otherwise -1.</returns>
    public Int32 IndexOf(CustTrans custTrans)
    {
      // Returns -1 when the entity is not present, including entities on pages that have not been
      // loaded.
      return base.IndexOf(custTrans);
    }

    /// <summary>
    /// Determines whether the collection contains a specific business entity.
    /// </summary>
    /// <param name="custTrans">The business entity to find.</param>
    /// <returns>Whether the business entity was found.</returns>
    public bool Contains(CustTrans custTrans)
    {
      return base.Contains(custTrans);
    }

    /// <summary>
    /// Copies the elements of the this collection to an <see cref="Array"/>, starting
    /// at a specified index.
    /// </summary>
    /// <param name="array">An array to which the business entities are copied.</param>
    /// <param name="startIndex">The index in the collection at which copying begins.</param>
    public void CopyTo(CustTrans[] array, Int32 startIndex)
    {
      this.ListInterface.CopyTo(array, startIndex);
    }

    #endregion

    #region Key Methods Based On Underlying Underlying KeyedDataList

    /// <summary>
    /// Gets the business entity assoicated with a specified key field value from the collection.
    /// </summary>
    /// <param name="key">The key field value of the business entity.</param>
    /// <returns>The specified business entity.</returns>
    public CustTrans GetByKey(Int32 key)
    {
      // Looks up by key through the keyed list rather than scanning by position; the cast assumes
      // every stored item is a CustTrans.
      return (CustTrans)this.KeyedDataListInterface[new KeyInfo<Int32>(key)];
    }

    #endregion

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets or sets the business entity at position in the collection.
    /// </summary>
    /// <param name="index">The zero-based index of the business entity.</param>
    /// <returns>The business entity at the specified position.</returns>
    public CustTrans this[Int32 index]
    {
      get
      {
        // The cast assumes the list holds only CustTrans items, which TransformDHO and the typed
        // add methods keep true.
        return (CustTrans)this.ListInterface[index];
      }
      set
      {
        this.ListInterface[index] = value;
      }
    }

      #endregion

    #region Protected Properties

    protected override EntityDLO DLO
    {
        get
        {
            // The list uses the CustTrans data object, not the CustTransDetail one, since its
            // items are CustTrans entities.
            return CustTransDLO.Instance;
        }
    }
      #endregion
  }
}
