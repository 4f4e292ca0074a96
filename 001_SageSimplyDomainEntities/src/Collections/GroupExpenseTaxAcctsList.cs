using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
  //GroupExpenseTaxAccts container class

  /// <summary> 
  /// List of GroupExpenseTaxAccts records.
  /// </summary>
  /// <remarks>
  /// This list can be filled through the LoadAll(), or by using methods of the
  /// GroupExpenseTaxAccts class with the WantsCollection flag turned on.
  /// </remarks>
  [BindableEntityList(typeof(GroupExpenseTaxAccts))]
  public class GroupExpenseTaxAcctsList : SimplyEntityList
  {
    #region Construction

    /// <summary>
    /// Constructs an List&lt;GroupExpenseTaxAccts&gt; of GroupExpenseTaxAccts, unpopulated. If you call Load, it will retrieve all the GroupExpenseTaxAccts into the list.
    /// </summary>
    public GroupExpenseTaxAcctsList()
      : base(new EntityDHOList(new GroupExpenseTaxAcctsDHODataSource()))
    {
    }

    /// <summary>
    /// Constructs a collection with the DHOs provided.
    /// </summary>
    /// <param name="dhos">DHOs to become entities in this collection.</param>
    public GroupExpenseTaxAcctsList(EntityDHOList dhos)
      : base(dhos)
    {
    }

    /// <summary>
    /// Constructor that takes a flag indicating whether this list wants pages.
    /// </summary>
    /// <param name="wantsPages">
    /// <list type="bullet">
    /// <listheader>
    /// <description>
    /// If wantsPages is TRUE, the list will retrieve GroupExpenseTaxAccts by 512 at a time for
    /// iteration, which is more efficient (generates less network and database
    /// overhead) than using a list that returns the entire result set to the
    /// application client workstation.  However, this would mean that the list
    /// instance dependent upon the retrieval will not have a current view of
    /// the database.  A list retrieved when wantsPages is TRUE should be
    /// reloaded before the list is actually iterated.
    /// </description>
    /// </listheader>
    /// <item>
    /// <description>
    /// If wantsPages is FALSE, the list will retrieve all GroupExpenseTaxAccts at once for
    /// iteration.  The list then will have an up-to-date view of the database.
    /// </description>
    /// </item>
    /// </list>
    /// </param>
    /// <param name="async">True to query the database using the async connection.</param>
    public GroupExpenseTaxAcctsList(bool wantsPages, bool async)
    : this(new GroupExpenseTaxAcctsDHODataSource(async), wantsPages)
    {
    }

    /// <summary>
    /// Constructor that takes a flag indicating whether this list wants pages as well as
    /// the data source of the list.
    /// </summary>
    /// <param name="dataSource">The data source of the list.</param>
    /// <param name="wantsPages">
    /// <list type="bullet">
    /// <listheader>
    /// <description>
    /// If wantsPages is TRUE, the list will retrieve GroupExpenseTaxAccts by 512 at a time for
    /// iteration, which is more efficient (generates less network and database
    /// overhead) than using a list that returns the entire result set to the
    /// application client workstation.  However, this would mean that the list
    /// instance dependent upon the retrieval will not have a current view of
    /// the database.  A list retrieved when wantsPages is TRUE should be
    /// reloaded before the list is actually iterated.
    /// </description>
    /// </listheader>
    /// <item>
    /// <description>
    /// If wantsPages is FALSE, the list will retrieve all GroupExpenseTaxAccts at once for
    /// iteration.  The list then will have an up-to-date view of the database.
    /// </description>
    /// </item>
    /// </list>
    /// </param>
    public GroupExpenseTaxAcctsList(GroupExpenseTaxAcctsDHODataSource dataSource, bool wantsPages)
      : base(new EntityDHOList(dataSource), wantsPages)
    {
    }

    #endregion

    #region EntityCollection

    /// <summary>
    /// Transform the DHO in the list to an entity.
    /// </summary>
    /// <param name="dho">The DHO to tranform.</param>
    /// <returns>The transfomed DHO.</returns>
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // The cast assumes every DHO this list holds came from a GroupExpenseTaxAccts data source; a
      // DHO of any other type throws InvalidCastException here.
      GroupExpenseTaxAcctsDHO groupExpenseTaxAcctsDHO = (GroupExpenseTaxAcctsDHO)dho;
      // Each entity is parented to this list under the property name "Data", so its change
      // notifications are routed through the list.
      return new GroupExpenseTaxAccts(this, "Data", groupExpenseTaxAcctsDHO);
    }

    #endregion

    #region List Querying, Modification

    /// <summary>
    /// Append the indicated GroupExpenseTaxAccts to the end of the list.  Since this is a List&lt;GroupExpenseTaxAccts&gt;, the 
    /// indicated GroupExpenseTaxAccts cannot be NULL.
    /// </summary>
    /// <param name="groupExpenseTaxAccts">GroupExpenseTaxAccts to append to the end of the list.</param>
    /// <returns>The index of the added GroupExpenseTaxAccts.</returns>
    public int Add(GroupExpenseTaxAccts groupExpenseTaxAccts)
    {
      // The typed overload only narrows the parameter type; storage and index handling are left to
      // the base list interface.
      return ListInterface.Add(groupExpenseTaxAccts);
    }

    /// <summary>
    /// Removes the indicated GroupExpenseTaxAccts from the list.  Since this is a List&lt;GroupExpenseTaxAccts&gt;, the 
    /// indicated GroupExpenseTaxAccts cannot be NULL.
    /// </summary>
    /// <param name="groupExpenseTaxAccts">GroupExpenseTaxAccts to remove from the list.</param>
    public void Remove(GroupExpenseTaxAccts groupExpenseTaxAccts)
    {
      ListInterface.Remove(groupExpenseTaxAccts);
    }

    /// <summary>
    /// Inserts the indicated GroupExpenseTaxAccts at the indicated index.  Since this is a List&lt;GroupExpenseTaxAccts&gt;, the 
    /// indicated GroupExpenseTaxAccts cannot be NULL.
    /// </summary>
    /// <param name="index">Index at which to insert the GroupExpenseTaxAccts.</param>
    /// <param name="groupExpenseTaxAccts">GroupExpenseTaxAccts to insert.</param>
    public void Insert(int index, GroupExpenseTaxAccts groupExpenseTaxAccts)
    {
      ListInterface.Insert(index, groupExpenseTaxAccts);
    }

    /// <summary>
    /// Retrieves the index of the indicated GroupExpenseTaxAccts. Returns -1 if the GroupExpenseTaxAccts is not found.
    /// </summary>
    /// <param name="groupExpenseTaxAccts">GroupExpenseTaxAccts to find.</param>
    /// <returns>Index of the given GroupExpenseTaxAccts, or -1 if it is not found.</returns>
    public int IndexOf(GroupExpenseTaxAccts groupExpenseTaxAccts)
    {
      // Casting to Entity selects the base overload, so the call does not recurse into this
      // method.
      return IndexOf((Entity)groupExpenseTaxAccts);
    }

    /// <summary>
    /// Returns true if the indicated GroupExpenseTaxAccts is in the list, false if not.  Since this is a list of a concrete type, the
    /// indicated GroupExpenseTaxAccts cannot be NULL.
    /// </summary>
    /// <param name="groupExpenseTaxAccts">GroupExpenseTaxAccts to look for.</param>
    /// <returns>True if the GroupExpenseTaxAccts is found, false if not.</returns>
    public bool Contains(GroupExpenseTaxAccts groupExpenseTaxAccts)
    {
      // Casting to Entity selects the base overload, so the call does not recurse into this
      // method.
      return Contains((Entity)groupExpenseTaxAccts);
    }

    /// <summary>
    /// Copies the items in this list to the given array.
    /// </summary>
    /// <param name="array">Array to copy items into.</param>
    /// <param name="startIndex">Index of the array in which to start copying items.</param>
    public void CopyTo(GroupExpenseTaxAccts[] array, int startIndex)
    {
      ListInterface.CopyTo(array, startIndex);
    }

    /// <summary>
    /// Retrieves the GroupExpenseTaxAccts for the given key.  Returns null if that GroupExpenseTaxAccts isnt in this list.
    /// </summary>
    /// <param name="key">Key of the GroupExpenseTaxAccts to retrieve.</param>
    /// <returns>GroupExpenseTaxAccts with the associated key.</returns>
    public GroupExpenseTaxAccts GetByKey(int key)
    {
      // The list is keyed by a single int wrapped in KeyInfo<int>; a missing key yields null
      // rather than an exception.
      return (GroupExpenseTaxAccts)KeyedDataListInterface[new KeyInfo<int>(key)];
    }

    #endregion

    #region Members

    /// <summary>
    /// Gets and sets the GroupExpenseTaxAccts at the specified index in this List&lt;GroupExpenseTaxAccts&gt;.  GroupExpenseTaxAccts must not be null.
    /// </summary>
    public GroupExpenseTaxAccts this[int index]
    {
      // The cast fails with InvalidCastException if an entity of another type was stored through
      // the untyped list interface.
      get { return (GroupExpenseTaxAccts)ListInterface[index]; }
      set { ListInterface[index] = value; }
    }

    #endregion

    /// <summary>
    /// Returns the singleton instance of the GroupExpenseTaxAcctsDLO class.
    /// </summary>
    protected override EntityDLO DLO
    {
      // List and entity share the same DLO singleton, so both go through one data-access path.
      get { return GroupExpenseTaxAcctsDLO.Instance; }
    }

  }
}
