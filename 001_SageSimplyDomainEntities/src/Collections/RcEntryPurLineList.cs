/*
 * A list of RcEntryPurLine entities backed by an EntityDHOList of RcEntryPurLineDHO records.
 * TransformDHO wraps each record read from the data source in an RcEntryPurLine tied to this list.
 * When the list has an RcEntryPur parent, that parent's ID is copied onto the data source's
 * RCPurIdRcEntryPur. The wrapper methods pass typed entities to ListInterface or the base class,
 * and DLO returns the shared RcEntryPurLineDLO instance.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(RcEntryPurLine))]
	public class RcEntryPurLineList : SimplyEntityList
	{
		// Constructors

		public RcEntryPurLineList()
			: base(new EntityDHOList(new RcEntryPurLineDHODataSource())) {}

		public RcEntryPurLineList(EntityDHOList dhos)
			: base(dhos) {}

		/// <summary>
		/// The async flag goes only to the new data source, while wantsPages goes to the base list.
		/// </summary>
		public RcEntryPurLineList(bool wantsPages, bool async)
			: this(new RcEntryPurLineDHODataSource(async), wantsPages) {}

		public RcEntryPurLineList(RcEntryPurLineDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages) {}

		// Transforms

		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws InvalidCastException if the data source yields any other DHO type.
			RcEntryPurLineDHO d = (RcEntryPurLineDHO)dho;

			// Create the collection item
			return new RcEntryPurLine(this, @"Data", d);
		}

		/// <summary>
		/// Relationship resolution for this collection's parent
		/// </summary>
		protected override void ResolveMyParentRelationships(Entity parent)
		{
			EntityDHOList dhos = (EntityDHOList)DataSource;
			// A list built from an EntityDHOList over another data source type throws
			// InvalidCastException here.
			RcEntryPurLineDHODataSource ds = (RcEntryPurLineDHODataSource)dhos.DataSource;

			// Any other parent type leaves the data source unchanged.
			if (parent is RcEntryPur)
			{
				RcEntryPur x = (RcEntryPur)parent;
				ds.RCPurIdRcEntryPur = x.ID;
			}
		}


		#region		Strongly-typed wrapper methods (potentially shadowing the base class methods)

		public int Add(RcEntryPurLine rcEntryPurLine)
		{
			return ListInterface.Add(rcEntryPurLine);
		}

		public void Remove(RcEntryPurLine rcEntryPurLine)
		{
			ListInterface.Remove(rcEntryPurLine);
		}

		public void Insert(int index, RcEntryPurLine rcEntryPurLine)
		{
			ListInterface.Insert(index, rcEntryPurLine);
		}

		public new int IndexOf(RcEntryPurLine rcEntryPurLine)
		{
			return base.IndexOf(rcEntryPurLine);
		}

		public new bool Contains(RcEntryPurLine rcEntryPurLine)
		{
			return base.Contains(rcEntryPurLine);
		}

		public void CopyTo(RcEntryPurLine[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		public RcEntryPurLine GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.RCPurLKey key)
		{
			// The key is wrapped in KeyInfo before the lookup, and the result is cast to
			// RcEntryPurLine.
			return (RcEntryPurLine)KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCPurLKey>(key)];
		}

		public new RcEntryPurLine this[int index]
		{
			get
			{
				return (RcEntryPurLine)ListInterface[index];
			}
			set
			{
				ListInterface[index] = value;
			}
		}

		#endregion
		
		protected override EntityDLO DLO
		{
			get { return RcEntryPurLineDLO.Instance; }
		}
	}
}
