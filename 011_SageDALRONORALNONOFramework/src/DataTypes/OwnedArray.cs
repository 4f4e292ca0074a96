using System;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
    /// <summary>
    /// The base for all strongly typed OwnedArray to have many common behaviors
    /// The required interfaces are indexers, clone and issynchronized. All others are overrides.
    /// </summary>
    public abstract class OwnedArray : ValidatingComponent, IList
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent of this object</param>
        /// <param name="propertyName">Name of this object's property on the parent</param>
        protected OwnedArray(ITracksChanges parent, string propertyName)
            : base(parent, propertyName)
        {
        }

        /// <summary>
        /// This property mimics the Array interface and is a legacy compatibility requirement.
        /// </summary>
        public int Length
        {
            get { return ArrayData.Length; }
        }

        /// <summary>
        /// This property mimics the Array interface and is a legacy compatibility requirement.
        /// </summary>
        public int Rank
        {
            get { return ArrayData.Rank; }
        }

        /// <summary>
        /// This property defines the underlying array based on the lowest common container for varying data.
        /// @ow must implement.
        /// </summary>
		protected abstract Array ArrayData { get; }

        /// <summary>
        /// Clone is required, but is available as a result of this implemenation, must throw on use.
        /// @ose.comprehensive will provide a real implemenation
        /// @ose.basic will throw because there are no changeable subordinates
        /// </summary>
        public override object Clone()
        {
            // Subclasses have to override Clone; the base throws so a shallow copy is never
            // silently used.
            throw new NotImplementedException("Sub-classes of OwnedArray MUST override Clone");
        }

        /// <summary>
        /// This method mimics the Array interface and is a legacy compatibility requirement.
        /// </summary>
        public int GetLength(int dimension)
        {
            return ArrayData.GetLength(dimension);
        }

        /// <summary>
        /// This method mimics the Array interface and is a legacy compatibility requirement.
        /// </summary>
        public int GetUpperBound(int dimension)
        {
            return ArrayData.GetUpperBound(dimension);
        }

        /// <summary>
        /// This method mimics the Array interface and is a legacy compatibility requirement.
        /// </summary>
        public int GetLowerBound(int dimension)
        {
            return ArrayData.GetLowerBound(dimension);
        }
        
        #region Abstractions required for Tracking and Validation

        /// <summary>
        /// Creating a cloned copy of the value being validated.
        /// This implemenation returns value since all data types have a copy constructor
        /// </summary>
        protected override object CreateValidationClone(string propertyName, object value)
        {
            // The value is passed through unchanged, so validation rules see and may alter the
            // caller's own object.
            return value;
        }

        /// <summary>
        /// Bookend method with PostItemSet which performs all required validation/tracking management
        /// callers of this method are derived classes which have already cast value prior to calling
        /// this method.
        /// </summary>
        protected virtual void PreItemSet(int index, object value)
        {
            object currentValue = ArrayData.GetValue(index);
            // Each element is tracked as a property named "Item" followed by its index, for
            // example "Item3" for index 3.
            PrePropertySet("Item" + index, currentValue, value);
			if (Parent != null)
			{
				// The parent validates the new element under the array's own property name, so
				// parent rules apply to each element.
				Parent.ValidateForPropertySet(ParentPropertyName, value);
			}
        }

        /// <summary>
        /// Bookend method with PreItemSet which performs all required validation/tracking management
        /// callers of this method are derived classes which have already cast value prior to calling
        /// this method.
        /// </summary>
        protected virtual void PostItemSet(int index, object value)
        {
            PostPropertySet("Item" + index, value);
        }

        /// <summary>
        /// This method and class do not support change tracking, so nothing is recorded here.
        /// </summary>
        protected override void UpdateChangeList(string propertyName, object currentValue, object newValue)
        {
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
                return ArrayData.GetValue(index);
            }
            set
            {
                // Reference inequality, so boxed value types compare unequal even with the same
                // value and always run the set steps.
                if (ArrayData.GetValue(index) != value)
                {
                    // Validation and tracking run before the store; if they throw, the element is
                    // left unchanged.
                    PreItemSet(index, value);
                    ArrayData.SetValue(value, index);
                    PostItemSet(index, value);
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

        public void Clear()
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

        #endregion

        #region IList Members

        /// <summary>
        /// Reported fixed size matches the Add, Insert and Remove members, which all throw.
        /// </summary>
        public bool IsFixedSize
        {
            get
            {
                return true;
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
                return ArrayData.Length;
            }
        }

        public void CopyTo(Array array, int index)
        {
            // Copies the whole array from index 0; the target needs room for Length items after
            // index.
            Array.Copy(ArrayData, 0, array, index, ArrayData.Length);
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

        public virtual IEnumerator GetEnumerator()
        {
            return ArrayData.GetEnumerator ();
        }

    }
}
