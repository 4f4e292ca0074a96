/*
 * Defines a numeric report column for quantities. Each constructor forwards to DoubleColumnInfo,
 * passing summary false where it is not given, and sets ZeroString to empty so zero quantities are
 * left blank. When the builder sets up the display column, AddAdditionalInfo raises its decimal
 * places to four.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.InventoryReports
{
   public class QuantityColumnInfo : DoubleColumnInfo
   {
      #region Constructors

      public QuantityColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected, ColumnReflectionValue value)
         : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, value, false)
      {
         this.ZeroString = "";
      }

      public QuantityColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected, string propertyName)
         : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, propertyName, false)
      {
         this.ZeroString = "";
      }

      public QuantityColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected, ColumnReflectionValue value, bool summary)
         : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, value, summary)
      {
         this.ZeroString = "";
      }

      public QuantityColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected, string propertyName, bool summary)
         : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, propertyName, summary)
      {
         this.ZeroString = "";
      }

      #endregion

      /// <summary>
      /// Runs the base setup first so its format settings are in place, then overrides only the
      /// decimal count; the column passed in is cast to DoubleColumn.
      /// </summary>
      protected override void AddAdditionalInfo(ReportBuilder builder, Sage.Simply.DataViewerFramework.Domain.DataViewers.PropertyColumn column)
      {
         base.AddAdditionalInfo(builder, column);

         (column as DoubleColumn).DecFormat.NumDecs = 4;
      }
   }
}
