/*
 * Splits a list into three groups by an integer property: positive values, zero, and exactly -1,
 * built in that order. The overridden Group builds each bucket through the private helper, and
 * BelongToGroup decides membership against the bucket's GroupingID. A value below -1 fits no
 * bucket.
 */
using System;
using Simply.Domain.Reports.Support;
using System.Reflection;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.VendCustReports
{
    public class GroupByInventoryOtherFreight : GroupCollectionByIDHelper
    {
        public const int INVENT = 1;
        public const int OTHERS = 0;
        public const int FREIGHT = -1;

        public GroupByInventoryOtherFreight(string propertyName)
            : base(propertyName)
        {
        }

        public GroupByInventoryOtherFreight(string propertyName, GenericGroupHelper subGroupHelper)
            : base(propertyName, subGroupHelper)
        {
        }

        protected override void Group(IBasicList togroup, IBasicList grouped, Type dataType, PropertyInfo property)
        {
            // Called in this order, the groups come out as inventory first, then others, then
            // freight.
            Group(INVENT, togroup, grouped, dataType, property);
            Group(OTHERS, togroup, grouped, dataType, property);
            Group(FREIGHT, togroup, grouped, dataType, property);
        }

        protected override bool BelongToGroup(object data, GroupedDataObjects group, PropertyInfo info)
        {
            int value = (int)info.GetValue(data, null);
            // Any positive GroupingID matches any positive value, so a value of 5 lands in the
            // inventory group.
            if (group.GroupingID > 0)
            {
                return value > 0;
            }
            else if (group.GroupingID == 0)
            {
                return value == 0;
            }
            else
            {
                // A negative group matches only -1, so a value of -2 matches none of the three.
                return value == FREIGHT;
            }
        }

        private void Group(int id, IBasicList togroup, IBasicList grouped, Type dataType, PropertyInfo property)
        {
            GroupedDataObjects pick = new GroupedDataObjects(id);
            // Each bucket starts with a new list made from the source list rather than sharing it.
            pick.GroupedObjects = ListUtil.CreateAnotherBasicList(togroup);

            Group(togroup, grouped, dataType, property, pick);
        }
    }
}
