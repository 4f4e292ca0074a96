/*
 * Typed list of cash journal-entry account lines, backed by an EntityDHOList over a
 * JEntAcctLineCashDHODataSource. Each data holder read from the source is wrapped into a
 * JEntAcctLineCash entity by TransformDHO. The typed Add, Remove, Insert, lookup and indexer
 * members forward to the untyped base list interfaces. Before loading under a JournalEntryCash
 * parent, ResolveMyParentRelationships copies that parent's ID and CompId into the data source.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof (JEntAcctLineCash))]
	public class JEntAcctLineCashList : SimplyEntityList 
	{
		public JEntAcctLineCashList()
			: base(new EntityDHOList(new JEntAcctLineCashDHODataSource()))
		{
		}

		public JEntAcctLineCashList(EntityDHOList dhos)
			: base(dhos)
		{
		}

		/// <summary>
		/// The async flag goes to the new data source, while wantsPages goes to the base list.
		/// </summary>
		public JEntAcctLineCashList(bool wantsPages, bool async)
			: this(new JEntAcctLineCashDHODataSource(async), wantsPages)
		{
		}

		public JEntAcctLineCashList(JEntAcctLineCashDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		protected override Entity TransformDHO(EntityDHO dho)
		{
			JEntAcctLineCashDHO dho2 = (JEntAcctLineCashDHO)dho;
			// Each wrapped entity gets this list as its change-tracking parent, under the property
			// name "Data".
			return new JEntAcctLineCash(this, "Data", dho2);
		}

		protected override void ResolveMyParentRelationships(Entity parent)
		{
			// Both casts assume an EntityDHOList over a JEntAcctLineCashDHODataSource; a list
			// built with the EntityDHOList constructor over another source type throws
			// InvalidCastException here.
			EntityDHOList eDHOList = (EntityDHOList)DataSource;
			JEntAcctLineCashDHODataSource dataSource =
				(JEntAcctLineCashDHODataSource)eDHOList.DataSource;
			// Parents of any other type leave the data source's parent key fields untouched.
			if (parent is JournalEntryCash)
			{
				JournalEntryCash myParent = (JournalEntryCash)parent;
				dataSource.JEntIdJournalEntryCash = myParent.ID;
				dataSource.CompIdJournalEntryCash = myParent.CompId;
			}
		}
		
		public int Add(JEntAcctLineCash jEntAcctLineCash)
		{
			return ListInterface.Add(jEntAcctLineCash);
		}

		public void Remove(JEntAcctLineCash jEntAcctLineCash)
		{
			ListInterface.Remove(jEntAcctLineCash);
		}

		public void Insert(int index, JEntAcctLineCash jEntAcctLineCash)
		{
			ListInterface.Insert(index, jEntAcctLineCash);
		}
		
		public int IndexOf(JEntAcctLineCash jEntAcctLineCash)
		{
			return base.IndexOf(jEntAcctLineCash);
		}

		public bool Contains(JEntAcctLineCash jEntAcctLineCash)
		{
			return base.Contains(jEntAcctLineCash);
		}

		public void CopyTo(JEntAcctLineCash[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		public JEntAcctLineCash GetByKey(KeyInfoWrapper.JEntCAKey key)
		{
			// Wraps the three-part key in KeyInfo so it matches the keyed list's key type, then
			// casts the entry found.
			return (JEntAcctLineCash)KeyedDataListInterface[
				new KeyInfo<KeyInfoWrapper.JEntCAKey>(key)];
		}

		public JEntAcctLineCash this[int index]
		{
			get { return (JEntAcctLineCash)ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		
		protected override EntityDLO DLO
		{
			get { return JEntAcctLineCashDLO.Instance; }
		}
	}
}
