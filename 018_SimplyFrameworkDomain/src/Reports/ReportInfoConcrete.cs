/*
 * Gives a report its export name and title by looking up language strings from a file and ID
 * supplied at construction, and returns a fixed report ID.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
   /// <summary>this is intended to be the class for utilizaition by Simply Domian Report Generation facilities</summary>
   public abstract class ReportInfoConcrete : ReportInfo
   {
      private int m_reportID;
      private string m_exportNameID = "";
      private string m_reportTitleID = "";
      private string m_exportNameFile = "";
      private string m_reportTitleFile = "";

      public ReportInfoConcrete()
      {
      }

      /// <summary>
      /// Each name is a file and string ID pair passed to SimplyLanguage. The parameterless
      /// constructor leaves these empty and the report ID at zero.
      /// </summary>
      public ReportInfoConcrete(ReportOptionsModel    option, 
                                string                exportNameFile, 
                                string                exportNameID, 
                                string                reportTitleFile, 
                                string                reportTitleID,
                                int                   reportID)  : base(option)
      {
         m_exportNameID   = exportNameID;
         m_reportTitleID  = reportTitleID;
         m_exportNameFile = exportNameFile;
         m_reportTitleFile= reportTitleFile;

         m_reportID = reportID;
      }

      public override string ExportFileName
      {
         // The string is looked up on every read, so it follows the current language strings
         // rather than a value fixed at construction.
         get { return SimplyLanguage.Instance.GetString(m_exportNameFile, m_exportNameID); }
      }

      public override string ReportTitle
      {
         get { return SimplyLanguage.Instance.GetString(m_reportTitleFile, m_reportTitleID); }
      }

      public override int CreateReportID()
      {
         return m_reportID;
      }

   }
}
