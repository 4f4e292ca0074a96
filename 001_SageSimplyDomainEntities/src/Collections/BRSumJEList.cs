/*
 * Provides a typed list of BRSumJE entities on top of SimplyEntityList. Each constructor hands the
 * base list an EntityDHOList, either given or built over a BRSumJEDHODataSource. TransformDHO
 * turns each raw BRSumJEDHO into a BRSumJE tied to this list. The typed members forward to
 * ListInterface, KeyedDataListInterface or the base methods, casting results back to BRSumJE.
 */
using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Represents a collection of 'BRSumJE' instances.
	/// </summary>
	[BindableEntityList(typeof(BRSumJE))]
	public class BRSumJEList : SimplyEntityList
	{
		#region Constructors

		public BRSumJEList()
			: base(new EntityDHOList(new BRSumJEDHODataSource()))
		{
		}

		public BRSumJEList(EntityDHOList dhos)
			: base(dhos)
		{
		}

		/// <summary>
		/// Builds its own data source with the async flag and chains to the data-source
		/// constructor, which passes the paging flag to the base.
		/// </summary>
		public BRSumJEList(bool wantsPages, bool async)
			: this(new BRSumJEDHODataSource(async), wantsPages)
		{
		}

		public BRSumJEList(BRSumJEDHODataSource dataSource,
			bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		#endregion

		#region TransformDHO

		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws InvalidCastException for a DHO of any other type.
			BRSumJEDHO typedDho = (BRSumJEDHO) dho;
			return new BRSumJE(this, "Data", typedDho);
		}

		#endregion

		#region Where the Collection Code Requires Non-Object Types

		/// <summary>
		/// Adds a item to the list.
		/// </summary>
		/// <param name="bRSumJE">an instance of 'BRSumJE'.</param>
		/// <remarks>
		/// append
		/// </remarks>
		public int Add(BRSumJE bRSumJE)
		{
			return ListInterface.Add(bRSumJE);
		}

		public void Remove(BRSumJE bRSumJE)
		{
			ListInterface.Remove(bRSumJE);
		}

		public void Insert(int index, BRSumJE bRSumJE)
		{
			ListInterface.Insert(index, bRSumJE);
		}

		public int IndexOf(BRSumJE bRSumJE)
		{
			return base.IndexOf(bRSumJE);
		}

		public bool Contains(BRSumJE bRSumJE)
		{
			return base.Contains(bRSumJE);
		}

		public void CopyTo(BRSumJE[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Wraps the int in a KeyInfo&lt;int&gt; for the keyed lookup, then casts the result to
		/// BRSumJE.
		/// </summary>
		public new BRSumJE GetByKey(int key)
		{
			return (BRSumJE)KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		public new BRSumJE this[int index]
		{
			get	{ return (BRSumJE) ListInterface[index]; }
			set	{ ListInterface[index] = value; }
		}

		#endregion

		/// <summary>
		/// Returns the shared BRSumJEDLO.Instance, so every BRSumJEList uses the same DLO object.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return BRSumJEDLO.Instance; }
		}
	}
}
