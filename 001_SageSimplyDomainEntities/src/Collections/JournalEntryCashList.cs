using System;
using System.Windows.Forms;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// List of JournalEntryCash instances.
	/// </summary>
	[BindableEntityListAttribute(typeof(JournalEntryCash))]
	public class JournalEntryCashList : SimplyEntityList
	{
		/// <summary>
		/// Bindable list over the cash journal-entry data source. With no arguments it builds a
		/// default data source.
		/// </summary>
		public JournalEntryCashList()
            : base(new EntityDHOList(new JournalEntryCashDHODataSource()))
		{
		}

		public JournalEntryCashList(
			EntityDHOList dhos) : base(
				dhos)
		{
		}

		/// <summary>
		/// The flag selects asynchronous loading in the data source. wantsPages is passed to the
		/// base list.
		/// </summary>
		public JournalEntryCashList(
			bool wantsPages,
			bool async) : this(
				new JournalEntryCashDHODataSource(async),
				wantsPages)
		{
		}

		public JournalEntryCashList(
			JournalEntryCashDHODataSource dataSource,
			bool wantsPages) : base(
				new EntityDHOList(
					dataSource),
				wantsPages)
		{
		}

		/// <summary>
		/// Transform a DHO into an instance of this collection's associated Entity Type.
		/// </summary>
		/// <param name="dho">The DHO to transform.</param>
		/// <returns>The instance of the associated Entity Type.</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws if the data source yields a DHO of another type. Each item is
			// created with this list as parent under the property name "Data".
			JournalEntryCashDHO transformingDHO = (JournalEntryCashDHO) dho;
			return new JournalEntryCash(this, "Data", transformingDHO);
		}

		/// <summary>
		/// Add an instance of JournalEntryCash to the collection.
		/// </summary>
		/// <param name="journalEntryCash">The instance of JournalEntryCash to 
		/// add to the collection.</param>
		/// <returns>The index of the item that was added.</returns>
		public new int Add(
			JournalEntryCash journalEntryCash)
		{
			// Goes through the untyped list interface, so the base list's add rules apply. Returns
			// the new index.
			return ListInterface.Add(journalEntryCash);
		}

		/// <summary>
		/// Remove an instance of JournalEntryCash from the collection.
		/// </summary>
		/// <param name="journalEntryCash">The instance of JournalEntryCash to 
		/// remove from the collection.</param>
		public new void Remove(
			JournalEntryCash journalEntryCash)
		{
			ListInterface.Remove(journalEntryCash);
		}

		/// <summary>
		/// Insert an instance of JournalEntryCash into the collection at the specified position.
		/// </summary>
		/// <param name="index">The index into the list at which the item is to be inserted.</param>
		/// <param name="journalEntryCash">The instance of JournalEntryCash to 
		/// insert into the collection.</param>
		public new void Insert(
			int index, 
			JournalEntryCash journalEntryCash)
		{
			ListInterface.Insert(index, journalEntryCash);
		}

		/// <summary>
		/// Gets the index of an instance of JournalEntryCash.
		/// </summary>
		/// <param name="journalEntryCash">The instance of JournalEntryCash for queried.</param>
		/// <returns>The index.</returns>
		public new int IndexOf(
			JournalEntryCash journalEntryCash)
		{
			return base.IndexOf(journalEntryCash);
		}

		/// <summary>
		/// Check containment in the collection of an instance of JournalEntryCash.
		/// </summary>
		/// <param name="journalEntryCash">The instance of JournalEntryCash for querying containment.</param>
		/// <returns>True if contained, false otherwise.</returns>
		public new bool Contains(
			JournalEntryCash journalEntryCash)
		{
			return base.Contains(journalEntryCash);
		}

		/// <summary>
		/// Copies entire collection to a one-dimensional array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The target one-dimensional array.</param>
		/// <param name="startIndex">The target one-dimensional array index at which copying begins.</param>
        public void CopyTo(JournalEntryCash[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Get an instance of JournalEntryCash from the list by key.
		/// </summary>
		/// <param name="key">The key by which an instance of JournalEntryCash 
		/// will be returned from the collection.</param>
		/// <returns>The instance of JournalEntryCash requested.</returns>
		public JournalEntryCash GetByKey(
			JEntCshKey key)
		{
			// Looks up by the JEntCshKey wrapped as KeyInfo. It works only on a keyed data list,
			// and the cast expects a JournalEntryCash.
			return (JournalEntryCash) KeyedDataListInterface[
				new KeyInfo<JEntCshKey>(key)];
		}

		/// <summary>
		/// Gets or sets the <see cref="JournalEntryCash"/> at the specified index.
		/// </summary>
		/// <param name="index">Index of the collection item to retrieve or set.</param>
		/// <returns><see cref="JournalEntryCash"/> item at the specified index</returns>
		public new JournalEntryCash this[
			int index]
		{
			get 
			{
				// The stored item is cast back. A non-JournalEntryCash set through the base
				// indexer would fail here.
				return (JournalEntryCash) ListInterface[index];
			}
			set 
			{
				ListInterface[index] = value;
			}
		}

		protected override EntityDLO DLO
		{
			get
			{
				return JournalEntryCashDLO.Instance;
			}
		}
	}
}
