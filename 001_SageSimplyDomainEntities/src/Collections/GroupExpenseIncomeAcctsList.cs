/*
 * Typed list of GroupExpenseIncomeAccts entities built on SimplyEntityList. Rows come from a
 * GroupExpenseIncomeAcctsDHODataSource wrapped in an EntityDHOList, and TransformDHO wraps each
 * GroupExpenseIncomeAcctsDHO in an entity whose parent is this list. The typed members cast and
 * forward to the base list interfaces, and lookup by key uses a plain int.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
  [Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts))]
  public class GroupExpenseIncomeAcctsList : Sage.Simply.Domain.Entities.SimplyEntityList
  {
    /// <summary>
    /// Uses a non-async data source and leaves paging to the base default.
    /// </summary>
    public GroupExpenseIncomeAcctsList() : 
      base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.GroupExpenseIncomeAcctsDHODataSource()))
    {
    }
    
    public GroupExpenseIncomeAcctsList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : 
      base(dhos)
    {
    }
    
    /// <summary>
    /// Chains to the data-source constructor: async is passed to the new data source and wantsPages
    /// to the base list.
    /// </summary>
    public GroupExpenseIncomeAcctsList(bool wantsPages, bool async) : 
      this(new Sage.Simply.DataAccess.Collections.GroupExpenseIncomeAcctsDHODataSource(async), wantsPages)
    {
    }

    public GroupExpenseIncomeAcctsList(Sage.Simply.DataAccess.Collections.GroupExpenseIncomeAcctsDHODataSource dataSource, bool wantsPages) : 
      base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
    {
    }
    
    /// <summary>
    /// A DHO of any other type makes the cast throw InvalidCastException. Each entity is created
    /// with this list as parent under the property name "Data".
    /// </summary>
    protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
    {
      Sage.Simply.DataAccess.GroupExpenseIncomeAcctsDHO myDHO = ((Sage.Simply.DataAccess.GroupExpenseIncomeAcctsDHO)(dho));
      return new Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts(this, "Data", myDHO);
    }
    
    /// <summary>
    /// Returns the int produced by the base list interface's Add.
    /// </summary>
    public int Add(Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts groupExpenseIncomeAccts)
    {
      return base.ListInterface.Add(groupExpenseIncomeAccts);
    }
    
    public void Remove(Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts groupExpenseIncomeAccts)
    {
      base.ListInterface.Remove(groupExpenseIncomeAccts);
    }
    
    public void Insert(int index, Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts groupExpenseIncomeAccts)
    {
      base.ListInterface.Insert(index, groupExpenseIncomeAccts);
    }
    
    public int IndexOf(Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts groupExpenseIncomeAccts)
    {
      return base.IndexOf(groupExpenseIncomeAccts);
    }

    public bool Contains(Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts groupExpenseIncomeAccts)
    {
      return base.Contains(groupExpenseIncomeAccts);
    }
    
    public void CopyTo(Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts[] array, int startIndex)
    {
      base.ListInterface.CopyTo(array, startIndex);
    }

    /// <summary>
    /// The key is a single int wrapped in KeyInfo&lt;int&gt;, unlike the composite GJMscLYKey used
    /// by GenJourMiscLYList. The keyed result is cast to GroupExpenseIncomeAccts.
    /// </summary>
    public Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts GetByKey(int key)
    {
      return ((Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts)(this.KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(key)]));
    }

    public Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts this[int index]
    {
      get
      {
        return ((Sage.Simply.Domain.Entities.GroupExpenseIncomeAccts)(base.ListInterface[index]));
      }
      // The value goes to the base list interface as is, with no type check at this level.
      set
      {
        base.ListInterface[index] = value;
      }
    }
    
    /// <summary>
    /// Supplies the GroupExpenseIncomeAcctsDLO singleton as the data-access object for this list.
    /// </summary>
    protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
    {
      get
      {
        return Sage.Simply.DataAccess.GroupExpenseIncomeAcctsDLO.Instance;
      }
    }
  }
}
