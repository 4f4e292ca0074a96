using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;

using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// An entity collection for ITLULi
	/// </summary>
	[Serializable()]
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(ITLULi))]
	public class ITLULiList : SimplyEntityList
	{
		#region Constructors
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public ITLULiList() : base(new EntityDHOList(new ITLULiDHODataSource()))
		{
		}


		/// <summary>
		/// Constructor for use by serializers and remoting proxies.
		/// </summary>
		public ITLULiList(EntityDHOList dhos) : base(dhos)
		{
		}

		
		/// <summary>
		/// Constructor for a non-paged or paged list.
		/// </summary>
		/// <param name="wantsPages">True for a paged list, false for a non-paged list.</param>
		/// <param name="async">True to populate this list asynchronously, false otherwise.</param>
		// Returns an list of the Given type based on the wantsPages param
		public ITLULiList(bool wantsPages, bool async) : this(new ITLULiDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Constructor for a non-paged or paged list, using the given datasource.
		/// </summary>
		/// <param name="dataSource">The <see cref="ITLULiDHODataSource"/> to use.</param>
		/// <param name="wantsPages">True for a paged list, false for a non-paged list.</param>
		// Returns an list of the Given type based on the wantsPages param
		public ITLULiList(ITLULiDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion
		
		/// <summary>
		// Transforms DHO to entity.
		/// </summary>
		/// <returns>The entity.</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast assumes this list's data source only yields ITLULiDHO objects. Any other
			// DHO throws InvalidCastException.
			ITLULiDHO cDHO = (ITLULiDHO)dho;
			// Each item is created with this list as its parent under the name "Data", so its
			// changes are tracked through the list. A new wrapper is built each time a DHO is
			// transformed.
			return new ITLULi((ITracksChanges)this, "Data", cDHO);
		}

		#region Strongly Typed Syntactic Sugar Operations
		/// <summary>
		/// Adds an iTLULi to the list.
		/// </summary>
		/// <param name="iTLULi">ITLULi to be added to the list.</param>
		/// <returns>The index that the ITLULi got added to.</returns>
		public int Add(ITLULi iTLULi)
		{
			// Add goes through the untyped list interface. The typed signature is the only thing
			// keeping other entity types out at compile time.
			return this.ListInterface.Add(iTLULi);
		}

		/// <summary>
		/// Removes an iTLULi from the list.
		/// </summary>
		/// <param name="iTLULi">ITLULi to be removed from the list.</param>
		public void Remove(ITLULi iTLULi)
		{
			// Same as base.Remove();
			this.ListInterface.Remove(iTLULi);
		}

		/// <summary>
		/// Inserts an iTLULi to the list at the index passed.
		/// </summary>
		/// <param name="index">index to insert the item at.</param>
		/// <param name="iTLULi">ITLULi to be added to the list.</param>
		public void Insert(int index, ITLULi iTLULi)
		{
			// Same as base.Insert();
			this.ListInterface.Insert(index, iTLULi);
		}

		/// <summary>
		/// Returns the index of the iTLULi indicated.
		/// </summary>
		/// <param name="iTLULi">ITLULi Value to search for.</param>
		/// <returns>The index of the value in the list. -1 if not found.</returns>
		public int IndexOf(ITLULi iTLULi)
		{
			// Same as base.IndexOf();
			return base.IndexOf(iTLULi);
		}
		
		/// <summary>
		/// Returns true if the list contains the ITLULi indicated.
		/// </summary>
		/// <param name="iTLULi">ITLULi to search for.</param>
		/// <returns>True if the list contains the item.</returns>
		public bool Contains(ITLULi iTLULi)
		{
			// Same as base.Contains().
			return base.Contains(iTLULi);
		}

		/// <summary>
		/// Copies all of the values to a array of iTLULis starting at the startIndex
		/// </summary>
		/// <param name="array"> array of ITLULis to populate with values.</param>
		/// <param name="startIndex">the index to start filling the array at.</param>
		public void CopyTo(ITLULi[] array, int startIndex)
		{
			// The array must be large enough from startIndex onward to hold every item in the
			// list.
			this.ListInterface.CopyTo(array, startIndex);
		}
	
		/// <summary>
		/// Returns the ITLULi at the specified index
		/// </summary>
		/// <param name="index">The index in the list.</param>
		/// <returns>The value at the Keyindex specified. Null if no such value exists.</returns>
		public new ITLULi this[int index]
		{
			get 
			{
				// Indexing past the range goes to the list interface. The cast assumes every
				// stored item is an ITLULi.
				return (ITLULi)this.ListInterface[index];
			}
			set 
			{
				// The setter does no type check beyond the typed signature, and it replaces the
				// item at that index.
				this.ListInterface[index] = value;
			}
		}


#region Key & Composite Key Lookup
		/// <summary>
		/// Returns the ITLULi referenced by the Key given. 
		/// </summary>
		/// <returns>The corresponding ITLULi entity associated with the key. Null if not found.</returns>
		public ITLULi GetByKey(ITLULiKey key)
		{
			// The key is wrapped in a KeyInfo so the keyed lookup matches on the same key type
			// that the items carry.
			return (ITLULi)this.KeyedDataListInterface[new KeyInfo<ITLULiKey>(key)];
		}


#endregion
#endregion

	/// <summary>
	/// Gets the DLO for this EntityList
	/// </summary>
	protected override EntityDLO DLO
	{
		get
		{
			// Loading, saving and deleting for the list go through the shared ITLULiDLO instance.
			return ITLULiDLO.Instance;
		}
	}
}//End of Class ITLULiList

}//End of Namespace
