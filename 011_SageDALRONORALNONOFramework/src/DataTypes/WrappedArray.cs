namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
    using System;
    using System.Collections;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// This class is an abstract wrapper for an array that will be owned by an object.
    /// </summary>
    public abstract class WrappedArray : OwnedArray, IList, ICollection, IEnumerable, ITracksChanges
    {
        /// <summary>
        /// Storage for the original values in the array, for determination when the array has been altered.
        /// </summary>
        protected object[] m_originalValues = null;

        /// <summary>
        /// Backing store for the wrappers. A null slot means that wrapper has not been created yet.
        /// </summary>
        protected abstract Array WrapperArray { get; }

        /// <summary>
        /// Creates the wrapper for item at the specified index.
        /// </summary>
        protected abstract object CreateWrapperForItemAt(int index);

        /// <summary>
        /// This class takes an underlying array and allows for collections to be presented with some
        /// change tracking done on behalf of any collection object that wants the low intensive change
        /// tracking.  Subclasses should really only set the data object array and collections will
        /// manage their own member links.
        /// </summary>
        /// <param name="parent">the object that owns this array</param>
        /// <param name="propertyName">the name of the property on the parent that will call into this class</param>
        protected WrappedArray(ITracksChanges parent, string propertyName)
            : base(parent, propertyName)
        {
        }

        /// <summary>
        /// Gets the object at the index given
        /// </summary>
        /// <param name="index">the location of the item in the collection</param>
        public object GetValue(int index)
        {
            // Wrappers are created lazily. The first read of a slot builds its wrapper and caches
            // it, so later reads return the same instance.
            object wrapper = this.WrapperArray.GetValue(index);

            if (wrapper == null)
            {
                wrapper = this.CreateWrapperForItemAt(index);
                this.WrapperArray.SetValue(wrapper, index);
            }

            return wrapper;
        }

        /// <summary>
        /// Overrides the default object.Equals.  Needed for the override of GetHashCode
        /// </summary>
        /// <param name="obj">the comparison object.</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            WrappedArray other = obj as WrappedArray;

            // Arrays of different lengths, or an object that is not a WrappedArray, are never
            // equal. Two WrappedArrays of different subclasses can still compare equal.
            if (other == null ||
                this.Length != other.Length)
            {
                return false;
            }

            bool isSame = true;

            for (int loop = 0; isSame && loop < this.Length; loop++)
            {
                // The comparison stops at the first unequal pair. Reading the elements through
                // GetValue may create wrappers on both arrays.
                isSame = object.Equals(this.GetValue(loop), other.GetValue(loop));
            }

            return isSame;
        }

        /// <summary>
        /// Overrides the Object.GetHashCode to help aid in code quality (this is best effort, do not rely on it)
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            int hashCode = 0;
            for (int loop = 0; loop < this.Length; loop++)
            {
                hashCode ^= this.GetValue(loop).GetHashCode();
            }

            return hashCode;
        }

        /// <summary>
        /// Handles the update List operation, makes sure the original values table is up to date.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="currentValue"></param>
        /// <param name="newValue"></param>
        protected override void UpdateChangeList(string propertyName, object currentValue, object newValue)
        {
            // The snapshot is taken before the first change is applied. GrabOriginalValues does
            // nothing on later calls, so the earliest state is the one kept.
            this.GrabOriginalValues();
        }

        #region "IList Implementation"
        /// <summary>
        /// Gets or sets individual members of the collection, will wrap original values if any of the objects
        /// are ever accessed
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return this.GetValue(index);
            }
            set
            {
                // Setting through IList is always rejected. Elements can only be put in place by
                // the subclass.
                throw new InvalidOperationException("Wrapped elements must be added by a sub-class");
            }
        }
        #endregion

        #region "IEnumerable Implementation"
        /// <summary>
        /// Returns the strongly typed sub-class enumerator
        /// </summary>
        /// <returns>the Enumerator for this collection</returns>
        public override IEnumerator GetEnumerator()
        {
            // The length is captured now, so the enumerator does not see later changes in size.
            return new WrappedArrayEnumerator(this, this.Length);
        }

        /// <summary>
        /// Enumerator to help foreach style iterations through the collection.
        /// </summary>
        protected class WrappedArrayEnumerator : IEnumerator
        {
            #region "IEnumerator Implementation"

            /// <summary>
            /// Really trims the enumeration positon to the start of the array.
            /// </summary>
            public void Reset()
            {
                m_index = -1;
            }

            /// <summary>
            /// Gets the actual object the current index
            /// </summary>
            public object Current
            {
                get { return this.m_current; }
            }

            /// <summary>
            /// Moves to the next sequential object in the collection, starting
            /// before the first record
            /// Moves the position to the next record
            /// </summary>
            /// <returns>False if there are no more records</returns>
            public bool MoveNext()
            {
                // m_index starts at -1, so the first MoveNext moves to element 0.
                bool moreRecords = ++this.m_index < this.m_itemCount;

                if (moreRecords)
                {
                    this.m_current = m_collection[m_index];
                }

                // Enumeration also ends at the first element that reads as null, even if later
                // elements exist.
                return moreRecords && this.m_current != null;
            }

            #endregion 

            /// <summary>
            /// Initializes the enumerator with the collection and count to know how many elements to expect.
            /// </summary>
            /// <param name="theArray">the collection</param>
            /// <param name="count">size of the collection, if mal-formed could over/under-run.  Be Careful</param>
            protected internal WrappedArrayEnumerator(WrappedArray theArray, int count)
            {
                m_collection = theArray;
                m_itemCount = count;
            }

            /// <summary>
            /// Storage for the collection we would be enumerating on
            /// </summary>
            private int m_itemCount;

            /// <summary>
            /// Storage for the element
            /// </summary>
            private IList m_collection;

            /// <summary>
            /// Used for iterator implementation.  Used before any elements are accessed
            /// </summary>
            private int m_index = -1;

            /// <summary>
            /// Used for iterator implementation, storage fo the element we are currently looking at
            /// </summary>
            private object m_current;
        }

        #endregion

        /// <summary>
        /// Predicts if this object has been modified in any way.  In this object's case
        /// it is as simple as looking at the list of original elements.
        /// </summary>
        /// <returns>True, if the object has been modified</returns>
        public override bool IsModified
        {
            get
            {
                // Without a snapshot, the array itself has not been changed, so only its children
                // can be modified. The scan stops at the first element that does not track
                // changes, and anything after it is not checked.
                if (m_originalValues == null)
                {
                    for (int loop = 0; loop < this.Length; loop++)
                    {
                        object wrapper = GetValue(loop);
                        ITracksChanges holder = wrapper as ITracksChanges;

                        if (holder == null)
                        {
                            break;
                        }
                        else if (holder.IsModified)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // With a snapshot, each element is compared to its cloned original. Any null
                    // mismatch or inequality counts as modified.
                    if (m_originalValues.Length != this.Length)
                    {
                        return true;
                    }

                    for (int loop = 0; loop < this.Length; loop++)
                    {
                        object original = m_originalValues[loop];
                        object current = GetValue(loop);

                        if ((original == null && current != null) ||
                            (original != null && current == null))
                        {
                            return true;
                        }

                        // A reference match short-circuits the test. Otherwise Equals decides, so
                        // elements need value-based equality for this to report no change.
                        if (!ReferenceEquals(original, current) && !original.Equals(current))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Clears the changelist tracking data and makes this object think it is unchanged.
        /// </summary>
        public override void ClearChangeList()
        {
            // Children are cleared only while a snapshot exists. With no snapshot, this method
            // leaves the children untouched.
            if (m_originalValues != null)
            {
                for (int loop = 0; loop < m_originalValues.Length; loop++)
                {
                    ITracksChanges holder = this.WrapperArray.GetValue(loop) as ITracksChanges;
                    if (holder != null)
                    {
                        holder.ClearChangeList();
                    }
                }

                m_originalValues = null;
            }
        }

        /// <summary>
        /// Overrides the write-through method to keep the original/changed record for collections
        /// </summary>
        /// <param name="source"></param>
        public override void CopyChangeListFrom(ITracksChanges source)
        {
            if (TrackChanges)
            {
                // The source must be a WrappedArray, or this cast throws.
                WrappedArray sourceArray = (WrappedArray)source;

                if (sourceArray.m_originalValues != null)
                {
                    // Only the snapshot array is copied. Its elements are shared with the source's
                    // snapshot.
                    m_originalValues = (object[])sourceArray.m_originalValues.Clone();
                }

                for (int loop = 0; loop < this.Length; loop++)
                {
                    ITracksChanges sourceHolder = sourceArray.GetValue(loop) as ITracksChanges;
                    if (sourceHolder != null)
                    {
                        ITracksChanges localHolder = this.GetValue(loop) as ITracksChanges;
                        if (localHolder != null)
                        {
                            localHolder.CopyChangeListFrom(sourceHolder);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This property can not be detected by the IList only remarks in the same fashion as CollectionLinks.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public override bool HasPropertyChanged(string propertyName)
        {
            // The array has no named properties of its own, so every name reports unchanged.
            return false;
        }

        /// <summary>
        /// Receives the child property change notify.  Detect that the array is starting
        /// to change and make sure we have the original elements marked for future use.
        /// </summary>
        /// <param name="propertyName">The property that is changing.</param>
        /// <param name="child">A reference to the child that is notifying us</param>
        public override void ChildPropertyIsChanging(string propertyName, ITracksChanges child)
        {
            // The snapshot must be taken before the parent is told, so the original elements are
            // recorded while still unmodified.
            this.GrabOriginalValues();

            // This notification tells the parent that a child is being modified and
            // that the parent must save the current value of the property on the child.
            // The effect is the parent's array property will now have a "dirty" value
            // because the child is being changed.
            if (this.TrackChanges && this.Parent != null)
            {
                // The parent sees the change as coming from its own property that holds this
                // array, not from the child's property name.
                this.Parent.ChildPropertyIsChanging(this.ParentPropertyName, this);
            }
        }

        /// <summary>
        /// The child notifies us that a property change has occurred.
        /// This notification will get passed up the tree until it gets to the root.
        /// For example, think about when you change the personR On the Address
        /// The Address notifies the Employee (the Parent)
        /// </summary>
        /// <param name="propertyName">The property that just changed.</param>
        /// <param name="child">A reference to the child that is notifying us.</param>
        public override void ChildPropertyChanged(string propertyName, ITracksChanges child)
        {
            // If we're tracking changes, all is passed to our parent.
            if (this.TrackChanges && this.Parent != null)
            {
                this.Parent.ChildPropertyChanged(this.ParentPropertyName, this);
            }
        }

        /// <summary>
        /// Makes sure we have a snapshot of the items in the collection at this time.
        /// </summary>
        protected void GrabOriginalValues()
        {
            // A snapshot is taken only once, and only while tracking is on.
            if (m_originalValues == null && TrackChanges)
            {
                m_originalValues = new object[this.Length];
                for (int loop = 0; loop < this.Length; loop++)
                {
                    object toBeCloned = GetValue(loop);

                    ICloneable target = toBeCloned as ICloneable;
                    if (target != null)
                    {
                        // Elements are cloned where possible, so later edits to a live element do
                        // not alter its recorded original. Elements that are not cloneable are
                        // stored by reference.
                        toBeCloned = target.Clone();
                    }

                    m_originalValues[loop] = toBeCloned;
                }
            }
        }
    }
}
