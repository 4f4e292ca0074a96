#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

#endregion

namespace Sage.DALRONO.RALNONO.Framework.Common.Collections
{
    /// <summary>
    /// Base Collection class
    /// </summary>
    [Serializable]
    public class BasicList<T> : BindingList<T>, IBasicList, ICloneable
    {
        #region Instance Fields

        /// <summary>
        /// Indicates that the list had been sorted
        /// </summary>
        private bool m_isSorted;

        #endregion

        #region | Constructors |

        /// <summary>
        /// Creates a new instance of <see cref="BasicList{T}"/>
        /// </summary>
        public BasicList()
        {
            // New rows cannot be added through the binding UI; items are added only in code, while
            // existing items stay editable.
            AllowNew = false;
            AllowEdit = true;
            m_isSorted = false;
        }
        #endregion

        #region |  Properties  |

        #region IsSorted

        /// <summary>
        /// Returns true if the list is sorted, otherwise false.
        /// </summary>
        public bool IsSorted
        {
            // Set only by ApplySortInternal; the parameterless Sort leaves this flag unchanged.
            get { return m_isSorted; }
        }

        #endregion

        #endregion

        #region Public Methods

        #region Sort

        /// <summary>
        /// Sorts the items in the collection using the <see cref="IComparable&#60;T&#62;"/>.
        /// </summary>
        public void Sort()
        {            
            // Sorts the backing list directly with List<T>.Sort, so it neither sets IsSorted nor
            // raises ListChanged, and bound controls are not told the order changed.
            List<T> baseList = Items as List<T>;
            
            baseList.Sort();
        }

        /// <summary>
        /// Sorts the items in the collection using the specified <see cref="IComparer"/>.
        /// </summary>
        /// <param name="comparer">
        /// An <see cref="IComparer"/> to use when comparing the current items in the 
        /// collection or <see langword="null"/> to sort the items
        /// with their <see cref="IComparable&#60;T&#62;"/> implementation (if they have one).
        /// </param>
        public void Sort(IComparer comparer)
        {
            //convert IComparer to IComparer<T>
            // Uses the item type T, so subclasses that are not themselves generic work as well.
            Type[] genericArgs = new Type[] { typeof(T) };
            Type comparerConverter = typeof(ComparerConverter<>);
            Type constructedConfigType = comparerConverter.MakeGenericType(genericArgs);
            object[] args = new object[] { comparer };

            // The weak comparer is wrapped so it can go through the same path as typed comparers;
            // a null comparer is wrapped too and is not replaced by the default.
            Sort(Activator.CreateInstance(constructedConfigType, args) as IComparer<T>);
        }

        /// <summary>
        /// Sorts the items in the collection using the specified <see cref="IComparer&lt;T&gt;"/> instance.
        /// </summary>
        /// <param name="comparer">
        /// An <see cref="IComparer&lt;T&gt;"/> instance to use when sorting or <see langword="null"/> 
        /// to sort the items with the <see cref="IComparable&lt;T&gt;"/> interface implementation for
        /// item type T (if one implements it).
        /// </param>
        public void Sort(IComparer<T> comparer)
        {
            // A null comparer falls back to Comparer<T>.Default inside ApplySortInternal.
            ApplySortInternal(comparer);
        }

        /// <summary>
        /// Sorts the items in the collection using the specified comparison delegate.
        /// </summary>
        /// <param name="comparison">
        /// A <see cref="Comparison&lt;T&gt;"/> delegate to use when sorting.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if <paramref name="comparison"/> is <see langword="null"/>.
        /// </exception>
        public void Sort(Comparison<T> comparison)
        {
            // Null throws ArgumentNullException here, unlike the comparer overloads.
            ApplySortInternal(comparison);
        }

        #endregion

        #region AddRange

        /// <summary>
        /// Adds the range of values.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public void AddRange(IEnumerable collection)
        {
            if (collection == null)
            {
                // A null collection adds nothing and does not throw.
                return;
            }

            // Goes through IList.Add, so each item is cast to T and raises its own ListChanged
            // event; an item of the wrong type throws.
            foreach (object item in collection)
            {
                ((IList)this).Add(item);
            }
        }

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public void AddRange(IEnumerable<T> collection)
        {
            if (collection == null)
            {
                return;
            }

            // Adds through Add, so each item raises its own ListChanged event.
            List<T> baseList = Items as List<T>;

            if (baseList != null)
            {
                // Items are added only when the backing store is a List<T>; otherwise the call
                // does nothing.
                foreach (T item in new List<T>(collection))
                {
                    Add(item);
                }
            }
        }

        #endregion

        #region RemoveRange

        /// <summary>
        /// Removes the range.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="count">The count.</param>
        public void RemoveRange(int index, int count)
        {
            List<T> baseList = Items as List<T>;

            if (baseList != null)
            {
                // Bypasses RemoveItem, so a reset is raised afterwards; a bad index or count
                // throws from List<T>.RemoveRange.
                baseList.RemoveRange(index, count);
                ResetBindings();
            }
        }

        #endregion

        #region ToArray

        /// <summary>
        /// Converts to array.
        /// </summary>
        public T[] ToArray()
        {
            List<T> baseList = Items as List<T>;

            if (baseList != null)
            {
                return baseList.ToArray();
            }
            // Null, not an empty array, when the backing store is not a List<T>.
            return null;
        }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            if (obj == null) 
            { 
                return false; 
            }
            
