/*
 * Static helpers that inspect lists and use reflection to create new lists, empty or filled, of a
 * type chosen at run time. The IBasicList helpers either close the generic BasicList<> over a
 * given element type or instantiate the exact runtime type of an existing list. In the second case
 * that type needs a public parameterless constructor. The AddRange variants then copy the items
 * one by one into the new list.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Common
{
    /// <summary>
    /// Summary description for ListUtil.
    /// </summary>
    public static class ListUtil
    {
        /// <summary>
        /// Return if the given record is the last record in the list.
        /// </summary>
        /// <param name="list">The IList used to reference the number of items in the IList</param>
        /// <param name="o">The object used to determine the index of the item in the IList</param>
        /// <returns>True if the object o is the last item in the list, false otherwise.</returns>
        public static bool IsLastRecordInCollection(IList list, object o)
        {
            // IndexOf finds the first equal item, so with duplicates a repeated last item gives
            // false. An item that is absent gives -1, which equals Count - 1 only for an empty
            // list, so an empty list returns true for any o.
            return (list.IndexOf(o) == (list.Count - 1));
        }
		
		/// <summary>
		/// Return an object that implements the IBasicList interface,
		/// which was instantiated with the given list type.
		/// </summary>
		/// <param name="listType">The Type from which to instantiate an IBasicList</param>
		/// <returns></returns>
		public static IBasicList CreateBasicListWithType(Type listType)
		{
			//Get the BasicListType
			Type[] genericList = { listType };
			// Closes BasicList<> over listType, so passing typeof(string) gives BasicList<string>.
			// The as cast yields null if that type is not an IBasicList.
			Type basicList = typeof(Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<>).MakeGenericType(genericList);
    		return Activator.CreateInstance(basicList) as IBasicList;
		}
		
		/// <summary>
		/// Return an object that implements the IBasicList interface,
		/// which was instantiated with the type of the given listObject
		/// </summary>
		/// <param name="listObject">The object from which to instantiate an IBasicList</param>
		/// <returns></returns>
		public static IBasicList CreateBasicListWithObject( object listObject )
		{
			// The object's own runtime type becomes the element type, so passing a ListItemBase
			// gives BasicList<ListItemBase>. A null object throws.
			return CreateBasicListWithType( listObject.GetType() );
		}

        /// <summary>
        /// Return an object that implements the IList interface, and has an instantiation
        /// of the same type as this list. 
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static IList CreateAnotherGenericList(IList list)
        {
            // The new list is empty and holds none of the original items.
            return (Activator.CreateInstance(list.GetType()) as IList);
        }

        /// <summary>
        /// Return an object that implements the IBasicList interface, and has an 
        /// instantiation of the same type as this list.
        /// </summary>
        /// <param name="list">An IBasicList from which to make another list</param>
        /// <returns>An IBasicList of the same type as the given list</returns>
        public static IBasicList CreateAnotherBasicList(IBasicList list)
        {
            return (Activator.CreateInstance(list.GetType()) as IBasicList);
        }

        /// <summary>
        /// Return an object that implements the IBasicList interface, and has an 
        /// instantiation of the same type as this list.  
        /// </summary>
        /// <param name="list">An IBasicList from which to make another list</param>
        /// <returns>An IBasicList of the same type as the given list</returns>
        public static IBasicList CreateAnotherBasicListAndAddRange(IBasicList list)
        {
            // Passing an IBasicList where an IList is expected compiles because IBasicList
            // converts to IList. A result that is not an IBasicList comes back as null.
            return CreateAnotherGenericListAndAddRange(list) as IBasicList;
        }

        /// <summary>
        /// Return an object that implements the IList interface, and has an instantiation
        /// of the same type as this list and has the same items.
        /// </summary>
        /// <param name="list">An IList from which to make another list</param>
        /// <returns>An IList of the same type as the given list</returns>
        public static IList CreateAnotherGenericListAndAddRange(IList list)
        {
            IList returnList = CreateAnotherGenericList(list);
            // Items are added in enumeration order. The same object references end up in both
            // lists.
            foreach (object o in list) returnList.Add(o);
            return returnList;
        }
    }
}
