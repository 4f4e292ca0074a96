/*
 * Sets up the time slip allocation report to group first by project and then by employee. The
 * shared builder calls the two group-from-row methods to turn each TSAllocRptData row into the
 * outer and inner group keys. FirstCategory and SecondCategory give the project and employee
 * selection lists for those two levels. The summary and detail report-info factories and
 * CreateReportTypeID tie this variant to the PROJ book ID and the project allocation report type
 * constants.
 */
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Support;

namespace Simply.Domain.Reports.TimeBilling.TimeSlipAlloc
{
	public class TimeSlipAllocProjOptions : TimeSlipAllocOptions
	{
		

		#region IReportOptionsModel Members

		public override Support.GroupedDataObjects GetFirstGroupFromDataRow(Sage.Simply.Domain.Entities.Reports.TSAllocRptData data)
		{
			return new Simply.Domain.Reports.Support.GroupedDataObjects(data.ProjectName, data.ProjId, Sage.Simply.Common.SIMPLY_BOOK_ID.PROJ);
		}

		public override Support.GroupedDataObjects GetSecondGroupFromDataRow(Sage.Simply.Domain.Entities.Reports.TSAllocRptData data)
		{
			return new Simply.Domain.Reports.Support.GroupedDataObjects(data.EmpName, data.EmpId, Sage.Simply.Common.SIMPLY_BOOK_ID.EMP);
		}


		public override Support.SelectCategory FirstCategory()
		{
			return ProjCategory;
		}

		public override Support.SelectCategory SecondCategory()
		{
			return EmpCategory;
		}

		/// <summary>
		/// False tells the builder that project, not employee, is the outer group;
		/// TimeSlipAllocReportBuilder passes this value straight into the data list Load call.
		/// </summary>
		public override bool IsFirstGroupEmployee
		{
			get
			{
				return false;
			}
		}


		public override string ReportOptionsTitle
		{
			get
			{
				return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("TimeRep", "TBR_ALLOBYPRJ");
			}
		}

		protected override ReportInfo CreateSummaryReportInfo()
		{
			// The summary and detail variants share the PROJ book ID but use different export file
			// keys, title keys and report type constants.
			return new TimeSlipAllocSumReportInfo(this, "Expfiles", "TSALLOPRJSUM_FILE", "TimeRep", "TBR_ALLOBYPRJSUM", (int)ReportType.TIME_SLIP_ALLOC_PRJ, Sage.Simply.Common.SIMPLY_BOOK_ID.PROJ);
		}


		protected override ReportInfo CreateDetailReportInfo()
		{
			return new TimeSlipAllocDetReportInfo(this, "Expfiles", "TSALLOPRJDET_FILE", "TimeRep", "TBR_ALLOBYPRJDET", (int)ReportType.TIME_SLIP_ALLOC_PRJ_DET, Sage.Simply.Common.SIMPLY_BOOK_ID.PROJ);
		}

        protected override int CreateReportTypeID()
        {
            return (int)ReportType.TIME_SLIP_ALLOC_PRJ;
        }
		#endregion

        
       
	}
}
