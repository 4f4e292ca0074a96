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
	/// List of JournalEntryLY instances.
	/// </summary>
	[BindableEntityListAttribute(typeof(JournalEntryLY))]
	public class JournalEntryLYList : SimplyEntityList
	{
		/// <summary>
		/// Bindable list over last-year journal entries. With no arguments it builds a default data
		/// source.
		/// </summary>
		public JournalEntryLYList()
            : base(new EntityDHOList(new JournalEntryLYDHODataSource()))
		{
		}

		public JournalEntryLYList(
			EntityDHOList dhos) : base(
				dhos)
		{
		}

		/// <summary>
		/// The flag selects asynchronous loading in the data source. wantsPages is passed to the
		/// base list.
		/// </summary>
		public JournalEntryLYList(
			bool wantsPages,
			bool async) : this(
				new JournalEntryLYDHODataSource(async),
				wantsPages)
		{
		}

		public JournalEntryLYList(
			JournalEntryLYDHODataSource dataSource,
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
			JournalEntryLYDHO transformingDHO = (JournalEntryLYDHO) dho;
			return new JournalEntryLY(this, "Data", transformingDHO);
		}

		/// <summary>
		/// Add an instance of JournalEntryLY to the collection.
		/// </summary>
		/// <param name="journalEntryLY">The instance of JournalEntryLY to 
		/// add to the collection.</param>
		/// <returns>The index of the item that was added.</returns>
		public new int Add(
			JournalEntryLY journalEntryLY)
		{
			// Uses the untyped list interface, so the base list's add rules apply. Returns the
			// index.
			return ListInterface.Add(journalEntryLY);
		}

		/// <summary>
		/// Remove an instance of JournalEntryLY from the collection.
		/// </summary>
		/// <param name="journalEntryLY">The instance of JournalEntryLY to 
		/// remove from the collection.</param>
		public new void Remove(
			JournalEntryLY journalEntryLY)
		{
			ListInterface.Remove(journalEntryLY);
		}

		/// <summary>
		/// Insert an instance of JournalEntryLY into the collection at the specified position.
		/// </summary>
		/// <param name="index">The index into the list at which the item is to be inserted.</param>
		/// <param name="journalEntryLY">The instance of JournalEntryLY to 
		/// insert into the collection.</param>
		public new void Insert(
			int index, 
			JournalEntryLY journalEntryLY)
		{
			ListInterface.Insert(index, journalEntryLY);
		}

		/// <summary>
		/// Gets the index of an instance of JournalEntryLY.
		/// </summary>
		/// <param name="journalEntryLY">The instance of JournalEntryLY for queried.</param>
		/// <returns>The index.</returns>
		public new int IndexOf(
			JournalEntryLY journalEntryLY)
		{
			return base.IndexOf(journalEntryLY);
		}

		/// <summary>
		/// Check containment in the collection of an instance of JournalEntryLY.
		/// </summary>
		/// <param name="journalEntryLY">The instance of JournalEntryLY for querying containment.</param>
		/// <returns>True if contained, false otherwise.</returns>
		public new bool Contains(
			JournalEntryLY journalEntryLY)
		{
			return base.Contains(journalEntryLY);
		}

		/// <summary>
		/// Copies entire collection to a one-dimensional array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The target one-dimensional array.</param>
		/// <param name="startIndex">The target one-dimensional array index at which copying begins.</param>
        public void CopyTo(JournalEntryLY[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Get an instance of JournalEntryLY from the list by key.
		/// </summary>
		/// <param name="key">The key by which an instance of JournalEntryLY 
		/// will be returned from the collection.</param>
		/// <returns>The instance of JournalEntryLY requested.</returns>
		public JournalEntryLY GetByKey(
			JEntLYKey key)
		{
			// Uses the last-year key type JEntLYKey. A key of another table will not match.
			return (JournalEntryLY) KeyedDataListInterface[
				new KeyInfo<JEntLYKey>(key)];
		}

		/// <summary>
		/// Gets or sets the <see cref="JournalEntryLY"/> at the specified index.
		/// </summary>
		/// <param name="index">Index of the collection item to retrieve or set.</param>
		/// <returns><see cref="JournalEntryLY"/> item at the specified index</returns>
		public new JournalEntryLY this[
			int index]
		{
			get 
			{
				// The stored item is cast back to JournalEntryLY and fails on any other type.
				return (JournalEntryLY) ListInterface[index];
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
				return JournalEntryLYDLO.Instance;
			}
		}
	}
}
