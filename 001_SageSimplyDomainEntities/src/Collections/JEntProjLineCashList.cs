/*
 * Presents JEntProjLineCash entities as a typed list over an EntityDHOList whose rows come from a
 * JEntProjLineCashDHODataSource. TransformDHO wraps each DHO from that list in an entity parented
 * to this list. When the list sits under a JEntAcctLineCash, the parent's key values are copied
 * into the data source. The typed Add, Remove, Insert, CopyTo and indexer forward to the base
 * ListInterface, and GetByKey looks rows up through KeyedDataListInterface.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(JEntProjLineCash))]
	public class JEntProjLineCashList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Creates a fresh data source with its default settings.
		/// </summary>
		public JEntProjLineCashList()
			: base(new EntityDHOList(new JEntProjLineCashDHODataSource()))
		{
		}

		public JEntProjLineCashList(EntityDHOList dhos)
			: base(dhos)
		{
		}

		public JEntProjLineCashList(bool wantsPages, bool async)
			: this(new JEntProjLineCashDHODataSource(async), wantsPages)
		{
		}

		public JEntProjLineCashList(JEntProjLineCashDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		
		#endregion

		#region Methods

		/// <summary>
		/// A DHO of any other type throws InvalidCastException here; "Data" is the parent property
		/// name the new entity is given under this list.
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
		    JEntProjLineCashDHO typedDHO = (JEntProjLineCashDHO)dho;
			return new JEntProjLineCash(this, "Data", typedDHO);
		}

		protected override void ResolveMyParentRelationships(Entity parent)
		{
			EntityDHOList myDHOList = (EntityDHOList)DataSource;
			JEntProjLineCashDHODataSource dataSource = (JEntProjLineCashDHODataSource)myDHOList.DataSource;

			// Any other parent type leaves the data source's values as they were.
			if (parent is JEntAcctLineCash)
			{
				JEntAcctLineCash myParent = (JEntAcctLineCash)parent;
				dataSource.JEntIdJEntAcctLineCash = myParent.JEntId;
				dataSource.LineNumAcJEntAcctLineCash = myParent.LineNum;
				dataSource.CompIdJEntAcctLineCash = myParent.CompId;
			}		
		}

		#endregion

		#region Public

		public int Add(JEntProjLineCash jEntProjLineCash)
		{
			return ListInterface.Add(jEntProjLineCash);
		}

		public void Remove(JEntProjLineCash jEntProjLineCash)
		{
			ListInterface.Remove(jEntProjLineCash);
		}

		public void Insert(int index, JEntProjLineCash jEntProjLineCash)
		{
			ListInterface.Insert(index, jEntProjLineCash);
		}
		
		public int IndexOf(JEntProjLineCash jEntProjLineCash)
		{
			// The cast to Entity makes this call the base overload; without it, overload
			// resolution would pick this method again and recurse without end.
			return IndexOf((Entity)jEntProjLineCash);
		}

		public bool Contains(JEntProjLineCash jEntProjLineCash)
		{
			// Same cast as in IndexOf, for the same reason.
			return Contains((Entity)jEntProjLineCash);
		}

		public void CopyTo(JEntProjLineCash[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		public JEntProjLineCash GetByKey(JEntCPKey key)
		{
			return (JEntProjLineCash)KeyedDataListInterface[new KeyInfo<JEntCPKey>(key)];
		}
		
		#endregion

		#region Properties

		public JEntProjLineCash this[int index]
		{
			get { return (JEntProjLineCash)ListInterface[index]; }
			set { ListInterface[index] = value; }
		}

		protected override EntityDLO DLO
		{
			get { return JEntProjLineCashDLO.Instance; }
		}
		#endregion
	}
}
