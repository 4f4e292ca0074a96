using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.EntityFilters;


namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// Bindable list of InvSerialNumber entities, carrying the InventId of the item the list was
    /// loaded for.
    /// </summary>
    [BindableEntityList(typeof(InvSerialNumber))]
    public class InvSerialNumberList : SimplyEntityList
	{
        /// <summary>
		/// Default constructor.
		/// </summary>
		public InvSerialNumberList() : base(new EntityDHOList(new InvSerialNumberDHODataSource()))
        {
        }

        /// <summary>
        /// This constructor takes the set of DHOs that will end up in the Collection.
        /// It is used by materialize, but not normal operation
        /// </summary>
        /// <param name="dhos"></param>
        public InvSerialNumberList(EntityDHOList dhos) : base(dhos)
        {
        }

        /// <summary>
		/// This constructor is used when we want to load all invtSerialNumbers into collection.
		/// </summary>
		public InvSerialNumberList(bool wantsPages, bool async)	: this(new InvSerialNumberDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        /// This constructor is used when we have a data source and some qualifier for the collection.
        /// For example, load all invtSerialNumbers for a particular inventId.
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="wantsPages"></param>
        public InvSerialNumberList(InvSerialNumberDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
        {
        }

        /// <summary>
        /// This method is invoked when a Collection needs to convert from a DHO to a Domain Entity.
        /// This happens when you want to search the dhos for a match.
        /// </summary>
        /// <param name="dho"></param>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            InvSerialNumberDHO invSerialNumberDHO = (InvSerialNumberDHO)dho;
            // The list is passed as parent with property name "Data", so changes to a wrapped
            // entity are reported back through this list.
            InvSerialNumber invSerialNumber = new InvSerialNumber( this, "Data", invSerialNumberDHO );
            return invSerialNumber;
        }

        /// <summary>
		///  The IList Add method is implemented with an InvSerialNumber-specific Add.
		/// </summary>
		public int Add(InvSerialNumber invSerialNumber)
		{
			return ListInterface.Add(invSerialNumber);
		}

		/// <summary>
		/// The IList Remove mehod is implemented with an InvSerialNumber-specific Remove.
		/// </summary>
		public void Remove(InvSerialNumber invSerialNumber)
		{
            ListInterface.Remove(invSerialNumber);
		}

		/// <summary>
		/// The IList Insert method is implemented with an InvSerialNumber-specific Insert.
		/// </summary>
		public void Insert(int index, InvSerialNumber invSerialNumber)
		{
			ListInterface.Insert(index, invSerialNumber);
		}

		/// <summary>
		/// The IList IndexOf method is implemented with an InvSerialNumber-specific IndexOf.
		/// </summary>
		public int IndexOf(InvSerialNumber invSerialNumber)
		{
			return base.IndexOf(invSerialNumber);
		}

		/// <summary>
		/// The IList Contains method is implemented with an InvSerialNumber-specific Contains.
		/// </summary>
		public bool Contains(InvSerialNumber invSerialNumber)
		{
			return base.Contains(invSerialNumber);
        }

        /// <summary>
        /// The IList CopyTo method is implemented with an InvSerialNumber-specific CopyTo.
        /// </summary> 
        public void CopyTo(InvSerialNumber[] array, int startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }

		/// <summary>
		/// The GetByKey is an InvSerialNumber-specific methiod that returns an InvSerialNumber in a DataList (Collection). 
		/// GetByKey is only available with primary and unique indexes.
		/// </summary>
		public InvSerialNumber GetByKey(int key)
		{
			// Looks the item up through a single-int KeyInfo. Valid only where the key is a
			// primary or unique index.
			return (InvSerialNumber)this.KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		/// <summary>
		/// The indexer is an InvSerialNumber-specific accessor.
		/// </summary>
		public InvSerialNumber this[int index]
		{
			get { return (InvSerialNumber) this.ListInterface[index]; }
			set { this.ListInterface[index] = value; }
        }

        #region Internal DataList Housekeeping

        /// <summary>
		/// Returns the associated InvSerialNumberDLO.
		/// </summary>
        protected override EntityDLO DLO
        {
            get { return InvSerialNumberDLO.Instance; }
        }

		private int m_inventId;

		/// <summary>
		/// The InventId property will remain here and be used by materialize but not be serialized during BindDataList.
		/// </summary>
		public int InventId
		{
			get { return m_inventId; }
			set { m_inventId = value; }
		}

		/// <summary>
		/// The Clear method is overridden so that the InventId is correctly set to zero
		/// </summary>
		public new void Clear()
		{
			((System.Collections.IList)this).Clear();
			// Resets InventId to 0 so that a cleared list no longer claims to belong to an item.
			this.InventId = 0;  // reset it to initial state.
        }

        /// <summary>
        /// This method is used to replace a serialnumber in the current list  
        /// </summary>
        /// <param name="serialNum"></param>
        public void Set(InvSerialNumber serialNum)
        {
            // An Id of 0 never matches, so unsaved serial numbers cannot be replaced through this
            // overload.
            if (serialNum.Id == 0)
            {
                return;
            }
            
            for (int i = 0; i < this.Count; i++ )
            {
                InvSerialNumber item = this[i];
                if (item.Id == serialNum.Id )
                {   
                    // Only the first item with a matching Id is replaced. If no item matches, the
                    // list is left as it is.
                    Set(i, serialNum);
                    return; 
                }
            }
        }
	
        /// <summary>
        /// This method is used to replace a serialnumber in the current list  with one at the quried index 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="serialNum"></param>
        public void Set(int index, InvSerialNumber serialNum)
        {
            // An index equal to or past Count is ignored. A negative index is not checked and goes
            // to RemoveAt.
            if (index < this.Count)
            {
                // Remove then Insert at the same index keeps the position while swapping the
                // entity.
                RemoveAt(index);
                Insert(index, serialNum);
            }
        }

        #endregion   // Internal DataList Housekeeping
        /// <summary>
        /// This method is used to remove a serialnumber by name in the current list 
        /// </summary>
        /// <param name="serialNum"></param>
        public void Remove(String serialNum)
        {
            // The loop returns straight after Remove, so the enumeration never continues over the
            // changed list. Only the first case-insensitive match is removed.
            foreach (InvSerialNumber item in this)
            {
                if (String.Compare(item.SerialNum, serialNum, true) == 0)
                {
                    Remove(item);
                    return;
                }
            }
        }

        public void Remove(int index)
        {
            // An index at or beyond Count is ignored. A negative index is passed through to
            // RemoveAt.
            if ( this.Count <= index )
            {
                return;
            }
            RemoveAt(index);
        }

        public bool IsFound(String serialNumToFind)
        {
            bool found = false;
            foreach (InvSerialNumber item in this)
            {
                // The third argument true makes the comparison case-insensitive, so "ab1" finds
                // "AB1".
                if (String.Compare(item.SerialNum, serialNumToFind, true) == 0)
                {
                    found = true;
                    return found; 
                }
            }
            return found; 
        }


        public bool IsFound(int serialNumId)
        {
            bool found = false;
            foreach (InvSerialNumber item in this)
            {
                if (item.Id == serialNumId)
                {
                    found = true;
                    return found;
                }
            }
            return found;
        } 

        public InvSerialNumber GetSerialNumByString(String serialNumString)
        {
            InvSerialNumber returnSerialNum = null;
            foreach (InvSerialNumber item in this)
            {
                if (String.Compare(item.SerialNum, serialNumString, true) == 0)
                {
                    // A clone is returned, so edits to the result do not change the item held in
                    // the list. Returns null when nothing matches.
                    returnSerialNum = (InvSerialNumber)item.Clone();
                    break;
                }
            }
            return returnSerialNum;
        }


        public InvSerialNumber GetSerialNumById(int id)
        {
            InvSerialNumber returnSerialNum = null;           
            foreach (InvSerialNumber item in this)
            {
                if (item.Id == id)
                {
                    // A clone is returned, as in the string lookup, so edits to the result do not
                    // change the list item. Returns null when nothing matches.
                    returnSerialNum = (InvSerialNumber)item.Clone();
                    break;
                }
            }
            return returnSerialNum;
        }
        public void LoadSerialNumbers(string selectIdList, string selectSerialNumList, string inventId, string inventLocIDStr)
        {
            // When both selection strings are empty, nothing is loaded and the current contents
            // stay. Null strings throw here on Length.
            if (selectIdList.Length > 0 || selectSerialNumList.Length > 0)
                this.LoadAll(new InvtSerialNumberFilter(selectIdList, selectSerialNumList, inventId, inventLocIDStr));
        }
        /// <summary>
        /// This method is used to sort the serial number list by serial number before saving it
        /// </summary>
        public void SortListBySerialNumString()
        {
            List<InvSerialNumber> orderedList = new List<InvSerialNumber>();
            InvSerialNumber curItem, tempItem;
            bool inserted = false;
            for (int i = 0; i < this.Count; i++)
            {
                curItem = this[i];
                inserted = false;
                // Insertion sort by case-insensitive serial number. An item goes before the first
                // entry that is strictly greater, so equal values keep their original order.
                // Example: B, a, A becomes a, A, B.
                for (int j = 0; j < orderedList.Count && !inserted; j++)
                {
                    tempItem = orderedList[j];
                    if (String.Compare(curItem.SerialNum, tempItem.SerialNum, true) < 0)
                    {
                        orderedList.Insert(j, curItem);
                        inserted = true;
                    }
                }
                if (!inserted)
                {
                    orderedList.Add(curItem);
                }
            }
            // Clear also resets InventId to 0, and AddRange does not restore it, so InventId must
            // be set again after sorting if it is needed.
            Clear();
            AddRange(orderedList);
        }


        public override object Clone()
        {
            // MemberwiseClone is a shallow copy, so the clone shares the underlying DHO list and
            // m_inventId is copied by value.
            object ourClone = MemberwiseClone();
            return ourClone;
        }

        /// <summary>
        /// The list's own entries (callers read DataList.Count as on the lot lists).
        /// </summary>
        public InvSerialNumberList DataList
        {
            get { return this; }
        }


    }
}
