/*
 * Describes the REGL financial report to the report framework: its localized export file name and
 * title, its column set, its fixed report id and the builder that produces it. The options model
 * is only passed to the base class, and each override builds a new object or looks up a string on
 * every call.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;


namespace Simply.Domain.Reports.FinancialReports.REGL
{
	public class REGLReportInfo : ReportInfo
	{
		public REGLReportInfo(ReportOptionsModel option) : base(option) { }

		public override string ExportFileName
		{
			get
			{
				return SimplyLanguage.Instance.GetString(LangFolders.Expfiles, LangKeys.REGL_FILE);
			}
		}
		
		public override string ReportTitle 
		{ 
			get { return SimplyLanguage.Instance.GetString(LangFolders.regl, LangKeys.REGLREPTITLE); } 
		}

		/// <summary>
		/// Returns a new list holding one REGLReportColumns instance, so each caller gets its own
		/// collection.
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList CreateReportColumnsColl()
		{
            IBasicList reportColumnsCollection = new BasicList<ReportColumns>();
			
            reportColumnsCollection.Add(new REGLReportColumns());
            
            return reportColumnsCollection;
		}

		/// <summary>
		/// Fixed id for this report; it does not depend on the options passed in.
		/// </summary>
		public override int CreateReportID()
		{
			return 290;
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new REGLReportBuilder();
		}
	}
}
