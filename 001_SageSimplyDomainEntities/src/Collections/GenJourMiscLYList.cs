/*
 * Typed list of GenJourMiscLY entities built on SimplyEntityList. Rows arrive as GenJourMiscLYDHO
 * data holders from a GenJourMiscLYDHODataSource wrapped in an EntityDHOList, and TransformDHO
 * turns each row into an entity whose parent is this list. The typed Add, Remove, Insert, indexer
 * and GetByKey members only cast and forward to the base list interfaces. The DLO is the same
 * singleton the entity class uses.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
  [Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(Sage.Simply.Domain.Entities.GenJourMiscLY))]
  public class GenJourMiscLYList : Sage.Simply.Domain.Entities.SimplyEntityList
  {
    /// <summary>
    /// Builds a non-async data source and leaves paging to the base default.
    /// </summary>
    public GenJourMiscLYList() : 
      base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.GenJourMiscLYDHODataSource()))
    {
    }
    
    public GenJourMiscLYList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : 
      base(dhos)
    {
    }
    
    /// <summary>
    /// Chains to the data-source constructor, so async configures GenJourMiscLYDHODataSource and
    /// wantsPages goes to the base list.
    /// </summary>
    public GenJourMiscLYList(bool wantsPages, bool async) : 
      this(new Sage.Simply.DataAccess.Collections.GenJourMiscLYDHODataSource(async), wantsPages)
    {
    }
    
    public GenJourMiscLYList(Sage.Simply.DataAccess.Collections.GenJourMiscLYDHODataSource dataSource, bool wantsPages) : 
      base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
    {
    }

    /// <summary>
    /// The explicit cast throws InvalidCastException if the list hands over a DHO of another type.
    /// The new entity gets this list as parent under the property name "Data".
    /// </summary>
    protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
    {
      Sage.Simply.DataAccess.GenJourMiscLYDHO myDHO = ((Sage.Simply.DataAccess.GenJourMiscLYDHO)(dho));
      return new Sage.Simply.Domain.Entities.GenJourMiscLY(this, "Data", myDHO);
    }
    
    public int Add(Sage.Simply.Domain.Entities.GenJourMiscLY genJourMiscLY)
    {
      return base.ListInterface.Add(genJourMiscLY);
    }
    
    public void Remove(Sage.Simply.Domain.Entities.GenJourMiscLY genJourMiscLY)
    {
      base.ListInterface.Remove(genJourMiscLY);
    }
    
    public void Insert(int index, Sage.Simply.Domain.Entities.GenJourMiscLY genJourMiscLY)
    {
      base.ListInterface.Insert(index, genJourMiscLY);
    }
    
    public int IndexOf(Sage.Simply.Domain.Entities.GenJourMiscLY genJourMiscLY)
    {
      return base.IndexOf(genJourMiscLY);
    }

    public bool Contains(Sage.Simply.Domain.Entities.GenJourMiscLY genJourMiscLY)
    {
      return base.Contains(genJourMiscLY);
    }
    
    public void CopyTo(Sage.Simply.Domain.Entities.GenJourMiscLY[] array, int startIndex)
    {
      base.ListInterface.CopyTo(array, startIndex);
    }

    /// <summary>
    /// Wraps the composite GJMscLYKey in KeyInfo so the base keyed lookup can match it, then casts
    /// the result to the entity type.
    /// </summary>
    public Sage.Simply.Domain.Entities.GenJourMiscLY GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey key)
    {
      return ((Sage.Simply.Domain.Entities.GenJourMiscLY)(this.KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey>(key)]));
    }

    public Sage.Simply.Domain.Entities.GenJourMiscLY this[int index]
    {
      get
      {
        return ((Sage.Simply.Domain.Entities.GenJourMiscLY)(base.ListInterface[index]));
      }
      // The setter passes value straight to the base list interface, with no check of its own.
      set
      {
        base.ListInterface[index] = value;
      }
    }
    
    /// <summary>
    /// Returns the same GenJourMiscLYDLO singleton that GenJourMiscLY.DLO returns, so the list and
    /// the entity share one data-access object.
    /// </summary>
    protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
    {
      get
      {
        return Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance;
      }
    }
  }
}
