using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
  //GroupExpense container class

  /// <summary> 
  /// List of GroupExpense records.
  /// </summary>
  /// <remarks>
  /// This list can be filled through the LoadAll(), or by using methods of the
  /// GroupExpense class with the WantsCollection flag turned on.
  /// </remarks>
  [BindableEntityList(typeof(GroupExpense))]
  public class GroupExpenseList : SimplyEntityList
  {
    #region Construction

    /// <summary>
    /// Constructs an List&lt;GroupExpense&gt; of GroupExpenses, unpopulated. If you call Load, it will retrieve all the GroupExpenses into the list.
    /// </summary>
    public GroupExpenseList()
      : base(new EntityDHOList(new GroupExpenseDHODataSource()))
    {
    }

    /// <summary>
    /// Constructs a collection with the DHOs provided.
    /// </summary>
    /// <param name="dhos">DHOs to become entities in this collection.</param>
    public GroupExpenseList(EntityDHOList dhos)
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
    /// If wantsPages is TRUE, the list will retrieve GroupExpenses by 512 at a time for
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
    /// If wantsPages is FALSE, the list will retrieve all GroupExpenses at once for
    /// iteration.  The list then will have an up-to-date view of the database.
    /// </description>
    /// </item>
    /// </list>
    /// </param>
    /// <param name="async">True to query the database using the async connection.</param>
    public GroupExpenseList(bool wantsPages, bool async)
    : this(new GroupExpenseDHODataSource(async), wantsPages)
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
    /// If wantsPages is TRUE, the list will retrieve GroupExpenses by 512 at a time for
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
    /// If wantsPages is FALSE, the list will retrieve all GroupExpenses at once for
    /// iteration.  The list then will have an up-to-date view of the database.
    /// </description>
    /// </item>
    /// </list>
    /// </param>
    public GroupExpenseList(GroupExpenseDHODataSource dataSource, bool wantsPages)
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
      // The cast assumes every DHO this list holds came from a GroupExpense data source; a DHO of
      // any other type throws InvalidCastException here.
      GroupExpenseDHO groupExpenseDHO = (GroupExpenseDHO)dho;
      // Each entity is parented to this list under the property name "Data", so its change
      // notifications are routed through the list.
      return new GroupExpense(this, "Data", groupExpenseDHO);
    }

    #endregion

    #region List Querying, Modification

    /// <summary>
    /// Append the indicated GroupExpense to the end of the list.  Since this is a List&lt;GroupExpense&gt;, the 
    /// indicated GroupExpense cannot be NULL.
    /// </summary>
    /// <param name="groupExpense">GroupExpense to append to the end of the list.</param>
    /// <returns>The index of the added GroupExpense.</returns>
    public int Add(GroupExpense groupExpense)
    {
      // The typed overload only narrows the parameter type; storage and index handling are left to
      // the base list interface.
      return ListInterface.Add(groupExpense);
    }

    /// <summary>
    /// Removes the indicated GroupExpense from the list.  Since this is a List&lt;GroupExpense&gt;, the 
    /// indicated GroupExpense cannot be NULL.
    /// </summary>
    /// <param name="groupExpense">GroupExpense to remove from the list.</param>
    public void Remove(GroupExpense groupExpense)
    {
      ListInterface.Remove(groupExpense);
    }

    /// <summary>
    /// Inserts the indicated GroupExpense at the indicated index.  Since this is a List&lt;GroupExpense&gt;, the 
    /// indicated GroupExpense cannot be NULL.
    /// </summary>
    /// <param name="index">Index at which to insert the GroupExpense.</param>
    /// <param name="groupExpense">GroupExpense to insert.</param>
    public void Insert(int index, GroupExpense groupExpense)
    {
      ListInterface.Insert(index, groupExpense);
    }

    /// <summary>
    /// Retrieves the index of the indicated GroupExpense. Returns -1 if the GroupExpense is not found.
    /// </summary>
    /// <param name="groupExpense">GroupExpense to find.</param>
    /// <returns>Index of the given GroupExpense, or -1 if it is not found.</returns>
    public int IndexOf(GroupExpense groupExpense)
    {
      // Casting to Entity selects the base overload, so the call does not recurse into this
      // method.
      return IndexOf((Entity)groupExpense);
    }

    /// <summary>
    /// Returns true if the indicated GroupExpense is in the list, false if not.  Since this is a list of a concrete type, the
    /// indicated GroupExpense cannot be NULL.
    /// </summary>
    /// <param name="groupExpense">GroupExpense to look for.</param>
    /// <returns>True if the GroupExpense is found, false if not.</returns>
    public bool Contains(GroupExpense groupExpense)
    {
      // Casting to Entity selects the base overload, so the call does not recurse into this
      // method.
      return Contains((Entity)groupExpense);
    }

    /// <summary>
    /// Copies the items in this list to the given array.
    /// </summary>
    /// <param name="array">Array to copy items into.</param>
    /// <param name="startIndex">Index of the array in which to start copying items.</param>
    public void CopyTo(GroupExpense[] array, int startIndex)
    {
      ListInterface.CopyTo(array, startIndex);
    }

    /// <summary>
    /// Retrieves the GroupExpense for the given key.  Returns null if that GroupExpense isnt in this list.
    /// </summary>
    /// <param name="key">Key of the GroupExpense to retrieve.</param>
    /// <returns>GroupExpense with the associated key.</returns>
    public GroupExpense GetByKey(int key)
    {
      // The lookup wraps the int in a KeyInfo<int>, matching the key type that GroupExpense.Key
      // exposes; a missing key yields null rather than an exception.
      return (GroupExpense)KeyedDataListInterface[new KeyInfo<int>(key)];
    }

    #endregion

    #region Members

    /// <summary>
    /// Gets and sets the GroupExpense at the specified index in this List&lt;GroupExpense&gt;.  GroupExpense must not be null.
    /// </summary>
    public GroupExpense this[int index]
    {
      // The cast fails with InvalidCastException if an entity of another type was stored through
      // the untyped list interface.
      get { return (GroupExpense)ListInterface[index]; }
      set { ListInterface[index] = value; }
    }

    #endregion

    /// <summary>
    /// Returns the singleton instance of the GroupExpenseDLO class.
    /// </summary>
    protected override EntityDLO DLO
    {
      // List and entity share the same DLO singleton, so both go through one data-access path.
      get { return GroupExpenseDLO.Instance; }
    }

  }
}
