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
  /// This type represents a collection of <see cref="CusMemo"/> objects.
  /// </summary>
  [BindableEntityList(typeof(CusMemo))]
  public class CusMemoList : SimplyEntityList
  {
    #region CONSTRUCTORS

    /// <summary>
    /// Constructs an empty list.
    /// </summary>
    public CusMemoList() : base(new EntityDHOList(new CusMemoDHODataSource()))
    {
      // Nothing here...
    }

    /// <summary>
    /// Constructs a list from an existing set of DHO objects.
    /// </summary>
    public CusMemoList(EntityDHOList dhos) : base(dhos)
    {
      // Nothing here...
    }

    /// <summary>
    /// Constructs a list filled from the database.
    /// </summary>
    public CusMemoList(bool wantsPages, bool async) 
      : this(new CusMemoDHODataSource(async), wantsPages)
    {
      // Nothing here...
    }

    /// <summary>
    /// Constructs a list filled from the database.
    /// </summary>
    public CusMemoList(CusMemoDHODataSource dataSource, bool wantsPages) 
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
      // The cast assumes the backing list only ever holds CusMemoDHO objects, which the data
      // source passed to the constructor supplies; any other DHO type throws InvalidCastException
      // here.
      var myDHO = (CusMemoDHO) dho;
      // Each wrapped entity reports its changes to this list as parent under the property name
      // "Data", so edits made through an item mark the list as changed.
      return new CusMemo(this, "Data", myDHO);
    }

    /// <summary>
    /// This method adds a <see cref="CusMemo"/> object to list.
    /// </summary>
    /// <param name="cusMemo">The <see cref="CusMemo"/> object to be added to the list.</param>
    /// <returns>The index of the object added or -1 if nothing was added.</returns>
    public int Add(CusMemo cusMemo)
    {
      // Goes through ListInterface so the base list's own add handling applies; the return value
      // is whatever that interface reports, including -1 when nothing was added.
      return this.ListInterface.Add(cusMemo);
    }

    /// <summary>
    /// This method removes a <see cref="CusMemo"/> object from the list.
    /// </summary>
    /// <param name="cusMemo">The <see cref="CusMemo"/> object to be removed from the list.</param>
    public void Remove(CusMemo cusMemo)
    {
      this.ListInterface.Remove(cusMemo);
    }

    /// <summary>
    /// This method inserts a <see cref="CusMemo"/> object into the list at the specified index.
    /// </summary>
    /// <param name="index">The index in which to insert the CusMemo object.</param>
    /// <param name="cusMemo">The <see cref="CusMemo"/> object that is to be inserted.</param>
    public void Insert(int index, CusMemo cusMemo)
    {
      this.ListInterface.Insert(index, cusMemo);
    }

    /// <summary>
    /// This method gets the index of a particular CusMemo object.
    /// </summary>
    /// <returns>The index of the object requested or -1 if the object was not found.</returns>
    public int IndexOf(CusMemo cusMemo)
    {
      // Typed overload that forwards to the base lookup, so callers get compile-time checking
      // without a separate search.
      return base.IndexOf(cusMemo);
    }

    /// <summary>
    /// This method determines whether this list contains a particular entity object.
    /// </summary>
    /// <returns>True if the entity object is in the list, and false otherwise.</returns>
    public bool Contains(CusMemo cusMemo)
    {
      return base.Contains(cusMemo);
    }

    /// <summary>
    /// This method copies the elements of the list to an array, starting at a particular array index.
    /// </summary>
    /// <param name="array">The one-dimensional array that is the destination for objects copied from the list.</param>
    /// <param name="startIndex">The zero-based index in the array at which copying begins.</param>
    public void CopyTo(CusMemo[] array, int startIndex)
    {
      this.ListInterface.CopyTo(array, startIndex);
    }

    /// <summary>
    /// This method gets a <see cref="CusMemo"/> by it's key value.
    /// </summary>
    /// <param name="key">The key passed in to get by.</param>
    /// <returns>A <see cref="CusMemo"/> object.</returns>
    public CusMemo GetByKey(int key)
    {
      // The int key is wrapped in KeyInfo<int> to match the key type CusMemo exposes; the cast
      // assumes the keyed lookup returns a CusMemo.
      return (CusMemo) this.KeyedDataListInterface[new KeyInfo<int>(key)];
    }

    /// <summary>
    /// Indexer property for the <see cref="CusMemo"/> objects.
    /// </summary>
    public CusMemo this[int index]
    {
      // Reads cast to CusMemo, so the list must never hold any other entity type at an index that
      // is read back.
      get => (CusMemo) this.ListInterface[index];
      set => this.ListInterface[index] = value;
    }

    #endregion

    /// <summary>
    /// This is the DLO that we communicate with.
    /// </summary>
    protected override EntityDLO DLO => CusMemoDLO.Instance;
  }
}
