namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Summary description for the InvExt Collection
	/// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(Sage.Simply.Domain.Entities.InvExt))]
	public class InvExtList : Sage.Simply.Domain.Entities.SimplyEntityList
	{
		public InvExtList()
			: base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.InvExtDHODataSource()))
		{
		}

		/// <summary>
		/// Constructor that accepts a list of DHOs which is then public to the Entity layer
		/// </summary>
		/// <param name="dhos">collection of DHOs to expose as entities</param>
		public InvExtList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos)
			:
		    base(dhos)
		{}

		/// <summary>
		/// Gets a collection of InvExt entities ready to be used has a data source
		/// </summary>
		/// <param name="wantsPages">True if paging should be allowed, false otherwise</param>
		/// <param name="async">True if results should be fetched as needed, false if all items should be fetched upfront</param>
		public InvExtList(bool wantsPages, bool async)
			: this(new Sage.Simply.DataAccess.Collections.InvExtDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Gets a collection of InvExt entities ready to be used has a data source
		/// </summary>
		/// <param name="dataSource">The iterator to use</param>
		/// <param name="wantsPages">True if paging should be allowed, false otherwise</param>
		public InvExtList(Sage.Simply.DataAccess.Collections.InvExtDHODataSource dataSource, bool wantsPages)
			:
		    base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
		{}

		/// <summary>
		/// Transform the DHOs on disk to the entities this collection should support
		/// </summary>
		/// <param name="dho">the DHO to instance entity from</param>
		/// <returns>InvExt entity transformed from talking a specified DHO</returns>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			// The cast assumes the data source only yields InvExtDHO rows. A DHO of another type
			// throws InvalidCastException here.
			Sage.Simply.DataAccess.InvExtDHO localDHO = (Sage.Simply.DataAccess.InvExtDHO)dho;
			// Each row is wrapped with this list as parent under "Data", so its edits are tracked
			// through the list.
			return new InvExt(this, "Data", localDHO);
		}
		/// <summary>
		/// Add an entity to the list in order to persist it to the backing store
		/// </summary>
		/// <param name="invExt">InvExt entity to add to the list</param>
		public int Add(Sage.Simply.Domain.Entities.InvExt invExt)
	    {
	        return this.ListInterface.Add(invExt);
	    }
		
		/// <summary>
		/// New a entity and addd it to the list in order to persist it to the backing store.
		/// Needed to port Pervasive code to use new entity architecture. Should be used sparingly
		/// over using the Add(invExt) method.
		/// </summary>
		/// <returns>entity</returns>
	    public Sage.Simply.Domain.Entities.InvExt Add()
	    {
	        InvExt invExt = new Sage.Simply.Domain.Entities.InvExt();
	        // The new entity is added with default values. The caller sets its key fields before
	        // saving.
	        this.ListInterface.Add(invExt);
			return invExt;
	    }
		/// <summary>
		/// Remove an entity from the list 
		/// </summary>
		/// <param name="invExt">invExt entity to remove from the list</param>
		public void Remove(Sage.Simply.Domain.Entities.InvExt invExt)
		{
		    this.ListInterface.Remove(invExt);
		}

		/// <summary>
		/// Insert an entity at the specified point in the list
		/// </summary>
		/// <param name="index">index where to insert the entity</param>
		/// <param name="invExt">InvExt to insert</param>
	    public void Insert(int index, Sage.Simply.Domain.Entities.InvExt invExt)
	    {
	        this.ListInterface.Insert(index, invExt);
	    }

		/// <summary>
		/// Finds the index of an entity in a list based on a match.
		/// </summary>
		/// <param name="invExt"></param>
		/// <returns>the int index of</returns>
	    public int IndexOf(Sage.Simply.Domain.Entities.InvExt invExt)
	    {
	        return base.IndexOf(invExt);
	    }

		/// <summary>
		/// Checks to see if an entity exists in the list
		/// </summary>
		/// <param name="invExt"></param>
		/// <returns>true if the entity is found</returns>
		public bool Contains(Sage.Simply.Domain.Entities.InvExt invExt)
	    {
	        return base.Contains(invExt);
	    }

		/// <summary>
		/// Copies the contents of the list into a flat array
		/// </summary>
		/// <param name="array">the array to copy to</param>
		/// <param name="startIndex">the index to begin the copying process</param>
	    public void CopyTo(Sage.Simply.Domain.Entities.InvExt[] array, int startIndex)
	    {
	        this.ListInterface.CopyTo(array, startIndex);
	    }
		/// <summary>
		/// Gets a item from the list using the underlying key that defines this entity
		/// </summary>
		/// <param name="key">reference to the key that this entity is based on. This IS the data type of the field(s) supplied</param>
		/// <returns>InvExt entity matching key, null otherwise</returns>
		public Sage.Simply.Domain.Entities.InvExt GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.InvExtKey key)
	    {
			// InvExt rows use a composite key, so the wrapper key type is passed inside KeyInfo
			// rather than a plain int.
			return (InvExt)this.KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.InvExtKey>(key)];
	    }
		/// <summary>
		/// Indexer for this collection. Returns an InvExt in the desired place.
		/// </summary> 
	    public Sage.Simply.Domain.Entities.InvExt this[int index]
	    {
	        // This cast relies on TransformDHO and the typed Add methods putting only InvExt
	        // entities in the list.
	        get { return (Sage.Simply.Domain.Entities.InvExt) this.ListInterface[index]; }
	        set { this.ListInterface[index] = value; }
	    }
		
		/// <summary>
		/// Protected property used to retrieve the DLO object from the base class
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get
			{
				// Reads and writes for this list go through the InvExt DLO singleton. They are
				// independent of the InventUDF tables.
				return Sage.Simply.DataAccess.InvExtDLO.Instance;
			}
		}
	}
}
