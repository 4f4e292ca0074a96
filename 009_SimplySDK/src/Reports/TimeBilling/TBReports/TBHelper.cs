/*
 * Provides static lookups for the time-billing report option SDKs. They turn display names into
 * list IDs, find a named SelectCategory among an options model's groupings, and read the group-by
 * state. Every name match is an exact string comparison.
 */
using Sage.Simply.Domain;
using Sage.Simply.Common;

using Simply.Domain.Reports.TimeBilling;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace SimplySDK.Reports.TimeBilling.TBReports
    {
    public class TBHelper
        {
        /// <summary>
        /// Scans the list in order and returns the ID of the first item whose DisplayString equals
        /// itemName. If nothing matches, or the list is empty, it returns 0.
        /// </summary>
        public static int           GetIDFor( string itemName, Sage.Simply.Common.ListItemCollection list )
            {
            int                     id   = 0;
            ListItemBase            item = new ListItemBase();

            for( int i=0; i<list.Count; ++i )
                {
                item = list.ListCollection[i] as ListItemBase;
                if( item.DisplayString == itemName )
                    {
                    id = item.ID;
                    break;
                    }
                }

            return id;
            }

        /// <summary>
        /// Asks each grouping for its SelectCategory and returns the first one whose DisplayName
        /// equals groupName, or null if none does.
        /// </summary>
        public static SelectCategory GetCategoryFor( string        groupName,
            						    			 TBOptions   tbOptions )
            {
            IBasicList          list;
            SelectCategory      cat;

            list = tbOptions.CategoriesList;
            foreach( TBGroupingWithCategory grouping in list )
                {
                cat = grouping.GetSelectCategory( tbOptions );
                if( cat.DisplayName == groupName )
                    {
                    return cat;
                    }
                }

            return null;
            }

        public static bool  IsGroupSelected( string     groupName,
                                               TBOptions    tbOptions )
            {
            return tbOptions.GetSelectedGroupByDesc() == groupName;
            }

        /// <summary>
        /// Reads one flag by position in EnableGroupbyList, with the position chosen by the caller.
        /// </summary>
        public static bool  IsGroupEnabled( int          index,
                                              TBOptions    tbOptions )
            {
            BasicList<bool>   list = tbOptions.EnableGroupbyList;
            return list[index];
            }
        }
    }
