using System;

using Sage.Simply.Common;

using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
   /// <summary>
   /// Report builder whose drill downs open another report.
   /// </summary>
   public abstract class ReportBuilderDrillToReport : ReportBuilder
   {
      /// <summary>
      /// Converts drill down info into the options of the report to drill to.
      /// </summary>
      /// <param name="info"></param>
      /// <param name="option"></param>
      /// <returns></returns>
      protected override object ConvertDrillDownInfo(DrillDownInfo info, ReportOptionsModel option)
      {
         // Only drill downs that open another report are converted into report options here; every
         // other kind falls through to the base builder.
         if (info is DrillDownToReport)
         {
            return ConvertDrillDownInfoToOptions(info as DrillDownToReport, option);
         }
         return base.ConvertDrillDownInfo(info, option);
      }

      /// <summary>
      /// Creates and initializes the options of the report to drill to.
      /// </summary>
      /// <param name="info"></param>
      /// <param name="option"></param>
      /// <returns></returns>
      protected virtual ReportOptionsModel ConvertDrillDownInfoToOptions(DrillDownToReport info, ReportOptionsModel option)
      {
         // A null from GetReportOptions means there is no report to drill to, so no drill down is
         // made.
         ReportOptionsModel drillToOptions = info.GetReportOptions(option);
         if (drillToOptions == null)
         {
            return null;
         }
         // The drill to options are first read from the template, then overwritten with the values
         // carried over from the report drilled from, and only then saved.
         info.InitializeDrillToWithDrillFrom(drillToOptions, option);
         drillToOptions.SaveDrillDownOptions();
         return drillToOptions;
      }
   }

   /// <summary>
   /// Drill down info that opens another report.
   /// </summary>
   [Serializable]
   public abstract class DrillDownToReport : DrillDownInfo
   {
      /// <summary>
      /// Initializes the options of the report drilled to from the report drilled from.
      /// </summary>
      /// <param name="drillTo"></param>
      /// <param name="drillFrom"></param>
      public abstract void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom);

      /// <summary>
      /// Gets the options of the report to drill to, read from its drill down template if one exists.
      /// </summary>
      /// <param name="drillFrom"></param>
      /// <returns></returns>
      public virtual ReportOptionsModel GetReportOptions(ReportOptionsModel drillFrom)
      {
         // Returns null when CreateReportOptions does, and the caller treats that as "no drill
         // down".
         ReportOptionsModel options = CreateReportOptions(drillFrom);
         if (options == null)
         {
            return null;
         }
         int reportOptionsID = options.FindDrilldownRptOptID();
         // -1 means no drill down template was saved for this report, so the default template is
         // used.
         if (reportOptionsID == -1)
         {
            options.InitAsDefaultTemplate();
         }
         else
         {
            bool found = options.Read(reportOptionsID);
            // Read only returns false here when a template ID was found but its row is gone; the
            // assert reports that as a database error and the options are still returned.
            SimplyAssert.IsTrue(found, "Internal Database Error: Drilldown Report Option Template with ID: " + reportOptionsID + " could not be found");
         }
         return options;
      }

      /// <summary>
      /// Gets the initialized drill to options without a report to drill from.
      /// </summary>
      /// <returns></returns>
      public virtual ReportOptionsModel GetInitializedDrillToOptions()
      {
         // With no report to drill from, the drill from argument is null. CreateReportOptions and
         // InitializeDrillToWithDrillFrom must therefore be overridden to accept null, or this
         // call throws.
         ReportOptionsModel options = GetReportOptions(null);
         InitializeDrillToWithDrillFrom(options, null);
         options.SaveDrillDownOptions();
         return options;
      }

      /// <summary>
      /// Creates report options of the same type as the report drilled from.
      /// </summary>
      /// <param name="drillFrom"></param>
      /// <returns></returns>
      protected virtual ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
      {
         // The new options have the same runtime type as the drill from options, so that type
         // needs a public parameterless constructor. If it is not a ReportOptionsModel, the "as"
         // cast gives null and the next line throws.
         Type optionsType = drillFrom.GetType();
         ReportOptionsModel options = Activator.CreateInstance(optionsType) as ReportOptionsModel;
         options.InitAsDefaultTemplate();
         return options;
      }
   }
}
