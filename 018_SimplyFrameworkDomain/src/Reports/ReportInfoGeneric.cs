/*
 * Builds a report's builder and its column set from the two type parameters, using their
 * parameterless constructors.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Framework.Domain.Reports
{
   /// <summary>
   /// This was written for the OOP Rewrite... Description...
   /// </summary>
   public abstract class ReportInfoGeneric<BUILDER, COLS> : ReportInfo
      where BUILDER : ReportBuilder, new()
      where COLS    : ReportColumns, new()
   {
      #region Constructors

      public ReportInfoGeneric()
      {
      }

      public ReportInfoGeneric(ReportOptionsModel option)
         : base(option)
      {         
      }

      #endregion Constructors

      public override ReportBuilder CreateReportBuilder()
      {
         // A new builder is created on every call.
         return new BUILDER();
      }

      public override IBasicList CreateReportColumnsColl()
      {
         // The collection holds exactly one fresh COLS, which ReportInfo.ReadCustomizeOptions
         // reads as item zero.
         IBasicList reportColumnsCollection = new BasicList<ReportColumns>();
         reportColumnsCollection.Add(new COLS());

         return reportColumnsCollection;
      }
   }
}
