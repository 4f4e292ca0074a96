using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Simply.Domain.Data;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
   /// <summary>
   /// This was written for the OOP Rewrite... Description...
   /// </summary>
   public abstract class ReportDynamicColumns : ReportColumns
   {
      /// <summary>
      /// Return count of non variable columns, e.g. static columns
      /// </summary>
      public abstract Int32 NumberOfStaticColumns { get; }

      /// <summary>
      /// Controls if report columns can be re-ordered
      /// </summary>
      public override Boolean CanReorderColumns
      {
         get { return false; }
      }

      /// <summary>
      /// Controls if report columns can be visbile/hidden
      /// </summary>
      public override Boolean CanHideColumns
      {
         get { return false; }
      }

      protected Int32 CurrentColumnIndex
      {
         // The index continues after SysEmptyCol and counts only dynamic columns. Example: with 3
         // static columns and 5 total, this is SysEmptyCol + 2.
         get { return SysEmptyCol + AllColumns.Count - NumberOfStaticColumns; }
      }

      protected Int32 CurrentColumnOrder
      {
         // The next column's order is its position at the end of AllColumns.
         get { return AllColumns.Count; }
      }

      /// <summary>
      /// Reset dynamic columns
      /// This method is overridable because SOME reports don't
      /// want to reset the dynamic columns on every build...When the options
      /// <p/>
      /// change is similar to column-widths
      /// </summary>
      public virtual void ResetDynamicColumns()
      {
         // Static columns always sit at the front, so removing everything after
         // NumberOfStaticColumns leaves only them.
         if (AllColumns.Count > NumberOfStaticColumns)
         {
            AllColumns.RemoveRange(NumberOfStaticColumns, AllColumns.Count - NumberOfStaticColumns);
         }

         if (DefaultColumns.Count > NumberOfStaticColumns)
         {
            DefaultColumns.RemoveRange(NumberOfStaticColumns, DefaultColumns.Count - NumberOfStaticColumns);
         }
      }

      /// <summary>
      /// Add dynamic columns
      /// </summary>
      /// <param name="optionsModel">Model that holds the data for the report</param>
      public abstract void AddDynamicColumns(ReportOptionsModel optionsModel);

      public void AddDynamicColumn(SimplyDynamicReportColumn dynamicColumn)
      {
         // The same instance goes into both lists, so a change made through one list shows in the
         // other.
         AllColumns.Add(dynamicColumn);
         DefaultColumns.Add(dynamicColumn);
      }
   }
}
