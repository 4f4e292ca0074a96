/*
 * A report column that starts hidden and carries an array index and a parent column ID. Copy,
 * clone and equality are extended to cover both fields.
 */
using System;

using Sage.Simply.DataTypes;

namespace Simply.Domain.Data
{
   public class SimplyDynamicReportColumn : SimplyReportColumn
   {
      private int m_arrayIndex;
      /// <summary>
      /// Starts at -1 until a parent ID is assigned.
      /// </summary>
      private int m_parentColumnId = -1;

      public SimplyDynamicReportColumn() 
      {
         // Both constructors hide the column by default.
         this.Hidden = true;
      }

      public SimplyDynamicReportColumn(Int32 columnID, Int32 order, Int32 width,
                                       String name, String header, HAlign headerAlign, HAlign dataAlign)
          : base(columnID, order, width, name, header, headerAlign, dataAlign)
      {
         this.Hidden = true;
      }

      public int ParentColumnId
      {
         get { return m_parentColumnId; }
         set { m_parentColumnId = value; }
      }

      public Int32 ArrayIndex
      {
         get { return m_arrayIndex; }
         set { m_arrayIndex = value; }
      }

      protected override void CopyTo(object obj)
      {
         // The cast throws InvalidCastException if obj is not a SimplyDynamicReportColumn. Base
         // fields are copied first, then the two extra fields.
         SimplyDynamicReportColumn tgt = (SimplyDynamicReportColumn)obj;
         base.CopyTo(obj);
         tgt.m_arrayIndex = m_arrayIndex;
         tgt.m_parentColumnId = m_parentColumnId;
      }

      #region ICloneable Members

      public override object Clone()
      {
         // Creates a fresh column and lets CopyTo fill both the base fields and the dynamic
         // fields.
         SimplyDynamicReportColumn clone = new SimplyDynamicReportColumn();
         this.CopyTo(clone);
         return clone;
      }

      #endregion Iclone

      #region Equals Overrides

      public override bool Equals(object o)
      {
         if (o == null)
         {
            return false;
         }

         // Equality requires the exact same runtime type, then base equality, then a matching
         // array index and parent ID.
         if (this.GetType() != o.GetType())
         {
            return false;
         }

         SimplyDynamicReportColumn column = (SimplyDynamicReportColumn)o;

         if (!base.Equals(o))
         {
            return false;
         }

         if (column.m_arrayIndex != this.m_arrayIndex)
         {
            return false;
         }

         if (column.m_parentColumnId != this.m_parentColumnId)
         {
            return false;
         }

         return true;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
      #endregion Equals Overrides
   }
}
