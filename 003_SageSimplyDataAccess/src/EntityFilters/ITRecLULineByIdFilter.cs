/*
 * Matches and sorts the inherited ID-list clause on lITRecId, so each ID in the list is compared
 * with that column.
 */
using System.Collections.Generic;
using System.Collections;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class ITRecLULineByIdFilter : ByIDListFilter
    {
        public ITRecLULineByIdFilter(IList ids)
            : base(ids)
        {
        }

        protected override string GetIDFieldName()
        {
            return "lITRecId";
        }

    }
}
