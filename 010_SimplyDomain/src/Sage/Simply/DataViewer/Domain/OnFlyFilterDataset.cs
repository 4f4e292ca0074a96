/*
 * In-memory row filters for a data viewer. Each criterion pulls a column's sort value from a row
 * through ColumnReflectionValue and tests it against a fixed comparison value supplied at
 * construction. The abstract base maps the FilterMatchingCriteria onto four hooks (EqualTo,
 * GreaterThan, LessThan, StartWith), and typed subclasses for doubles, text and dates override the
 * hooks they support. IsOr is only stored and exposed here, for whatever combines several
 * criteria.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataViewerFramework.Domain
{
    /// <summary>
    /// The base hooks all return true, so any hook a subclass leaves alone accepts every row. The
    /// double and date filters do not override StartWith, so SIM_START_WITH keeps all rows for
    /// them.
    /// </summary>
    public abstract class OnFlyFilterCriteria
    {
        private ColumnReflectionValue m_value;
        private FilterMatchingCriteria m_matchingCriteria;
        private bool m_isOr;
        private object m_compareTo;
        public OnFlyFilterCriteria(ColumnReflectionValue value, FilterMatchingCriteria criteria, object compareTo, bool isOr)
        {
            m_value = value;
            m_matchingCriteria = criteria;
            m_isOr = isOr;
            m_compareTo = compareTo;
        }

        public bool IsOr
        {
            get { return m_isOr; }
        }

        protected object CompareTo
        {
            get { return m_compareTo; }
        }

        /// <summary>
        /// The compound criteria are built from the hooks: greater-or-equal is EqualTo or
        /// GreaterThan, less-or-equal is EqualTo or LessThan, and not-equal is the negation of
        /// EqualTo. Any criterion value not listed includes the row.
        /// </summary>
        public bool IncludeData(object data)
        {
            // The row value is read once, and every hook call below receives the same value.
            object value = m_value.SortValue(data);
            switch (m_matchingCriteria)
            {
                case FilterMatchingCriteria.SIM_EQUAL_TO:
                    return this.EqualTo(value);
                case FilterMatchingCriteria.SIM_GREATER_THAN:
                    return this.GreaterThan(value);
                case FilterMatchingCriteria.SIM_GREATER_THAN_EQUAL:
                    return this.EqualTo(value) || this.GreaterThan(value);
                case FilterMatchingCriteria.SIM_LESS_THAN:
                    return this.LessThan(value);
                case FilterMatchingCriteria.SIM_LESS_THAN_EQUAL:
                    return this.EqualTo(value) || this.LessThan(value);
                case FilterMatchingCriteria.SIM_NOT_EQUAL:
                    return !this.EqualTo(value);
                case FilterMatchingCriteria.SIM_START_WITH:
                    return this.StartWith(value);
                default:
                    return true;
            }
        }

        protected virtual bool EqualTo(object value)
        {
            return true;
        }
        protected virtual bool GreaterThan(object value)
        {
            return true;
        }
        protected virtual bool LessThan(object value)
        {
            return true;
        }
        protected virtual bool StartWith(object value)
        {
            return true;
        }
    }

    public class OnFlyFilterDouble : OnFlyFilterCriteria
    {
        public OnFlyFilterDouble(ColumnReflectionValue value, FilterMatchingCriteria criteria, object compareTo, bool isOr)
            : base(value, criteria, compareTo, isOr)
        {
            
        }
        protected override bool EqualTo(object value)
        {
            return (Convert.ToDouble(value) == (double)CompareTo);
        }
        protected override bool GreaterThan(object value)
        {
            return Convert.ToDouble(value) > (double)CompareTo;
        }
        protected override bool LessThan(object value)
        {
            return Convert.ToDouble(value) < (double)CompareTo;
        }
    }

    public class OnFlyFilterText : OnFlyFilterCriteria
    {
        public OnFlyFilterText(ColumnReflectionValue value, FilterMatchingCriteria criteria, object compareTo, bool isOr)
            : base(value, criteria, compareTo, isOr)
        {
            
        }
        protected override bool EqualTo(object value)
        {
            // Compares the two strings with the string equality operator, which is ordinal; two
            // nulls count as equal.
            return (string)value == (string)CompareTo;
        }
        protected override bool GreaterThan(object value)
        {
            // String.CompareTo is culture-sensitive. The row value is dereferenced, so a null row
            // value throws NullReferenceException.
            return ((string)value).CompareTo((string)CompareTo) > 0;
        }
        protected override bool LessThan(object value)
        {
            return ((string)value).CompareTo((string)CompareTo) < 0;
        }
        protected override bool StartWith(object value)
        {
            // A match requires CompareTo to be found at index 0 of the row value. IndexOf with a
            // string argument is culture-sensitive.
            return ((string)value).IndexOf((string)CompareTo) == 0;
        }
    }

    public class OnFlyFilterDate : OnFlyFilterCriteria
    {
        public OnFlyFilterDate(ColumnReflectionValue value, FilterMatchingCriteria criteria, object compareTo, bool isOr)
            : base(value, criteria, compareTo, isOr)
        {
            
        }
        protected override bool EqualTo(object value)
        {
            DateTime? d1 = value as DateTime?;
            DateTime? d2 = CompareTo as DateTime?;
            // Two missing dates count as equal, one missing and one present count as unequal, and
            // otherwise the dates are compared. A value that is not a DateTime becomes null
            // through the as cast and is treated as missing.
            return d1.HasValue == d2.HasValue && (!d1.HasValue || d1.GetValueOrDefault() == d2.GetValueOrDefault());
        }
        protected override bool GreaterThan(object value)
        {
            DateTime? d1 = value as DateTime?;
            DateTime? d2 = CompareTo as DateTime?;
            // A missing date on either side makes both ordering tests false. So under
            // SIM_GREATER_THAN_EQUAL, a null row value passes only when CompareTo is also null,
            // through EqualTo.
            if (!d1.HasValue || !d2.HasValue)
                return false;
            return d1.GetValueOrDefault() > d2.GetValueOrDefault();
        }
        protected override bool LessThan(object value)
        {
            DateTime? d1 = value as DateTime?;
            DateTime? d2 = CompareTo as DateTime?;
            if (!d1.HasValue || !d2.HasValue)
                return false;
            return d1.GetValueOrDefault() < d2.GetValueOrDefault();
        }
    }
}
