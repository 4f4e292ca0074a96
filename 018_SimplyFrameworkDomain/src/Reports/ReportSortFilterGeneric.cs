using System;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// Sort/filter base whose Clone creates the concrete NEWSORTFILTER type, so copies keep their
    /// runtime type.
    /// </summary>
    public class ReportSortFilterGeneric<NEWSORTFILTER> : ReportSortFilter
        where NEWSORTFILTER : ReportSortFilter, new()
    {
        public override object Clone()
        {
            NEWSORTFILTER ret = new NEWSORTFILTER();
            CopyTo(ret);

	        return ret;
        }

        public override bool Equals(Object o)
        {
            if (o == null)
            {
                return false;
            }

            // Exact runtime type match is required, so a subclass instance never equals its base.
            if (GetType() != o.GetType())
            {
                return false;
            }

            NEWSORTFILTER otherSortFilter = (NEWSORTFILTER)o;
            if (!base.Equals(o))
            {
                return false;
            }

            return true;
        }

        ///<summary>
        ///Since ReportSortFilterGeneric provides an overridden version of Equals(),
        ///it must also provide an method to calcuate hash code to ensure correct behavior.
        ///In this version of GetHashCode(), we simply use the base-class version.
        ///</summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
