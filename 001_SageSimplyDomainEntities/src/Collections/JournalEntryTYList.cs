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
	/// List of JournalEntryTY instances.
	/// </summary>
	[BindableEntityListAttribute(typeof(JournalEntryTY))]
	public class JournalEntryTYList : SimplyEntityList
	{
		/// <summary>
		/// Bindable list over this-year journal entries. With no arguments it builds a default data
		/// source.
		/// </summary>
		public JournalEntryTYList()
            : base(new EntityDHOList(new JournalEntryTYDHODataSource()))
		{
		}

		public JournalEntryTYList(
			EntityDHOList dhos) : base(
				dhos)
		{
		}

		/// <summary>
		/// The flag selects asynchronous loading in the data source. wantsPages is passed to the
		/// base list.
		/// </summary>
		public JournalEntryTYList(
			bool wantsPages,
			bool async) : this(
				new JournalEntryTYDHODataSource(async),
				wantsPages)
		{
		}

		public JournalEntryTYList(
			JournalEntryTYDHODataSource dataSource,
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
			// The cast throws on a DHO of another type. Each entity is created with this list as
			// parent under "Data".
			JournalEntryTYDHO transformingDHO = (JournalEntryTYDHO) dho;
			return new JournalEntryTY(this, "Data", transformingDHO);
		}

		/// <summary>
		/// Add an instance of JournalEntryTY to the collection.
		/// </summary>
		/// <param name="journalEntryTY">The instance of JournalEntryTY to 
		/// add to the collection.</param>
		/// <returns>The index of the item that was added.</returns>
		public new int Add(
			JournalEntryTY journalEntryTY)
		{
			// Uses the untyped list interface, so the base list's add rules apply. Returns the
			// index.
			return ListInterface.Add(journalEntryTY);
		}

		/// <summary>
		/// Remove an instance of JournalEntryTY from the collection.
		/// </summary>
		/// <param name="journalEntryTY">The instance of JournalEntryTY to 
		/// remove from the collection.</param>
		public new void Remove(
			JournalEntryTY journalEntryTY)
		{
			ListInterface.Remove(journalEntryTY);
		}

		/// <summary>
		/// Insert an instance of JournalEntryTY into the collection at the specified position.
		/// </summary>
		/// <param name="index">The index into the list at which the item is to be inserted.</param>
		/// <param name="journalEntryTY">The instance of JournalEntryTY to 
		/// insert into the collection.</param>
		public new void Insert(
			int index, 
			JournalEntryTY journalEntryTY)
		{
			ListInterface.Insert(index, journalEntryTY);
		}

		/// <summary>
		/// Gets the index of an instance of JournalEntryTY.
		/// </summary>
		/// <param name="journalEntryTY">The instance of JournalEntryTY for queried.</param>
		/// <returns>The index.</returns>
		public new int IndexOf(
			JournalEntryTY journalEntryTY)
		{
			return base.IndexOf(journalEntryTY);
		}

		/// <summary>
		/// Check containment in the collection of an instance of JournalEntryTY.
		/// </summary>
		/// <param name="journalEntryTY">The instance of JournalEntryTY for querying containment.</param>
		/// <returns>True if contained, false otherwise.</returns>
		public new bool Contains(
			JournalEntryTY journalEntryTY)
		{
			return base.Contains(journalEntryTY);
		}

		/// <summary>
		/// Copies entire collection to a one-dimensional array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The target one-dimensional array.</param>
		/// <param name="startIndex">The target one-dimensional array index at which copying begins.</param>
        public void CopyTo(JournalEntryTY[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Get an instance of JournalEntryTY from the list by key.
		/// </summary>
		/// <param name="key">The key by which an instance of JournalEntryTY 
		/// will be returned from the collection.</param>
		/// <returns>The instance of JournalEntryTY requested.</returns>
		public JournalEntryTY GetByKey(
			JourEntKey key)
		{
			// This-year entries are keyed by JourEntKey, not the last-year or cash key types.
			return (JournalEntryTY) KeyedDataListInterface[
				new KeyInfo<JourEntKey>(key)];
		}

		/// <summary>
		/// Gets or sets the <see cref="JournalEntryTY"/> at the specified index.
		/// </summary>
		/// <param name="index">Index of the collection item to retrieve or set.</param>
		/// <returns><see cref="JournalEntryTY"/> item at the specified index</returns>
		public new JournalEntryTY this[
			int index]
		{
			get 
			{
				// The stored item is cast back to JournalEntryTY and fails on any other type.
				return (JournalEntryTY) ListInterface[index];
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
				return JournalEntryTYDLO.Instance;
			}
		}
	}
}
