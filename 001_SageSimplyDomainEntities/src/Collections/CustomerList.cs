using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
  /// <summary>
  /// This type represents a collection of <see cref="Customer"/> objects.
  /// </summary>
  [BindableEntityList(typeof(Customer))]
  public class CustomerList : SimplyEntityList
  {
    #region CONSTRUCTORS

    /// <summary>
    /// Constructs an empty list.
    /// </summary>
    public CustomerList() : base(new EntityDHOList(new CustomerDHODataSource()))
    {
      // Nothing here...
    }

    /// <summary>
    /// Constructs a list from an existing set of DHO objects.
    /// </summary>
    public CustomerList(EntityDHOList dhos) : base(dhos)
    {
      // Nothing here...
    }

    /// <summary>
    /// Constructs a list filled from the database.
    /// </summary>
    public CustomerList(bool wantsPages, bool async) 
      : this(new CustomerDHODataSource(async), wantsPages)
    {
      // Nothing here...
    }

    /// <summary>
    /// Constructs a list filled from the database.
    /// </summary>
    public CustomerList(CustomerDHODataSource dataSource, bool wantsPages) 
      : base(new EntityDHOList(dataSource), wantsPages)
    {
      // Nothing here...
    }

    #endregion

    #region TRANSFORMED OBJECT METHODS

    /// <summary>
    /// This transforms a DHO object into a Domain entity.
    /// </summary>
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // The cast assumes the backing list only ever holds CustomerDHO objects, which the data
      // source passed to the constructor supplies; any other DHO type throws InvalidCastException
      // here.
      var myDHO = (CustomerDHO) dho;
      // Each wrapped entity reports its changes to this list as parent under the property name
      // "Data", so edits made through an item mark the list as changed.
      return new Customer(this, "Data", myDHO);
    }

    /// <summary>
    /// This method adds a <see cref="Customer"/> object to list.
    /// </summary>
    /// <param name="customer">The <see cref="Customer"/> object to be added to the list.</param>
    /// <returns>The index of the object added or -1 if nothing was added.</returns>
    public int Add(Customer customer)
    {
      // Goes through ListInterface so the base list's own add handling applies; the return value
      // is whatever that interface reports, including -1 when nothing was added.
      return this.ListInterface.Add(customer);
    }

    /// <summary>
    /// This method removes a <see cref="Customer"/> object from the list.
    /// </summary>
    /// <param name="customer">The <see cref="Customer"/> object to be removed from the list.</param>
    public void Remove(Customer customer)
    {
      this.ListInterface.Remove(customer);
    }

    /// <summary>
    /// This method inserts a <see cref="Customer"/> object into the list at the specified index.
    /// </summary>
    /// <param name="index">The index in which to insert the Customer object.</param>
    /// <param name="customer">The <see cref="Customer"/> object that is to be inserted.</param>
    public void Insert(int index, Customer customer)
    {
      this.ListInterface.Insert(index, customer);
    }

    /// <summary>
    /// This method gets the index of a particular Customer object.
    /// </summary>
    /// <returns>The index of the object requested or -1 if the object was not found.</returns>
    public int IndexOf(Customer customer)
    {
      return base.IndexOf(customer);
    }

    /// <summary>
    /// This method determines whether this list contains a particular entity object.
    /// </summary>
    /// <returns>True if the entity object is in the list, and false otherwise.</returns>
    public bool Contains(Customer customer)
    {
      return base.Contains(customer);
    }

    /// <summary>
    /// This method copies the elements of the list to an array, starting at a particular array index.
    /// </summary>
    /// <param name="array">The one-dimensional array that is the destination for objects copied from the list.</param>
    /// <param name="startIndex">The zero-based index in the array at which copying begins.</param>
    public void CopyTo(Customer[] array, int startIndex)
    {
      this.ListInterface.CopyTo(array, startIndex);
    }

    /// <summary>
    /// This method gets a <see cref="Customer"/> by it's key value.
    /// </summary>
    /// <param name="key">The key passed in to get by.</param>
    /// <returns>A <see cref="Customer"/> object.</returns>
    public Customer GetByKey(int key)
    {
      // The int key is wrapped in KeyInfo<int>; the cast assumes the keyed lookup returns a
      // Customer.
      return (Customer) this.KeyedDataListInterface[new KeyInfo<int>(key)];
    }

    /// <summary>
    /// Indexer property for the <see cref="Customer"/> objects.
    /// </summary>
    public Customer this[int index]
    {
      // Reads cast to Customer, so the list must never hold any other entity type at an index that
      // is read back.
      get => (Customer) this.ListInterface[index];
      set => this.ListInterface[index] = value;
    }

    #endregion

    /// <summary>
    /// This is the DLO that we communicate with.
    /// </summary>
    protected override EntityDLO DLO => CustomerDLO.Instance;
  }
}
