/*
 * Typed list of Vendor entities built on an EntityDHOList that reads from a VendorDHODataSource.
 * The base list holds data-holding objects, and TransformDHO wraps each one in a Vendor when it is
 * needed. The typed members forward to the base list's untyped interfaces and cast results back to
 * Vendor.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Represents a collection of <see cref="Vendor"/>.
	/// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityListAttribute(typeof(Vendor))]
	public class VendorList : SimplyEntityList
	{
		public VendorList() : base(new EntityDHOList(new VendorDHODataSource())) { }

		public VendorList(EntityDHOList dhos) : base(dhos) { }

		/// <summary>
		/// Builds its own data source with the async flag and chains to the data-source
		/// constructor, which passes wantsPages to the base list.
		/// </summary>
		public VendorList(bool wantsPages, bool async) : this(new VendorDHODataSource(async), wantsPages) { }

		public VendorList(VendorDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) { }

		protected override Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			// Any DHO that is not a VendorDHO makes this cast throw InvalidCastException. Each
			// Vendor gets this list as parent and "Data" as its parent property name.
			VendorDHO myDho = (VendorDHO) dho;
			return new Vendor(this, "Data", myDho);
		}

		public int Add(Vendor vendor) { return this.ListInterface.Add(vendor); }

		public void Remove(Vendor vendor) { this.ListInterface.Remove(vendor); }

		public void Insert(int index, Vendor vendor) { this.ListInterface.Insert(index, vendor); }

		public int IndexOf(Vendor vendor) { return base.IndexOf(vendor); }

		public bool Contains(Vendor vendor) { return base.Contains(vendor); }

		public void CopyTo(Vendor[] array, int startIndex) { this.ListInterface.CopyTo(array, startIndex); }
		
		/// <summary>
		/// The int is wrapped in a KeyInfo&lt;int&gt; for the keyed lookup. A hit that is not a
		/// Vendor makes the cast throw.
		/// </summary>
		public new Vendor GetByKey(int key) { return (Vendor) this.KeyedDataListInterface[new KeyInfo<int>(key)]; }
		
		// An indexer for easy access to elements of this list as Vendor objects.
		public new Vendor this[int index] { get { return (Vendor) this.ListInterface[index]; } set { this.ListInterface[index] = value; } }

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO { get { return VendorDLO.Instance; } }
	}
}
