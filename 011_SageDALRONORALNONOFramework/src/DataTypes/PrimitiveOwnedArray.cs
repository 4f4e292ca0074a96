using System;
using System.Collections.Generic;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
	/// <summary>
	/// The base for all primitive (non entity) strongly typed OwnedArray to have many common behaviors
	/// The required interfaces are indexers, clone and issynchronized. All others are overrides.
	/// </summary>
	public class PrimitiveOwnedArray<ITEM_TYPE> : ValidatingComponent, ITracksChanges, IList, IList<ITEM_TYPE>
	{
		#region Construction
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">Parent of this object</param>
		/// <param name="propertyName">Name of this object's property on the parent</param>
		public PrimitiveOwnedArray(ITracksChanges parent, string propertyName, ITEM_TYPE[] array)
			: base(parent, propertyName)
		{
			// The given array is stored without copying, so outside writes to it bypass validation
			// and tracking.
			m_array = array;
		}
		#endregion

		#region Array
		public ITEM_TYPE[] Data
		{
			get
			{
				return m_array;
			}
		}

		/// <inheritdoc/>
		public int Length
		{
			get { return Data.Length; }
		}

		/// <inheritdoc/>
		public int Rank
		{
			get { return Data.Rank; }
		}

		/// <summary>
		/// Clone defines the shallow copy operation used in Tracks changes implemenations
		/// The source of the data for this implemenation always clones the underlying array directly
		/// without calling CreateValidationClone.
		/// </summary>
		public override object Clone()
		{
			// A shallow copy of the items; reference-type elements stay shared with the original,
			// and change tracking state is not copied.
			ITEM_TYPE[] tempArray = m_array.Clone() as ITEM_TYPE[];

			return new PrimitiveOwnedArray<ITEM_TYPE>(Parent, ParentPropertyName, tempArray);
		}

		/// <inheritdoc/>
		public override void CopyChangeListFrom(ITracksChanges source)
		{
			// Original values are copied only while tracking, and only when the source has any, so
			// a null source list leaves ours as is.
			if (TrackChanges)
			{
				PrimitiveOwnedArray<ITEM_TYPE> sourceArray = (PrimitiveOwnedArray<ITEM_TYPE>)source;

				if (sourceArray.m_originalValues != null)
					m_originalValues = (ITEM_TYPE[])sourceArray.m_originalValues.Clone();
			}
		}

		/// <inheritdoc/>
		public int GetLength(int dimension)
		{
			return Data.GetLength(dimension);
		}

		/// <summary>
		/// Comparisons use the default equality comparer of the item type
		/// for each item in the array
		/// </summary>
		public override bool Equals (object obj)
		{
			PrimitiveOwnedArray<ITEM_TYPE> objAsPrimitiveArray = obj as PrimitiveOwnedArray<ITEM_TYPE>;

			// Different type or null values are not equal
			if (objAsPrimitiveArray == null)
				return false;

			// O(1) exit for different lengths
			if (Length != objAsPrimitiveArray.Length)
				return false;
			
			// Don't quit until they aren't equal so we aren't creating objects in a tight loop
			bool arrayItemsEqual = true;
			// The loop stops at the first unequal pair; equal length with all items equal means
			// equal, whatever the parent.
			for (int i = 0; arrayItemsEqual && i < Length; i++)
				arrayItemsEqual = EqualityComparer<ITEM_TYPE>.Default.Equals(this[i], objAsPrimitiveArray[i]);

			return arrayItemsEqual;
		}

		/// <summary>
		/// This hashcode operation is known to be bad, but it comforted the compiler.
		/// Hashcodes in general are probably a bad idea for changetracking operations
		/// </summary>
		override public int GetHashCode()
		{
			// Aggregate the hash codes for all items in the array
			int hashCode = 0;
			for (int i = 0; i < Length; i++)
				hashCode += this[i].GetHashCode ();
			return hashCode;
		}

		/// <summary>
		/// <inheritdoc/>
		/// @ose:other will return an exception since we are only
		/// supporting 1D sets
		/// </summary>
		public int GetUpperBound(int dimension)
		{
			return Data.GetUpperBound (dimension);
		}

		/// <summary>
		/// <inheritdoc/>
		/// @ose:other will return an exception since we are only
		/// supporting 1D sets
		/// </summary>
		public int GetLowerBound(int dimension)
		{
			return Data.GetLowerBound (dimension);
		}
		#endregion

		#region Abstractions required for Tracking and Validation

		/// <summary>
		/// Creating a cloned copy of the value being validated. 
		/// This cloned version allows validation rules to modify the cloned instance
		/// of the value being set and may choose to return it to the setter operation
		/// as modified data.
		/// </summary>
		protected override object CreateValidationClone(string propertyName, object value)
		{
			// Since none of the value types can be modified during validation we just
			// return the original value
			return value;
		}

		/// <summary>
		/// Bookend method with PostItemSet which performs all required validation/tracking management
		/// callers of this method are derived classes which have already cast value prior to calling
		/// this method.
		/// </summary>
		protected void PreItemSet(int index, ITEM_TYPE value)
		{
			ITEM_TYPE currentValue = this[index];
			PrePropertySet("Item" + index, currentValue, value);
			if (Parent != null)
			{
				Parent.ValidateForPropertySet(ParentPropertyName, value);
			}
		}

		/// <summary>
		/// Bookend method with PreItemSet which performs all required validation/tracking management
		/// callers of this method are derived classes which have already cast value prior to calling
		/// this method.
		/// </summary>
		protected void PostItemSet(int index, ITEM_TYPE value)
		{
			PostPropertySet("Item" + index, value);
		}

		public virtual IEnumerator GetEnumerator()
		{
			return Data.GetEnumerator ();
		}

		#endregion

		#region IList Members

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		object IList.this[int index]
		{
			get
			{
				return Data.GetValue(index);
			}
			set
			{
				// Reference inequality on boxed values, so equal value-type items still run
				// validation and tracking.
				if (Data.GetValue(index) != value)
				{
					PreItemSet(index, (ITEM_TYPE)value);
					Data.SetValue(value, index);
					PostItemSet(index, (ITEM_TYPE)value);
				}
			}
		}

		void IList.RemoveAt(int index)
		{
			throw (new NotImplementedException("Operation not supported"));
		}

		void IList.Insert(int index, object value)
		{
			throw (new NotImplementedException("Operation not supported"));
		}

		void IList.Remove(object value)
		{
			throw (new NotImplementedException("Operation not supported"));
		}

		bool IList.Contains(object value)
		{
			throw (new NotImplementedException("Operation not supported"));
		}

		void IList.Clear()
		{
			throw (new NotImplementedException("Operation not supported"));
		}

		int IList.IndexOf(object value)
		{
			throw (new NotImplementedException("Operation not supported"));
		}

		int IList.Add(object value)
		{
			throw (new NotImplementedException("Operation not supported"));
		}

		public bool IsFixedSize
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region IList<ITEM_TYPE> Members

		public int IndexOf(ITEM_TYPE item)
		{
			throw (new System.NotImplementedException("Operation not supported"));
		}

		public void Insert(int index, ITEM_TYPE item)
		{
			throw (new System.NotImplementedException("Operation not supported"));
		}

		public void RemoveAt(int index)
		{
			throw (new System.NotImplementedException("Operation not supported"));
		}

		public ITEM_TYPE this[int index]
		{
			get
			{
				return Data[index];
			}
			set
			{
				// Unlike the non-generic indexer, this compares by value, so setting an equal item
				// records no change.
				if (!EqualityComparer<ITEM_TYPE>.Default.Equals(Data[index], value))
				{
					PreItemSet(index, value);
					Data.SetValue(value, index);
					PostItemSet(index, value);
				}
			}
		}
		#endregion

		#region ICollection Members

		bool ICollection.IsSynchronized
		{
			get
			{
				return false;
			}
		}

		int ICollection.Count
		{
			get
			{
				return Data.Length;
			}
		}

		public void CopyTo(Array array, int index)
		{
			Array.Copy(Data, 0, array, index, Data.Length);
		}

		object ICollection.SyncRoot
		{
			get
			{
				// NOTE: There is more to a synchronized object than just returning this don't know if we need this yet
				return (null);
			}
		}
		#endregion

		#region ICollection<ITEM_TYPD> Members

		void ICollection<ITEM_TYPE>.Add(ITEM_TYPE item)
		{
			throw (new System.NotImplementedException("Operation not supported"));
		}

		void ICollection<ITEM_TYPE>.Clear()
		{
			throw (new System.NotImplementedException("Operation not supported"));
		}

		bool ICollection<ITEM_TYPE>.Contains(ITEM_TYPE item)
		{
			throw (new System.NotImplementedException("Operation not supported"));
		}

		public void CopyTo(ITEM_TYPE[] array, int arrayIndex)
		{
			Array.Copy(Data, 0, array, arrayIndex, Data.Length);
		}

		public int Count
		{
			get 
			{
				return Data.Length;
			}
		}

		bool ICollection<ITEM_TYPE>.Remove(ITEM_TYPE item)
		{
			throw (new System.NotImplementedException("Operation not supported"));
		}

		#endregion

		#region IEnumerable<ITEM_TYPE> Members

		IEnumerator<ITEM_TYPE> IEnumerable<ITEM_TYPE>.GetEnumerator()
		{
			// Generic enumeration throws, so a foreach typed as IEnumerable<ITEM_TYPE>, and LINQ
			// over it, fail; the non-generic enumerator works.
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		#region ITracksChanges Members

		/// <summary>
		/// <inheritdoc/>
		/// Qualifies the change to the array as a whole, then performs a
		/// qualification of all ITEM_TYPE elements to see if they had been
		/// modified. This will check all modified elements for equality and
		/// if they are all equal will not qualify the array as having changed.
		/// </summary>
		public override bool IsModified
		{
			get
			{
				// Are there any modifications and do they compare against the original values
				if (m_originalValues != null)
				{
					// Test to see if each element in the array with a change is still the same
					// before qualifying as modified
					for (int i = 0; i < Length; i++)
					{
						// Comparing by value means writing an item back to its first value makes
						// the array unmodified again.
						if (!EqualityComparer<ITEM_TYPE>.Default.Equals(m_originalValues[i], this[i]))
							return true;
					}
				}
				return false;
			}
		}

		public override void ClearChangeList()
		{
			// By nulling the original value, the fact that the array was modified is removed
			// Leaving the items that were modifed has them in their original state
			m_originalValues = null;
		}

		/// <inheritdoc/>
		/// Does not concern itself with the ANY of the contents of the array
		/// Returns that nothing has changed for all non array operations
		public override bool HasPropertyChanged(string propertyName)
		{
			return false;
		}

		/// <summary>
		/// <inheritdoc/>
		/// Key difference for PrimitiveOwnedArray is that we have to grab the old
		/// values so that we can compare them when qualifying the array as modified
		/// </summary>
		public override void ChildPropertyIsChanging(string propertyName, ITracksChanges child)
		{
			// The baseline is captured before the change, so IsModified can compare against the
			// pre-change values.
			GrabOriginalValues();
			if (TrackChanges && Parent != null)
			{
				Parent.ChildPropertyIsChanging (ParentPropertyName, this);
			}
		}

		/// <inheritdoc/>
		/// This core primitive array class can have no dirty and clean aspects
		/// to it so it always propogates. Using child arrays and implementing dirty
		/// and clean/deleted aspects can allow for more complex composition
		public override void ChildPropertyChanged(string propertyName, ITracksChanges child)
		{
			if (TrackChanges && Parent != null)
			{
				Parent.ChildPropertyChanged (ParentPropertyName, this);
			}
		}

		/// <summary>
		/// Since this code does not track anything inside the array
		/// We just need to initialize our original values so we can
		/// compare the array against changes
		/// </summary>
		protected override void UpdateChangeList(string propertyName, object currentValue, object newValue)
		{
			GrabOriginalValues ();
		}

		/// <summary>
		/// Used to capture the state of the array so we can compare it to changes
		/// this qualifies the array as modified.
		/// </summary>
		protected void GrabOriginalValues()
		{
			// Only the first change since a clear takes the snapshot; later changes keep the
			// earliest baseline.
			if ((m_originalValues == null) && (TrackChanges))
			{
				// Create a new array based on the current length of the whole array
				// but don't memberwise clone or call the CreateValidatoinClone
				m_originalValues = new ITEM_TYPE[Length];

				// Copy each item into the original values
				for (int i = 0; i < Length; i++)
				{
					m_originalValues[i] = this[i];
				}
			}
		}

		/// <inheritdoc/>
		public override void Merge(object mergeFrom, bool throwIfMergeRequired)
		{
			PrimitiveOwnedArray<ITEM_TYPE> mergeFromArray = mergeFrom as PrimitiveOwnedArray<ITEM_TYPE>;

			if (mergeFromArray == null)
				throw new MergePropertyException("PrimitiveOwnedArray<>", "none", this, null);

			// Arrays of different lengths cannot be merged item by item, so this throws instead of
			// merging part of them.
			if (Length != mergeFromArray.Length)
				throw new MergePropertyException("PrimitiveOwnedArray<>", "none", this, null);

			for (int i = 0; i < Length; i++)
			{
				// With a baseline, each item goes through three-way merge: original, incoming and
				// current.
				if (m_originalValues != null)
				{
					bool hasPropertyChanged = (m_originalValues != null);
					MergeAction action = MergeHelper.Merge(hasPropertyChanged, m_originalValues[i], mergeFromArray[i], this[i], throwIfMergeRequired);
					switch (action)
					{
						case MergeAction.UseNewValue:
							// Assigning through the indexer runs validation and tracking for each
							// merged item.
							this[i] = mergeFromArray[i];
							break;

						case MergeAction.Unresolved:
							throw new MergePropertyException("PrimitiveOwnedArray<>", "none", this, null);
					}
				}
				else
				{
					// Without local changes every incoming item is taken; the indexer skips items
					// that are already equal.
					this[i] = mergeFromArray[i];
				}
			}
		}
		#endregion

		#region Private Members
		/// <summary>
		/// This field defines the underlying array used to store the data
		/// </summary>
		ITEM_TYPE[] m_array;

		/// <summary>
		/// This field is used to hold the original values so that the corresponding
		/// array can be compared to this data to know if it had actually changed.
		/// </summary>
		protected ITEM_TYPE[] m_originalValues = null;
		#endregion
	}
}
