/*
 * Typed list of InvLocation entities over an EntityDHOList. TransformDHO wraps each loaded
 * InvLocationDHO in an InvLocation owned by this list, and the typed members forward to the base
 * ListInterface and KeyedDataListInterface. Locations can be found by position or by a plain int
 * key.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(InvLocation))]
	public class InvLocationList : SimplyEntityList
	{
		#region construction
		/// <summary>
		/// Data source from its default constructor and no paging argument.
		/// </summary>
		public InvLocationList() : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new InvLocationDHODataSource()))
		{
		}

		public InvLocationList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Passes async to the data source and chains to the data-source overload, which adds the
		/// paging flag.
		/// </summary>
		public InvLocationList(bool wantsPages, bool async) : this(new InvLocationDHODataSource(async), wantsPages)
		{
		}

		public InvLocationList(InvLocationDHODataSource dataSource, bool wantsPages) : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion

		/// <summary>
		/// The cast fails with InvalidCastException for any other DHO type; the list itself becomes
		/// the entity's owner.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			InvLocationDHO dataHeldObject = (InvLocationDHO) dho;
			return new InvLocation(this, "Data", dataHeldObject);		
		}

		#region List Functions
		public int Add(InvLocation invLocation)
		{
			return ListInterface.Add(invLocation);
		}

		public void Remove(InvLocation invLocation)
		{
			ListInterface.Remove(invLocation);
		}

		public void Insert(int index, InvLocation invLocation)
		{
			ListInterface.Insert(index, invLocation);
		}

		/// <summary>
		/// IndexOf and Contains go to the base class methods rather than ListInterface.
		/// </summary>
		public int IndexOf(InvLocation invLocation)
		{
			return base.IndexOf(invLocation);
		}

		public bool Contains(InvLocation invLocation)
		{
			return base.Contains(invLocation);
		}

		public void CopyTo(InvLocation[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion

		#region Keyed List Functions
		/// <summary>
		/// The int key is wrapped in KeyInfo&lt;int&gt; for the keyed index, and the result is cast
		/// to InvLocation.
		/// </summary>
		public InvLocation GetByKey(int key)
		{
			return (InvLocation) KeyedDataListInterface[new KeyInfo<int>(key)];
		}
		#endregion

		#region Accessors
		public InvLocation this[int index]
		{
			get { return (InvLocation) this.ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		#endregion

		#region DLO
		/// <summary>
		/// Returns the shared InvLocationDLO singleton.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return InvLocationDLO.Instance; }
		}
		#endregion
	}
}
