/*
 * A report column that carries a second column along with it. When added to a column collection,
 * the attached column is added right after it with the same order. In order comparisons, this
 * column is placed before its attached column. Copying shares the attached column by reference
 * rather than cloning it. Equality also requires the attached columns to be equal.
 */
using Simply.Domain.Data;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Data
{
    public class SimplyReportColumnWithAttached : SimplyReportColumn
    {
        private SimplyReportColumn m_attachedCol;

        public SimplyReportColumnWithAttached() : base()
        {
        }

        public SimplyReportColumnWithAttached(int ID,
                                 int order,
                                 int width,
                                 string name,
                                 string header,
                                 HAlign hHeaderAlign,
                                 HAlign hDataAlign,
                                 SimplyReportColumn attachedCol)
            : base(ID, order, width, name, header, hHeaderAlign, hDataAlign)
        {
            m_attachedCol = attachedCol;
        }

        public SimplyReportColumn AttachedCol
        {
            get { return m_attachedCol; }
        }


        public override void AddToColumnCollection(IBasicList columnColl)
        {
            base.AddToColumnCollection(columnColl);
            // Sharing the order value keeps the pair together when columns are sorted by order.
            AttachedCol.Order = Order;
            columnColl.Add(AttachedCol);
        }

        public override int CompareOrder(SimplyReportColumn second)
        {
            // Returning -1 breaks the tie from the shared order value and puts this column first.
            if (AttachedCol.Equals(second))
                return -1;
            return base.CompareOrder(second);
        }

        protected override void CopyTo(object obj)
        {
            SimplyReportColumnWithAttached col = (SimplyReportColumnWithAttached)obj;
            base.CopyTo(obj);
            col.m_attachedCol = m_attachedCol;
        }

        public override object Clone()
        {
            // Builds a fresh instance instead of using MemberwiseClone, so every field has to be
            // carried over by CopyTo.
            SimplyReportColumnWithAttached col = new SimplyReportColumnWithAttached();
            CopyTo(col);
            return col;
        }

        public override bool Equals(object o)
        {
            if (o == null) return false;
            if (GetType() != o.GetType()) return false;
            SimplyReportColumnWithAttached col = (SimplyReportColumnWithAttached)o;
            if (!base.Equals(col)) return false;
            if (!m_attachedCol.Equals(col.m_attachedCol)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
