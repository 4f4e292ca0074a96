/*
 * Typed list of LinkedAccountsLine entities over an EntityDHOList. The constructors choose the
 * data source, and TransformDHO wraps each loaded LinkedAccountsLineDHO in a LinkedAccountsLine
 * entity owned by this list. The list members pass through to the base ListInterface, and GetByKey
 * reads KeyedDataListInterface with a LinkActKey. Results from the untyped base are cast back to
 * LinkedAccountsLine.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(LinkedAccountsLine))]
	public class LinkedAccountsLineList : SimplyEntityList
	{
		#region construction
		/// <summary>
		/// Builds a default data source and leaves the base's paging setting at whatever its
		/// one-argument constructor uses.
		/// </summary>
		public LinkedAccountsLineList() : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new LinkedAccountsLineDHODataSource()))
		{
		}

		public LinkedAccountsLineList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Hands the async flag to a new data source and chains to the data-source overload below.
		/// </summary>
		public LinkedAccountsLineList(bool wantsPages, bool async) : this(new LinkedAccountsLineDHODataSource(async), wantsPages)
		{
		}

		public LinkedAccountsLineList(LinkedAccountsLineDHODataSource dataSource, bool wantsPages) : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion

		/// <summary>
		/// A DHO of any other type makes the cast throw; the entity is created with this list as
		/// its owner.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			LinkedAccountsLineDHO dataHeldObject = (LinkedAccountsLineDHO) dho;
			return new LinkedAccountsLine(this, "Data", dataHeldObject);		
		}

		#region List Functions
		public int Add(LinkedAccountsLine linkedAccountsLine)
		{
			return ListInterface.Add(linkedAccountsLine);
		}

		public void Remove(LinkedAccountsLine linkedAccountsLine)
		{
			ListInterface.Remove(linkedAccountsLine);
		}

		public void Insert(int index, LinkedAccountsLine linkedAccountsLine)
		{
			ListInterface.Insert(index, linkedAccountsLine);
		}

		/// <summary>
		/// IndexOf and Contains are served by the base class methods, while the mutating members
		/// use ListInterface.
		/// </summary>
		public int IndexOf(LinkedAccountsLine linkedAccountsLine)
		{
			return base.IndexOf(linkedAccountsLine);
		}

		public bool Contains(LinkedAccountsLine linkedAccountsLine)
		{
			return base.Contains(linkedAccountsLine);
		}

		public void CopyTo(LinkedAccountsLine[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion

		#region Keyed List Functions
		/// <summary>
		/// Wraps the LinkActKey in KeyInfo&lt;LinkActKey&gt; for the keyed index; an entry of
		/// another type would fail the cast.
		/// </summary>
		public LinkedAccountsLine GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.LinkActKey key)
		{
			return (LinkedAccountsLine) KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.LinkActKey>(key)];
		}
		#endregion

		#region Accessors
		public LinkedAccountsLine this[int index]
		{
			get { return (LinkedAccountsLine) this.ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		#endregion

		#region DLO
		/// <summary>
		/// All lists of this type share the one LinkedAccountsLineDLO instance.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return LinkedAccountsLineDLO.Instance; }
		}
		#endregion
	}
}