            // Exact runtime types must match, so a subclass never equals a plain BasicList<T>.
            if(GetType() != obj.GetType())
            { 
                return false; 
            }
			
            BasicList<T> objList = (BasicList<T>)obj;

            /*
             *  per MSDN
             *  
             * List<T> instances are not guaranteed to be sorted. Sort must be called 
             * to ensure that a List<T> is sorted.
             */
            if (Count != objList.Count)
            {
                return false;
            }
            for(int i = 0; i < Count; i++)
            {
                // Order matters: the same items in a different order are unequal. A null item at
                // this position throws NullReferenceException.
                if (!this[i].Equals(objList[i]))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region GetHashCode
        public override int GetHashCode()
        {
            // Keeps reference hash codes, so two lists equal by Equals can still hash differently.
            return base.GetHashCode();
        }
        #endregion

        #region MakeCopyOf
        public static object MakeCopyOf(object obj)
        {
            // Value types are copied by the boxing itself, so they are returned as they are.
            if (obj.GetType().IsValueType)
            {
                return obj;
            }

            ICloneable cloneable = obj as ICloneable;
            if (cloneable == null)
            {
                // Every reference item must implement ICloneable, or the whole copy fails with
                // this exception.
                throw new FrameworkException("object in BasicList is not Cloneable");
            }

            // How deep the copy goes depends on each item's own Clone.
            return cloneable.Clone();
        }
        #endregion

        #region Clone
        public virtual object Clone()
        {
            BasicList<T> newList = new BasicList<T>();
            // The copy is always a plain BasicList<T>, even when this list is a subclass.
            CopyTo(newList);
            return newList;
        }
        public virtual void CopyTo(BasicList<T> list)
        {
            foreach(T item in this)
            {
                // A null item makes obj.GetType() in MakeCopyOf throw.
                T val = (T)MakeCopyOf(item);
                // Items are appended after whatever the target list already holds.
                list.Add(val);
            }
        }
        #endregion

        #endregion Public Methods

        #region | Infrastructure |
            #region ISupportsSorting Members

            /// <summary>
            /// Gets a value indicating whether the list supports sorting.
            /// </summary>
            protected override bool SupportsSortingCore
            {
                get { return true; }
            }

            /// <summary>
            /// Sorts the items by the given property and direction.
            /// </summary>
            protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
            {
                ApplySortInternal(delegate(T x, T y)
                {
                    int result = Comparer.Default.Compare(prop.GetValue(x), prop.GetValue(y));
                    return direction == ListSortDirection.Ascending ? result : -result;
                });
            }
            #endregion

            #region ISupportsChangeNotification Members

            /// <summary>
            /// Gets a value indicating whether the list supports change notification.
            /// </summary>
            protected override bool SupportsChangeNotificationCore
            {
                get { return true; }
            }
            #endregion

            #region ISupportsSearching Members

            /// <summary>
            /// Gets a value indicating whether the list supports searching.
            /// </summary>
            protected override bool SupportsSearchingCore
            {
                // Find and related searching members are not supported on this list.
                get { return false; }
            }
            #endregion

            #region ISupportsSorting Members

            /// <summary>
            /// Gets a value indicating whether the list is sorted.
            /// </summary>
            protected override bool IsSortedCore
            {
                get { return m_isSorted; }
            }

            #endregion
        #endregion

        #region | Helpers |
            #region ApplySortInternal

            /// <summary>
            /// Sorts the items, marks the list as sorted
            /// and raises the <see cref="BindingList{T}.OnListChanged"/> event.
            /// </summary>
            /// <param name="comparison">The comparison <see cref="Comparison&lt;T&gt;"/>.</param>
            /// <exception cref="ArgumentNullException">Thrown when <paramref name="comparison"/> is null.</exception>
            private void ApplySortInternal(Comparison<T> comparison)
            {
                if (comparison == null)
                {
                    // The text is passed as the parameter name, because this overload takes the
                    // name as its only argument.
                    throw new ArgumentNullException("The comparison parameter must be a valid object instance.");
                }
                List<T> baseList = Items as List<T>;

                if (baseList != null)
                {                    
                    baseList.Sort(comparison);
                    // Stays true after later adds or removes, because nothing else resets it.
                    m_isSorted = true;
                    // Reset with index -1 tells bound controls to reload the whole list after the
                    // reorder.
                    OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
            }

            /// <summary>
            /// Sorts the items, marks the list as sorted
            /// and raises the <see cref="BindingList&lt;T&gt;.OnListChanged"/> event.
            /// </summary>
            /// <param name="comparer">An <see cref="IComparer&lt;T&gt;"/> instance to use when sorting or <see langword="null"/> 
            /// to sort the items with the <see cref="IComparable&lt;T&gt;"/> interface implementation for
            /// item type T (if one implements it)</param>
            private void ApplySortInternal(IComparer<T> comparer)
            {
                if (comparer == null)
                {
                    // For a T that is neither IComparable<T> nor IComparable, the default comparer
                    // throws during the sort.
                    comparer = Comparer<T>.Default;
                }
                
                // Converted to a delegate so every sort overload ends in the single path that sets
                // IsSorted and raises Reset.
                this.ApplySortInternal(new Comparison<T>(comparer.Compare));
            }

            #endregion
        #endregion

    }
}
