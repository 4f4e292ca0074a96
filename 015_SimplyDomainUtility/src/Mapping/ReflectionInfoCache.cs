using System;
using System.Reflection;
using System.Collections;

namespace Simply.Domain.Utility.Mapping{

    /// <summary>
    /// This class is used to save off reflection information that would otherwise
    /// need to be retrieved a significant number of times. This is because data retrieval
    /// occurs for most objects each time they are displayed or edited.
    /// </summary>
    public class ReflectionInfoCache
    {
        const int cacheSize = 30;

        // Synchronized -- this means that all adds/removes are thread-safe
        static private Hashtable DS_ChildCache = Hashtable.Synchronized(new Hashtable(cacheSize));

        /// <summary>
        /// Get a list of child objects that are associated with a specific object type.
        /// </summary>
        /// <param name="objectType">The class to find the child classes of</param>
        /// <returns>An ordered (no sorting is performed) ArrayList of all Child attributes associated with this class</returns>
        static public ArrayList GetCachedChildrenByType(Type objectType)
        {
            // Check if the item has already been cached
            if (DS_ChildCache.Contains(objectType))
                return (ArrayList)DS_ChildCache[objectType];

            // If the cache is full, remove the first element returned by the enumerator.
            // The removed element may be re-cached again later if it is needed.
            if (DS_ChildCache.Count >= cacheSize)
            {
                // Eviction order is whatever the hashtable enumerates first, not
                // least-recently-used.
                IDictionaryEnumerator iterator = DS_ChildCache.GetEnumerator();

                iterator.MoveNext();
                DS_ChildCache.Remove(iterator.Key);
            }

            ArrayList childrenList = new ArrayList();

            // Iterate through all the properties.
            foreach(PropertyInfo info in objectType.GetProperties())
            {
                // Now iterate through all attributes tied to the property
                foreach(Attribute attr in info.GetCustomAttributes(false))
                {
                    // Is this a child attribute?
                    Child child = attr as Child;
                    if(child != null)
                    {
                        childrenList.Add(child);
                    }
                }
            }

            // Save the off value in the cache before exiting
            DS_ChildCache[objectType] = childrenList;

            return childrenList;        
        }
    }
}
