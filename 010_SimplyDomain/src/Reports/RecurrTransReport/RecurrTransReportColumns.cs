/*
 * Defines the five columns of the recurring-entries report: an ID enum, index constants tying sort
 * and filter fields to columns, fixed widths, and InitDefault, which registers each column with
 * its localized header and format strings. Clone and Equals add nothing beyond the base copy and
 * comparison.
 */
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.RecurrTransReport
{
	/// <summary>
	/// Summary description for ReportColumns.
	/// </summary>
	public class RecurrTransReportColumns : ReportColumns
	{
		#region Column identifiers
		/// <summary>
		/// The enum order fixes the numeric IDs, 0 for type through 4 for due date; the builder
		/// casts SimplyReportColumn.ID back to this enum, so reordering changes which property each
		/// column shows.
		/// </summary>
		public enum ColumnID
		{
			RecurrTransType,
			Description,
			Frequency,
			LastProcessDate,
			DueDate
		}

		// the column each sort/filter field belongs to
		public const int TYPE_INDEX = (int)ColumnID.RecurrTransType;
		/// <summary>
		/// These mirror the enum values, so a sort or filter field tagged with an index resolves to
		/// the same column ID that the builder looks up.
		/// </summary>
		public const int DESCRIPTION_INDEX = (int)ColumnID.Description;
		public const int FREQUENCY_INDEX = (int)ColumnID.Frequency;
		public const int LASTPROCESSED_INDEX = (int)ColumnID.LastProcessDate;
		public const int DUEDATE_INDEX = (int)ColumnID.DueDate;
		#endregion

		#region Column widths
		/// <summary>
		/// Widths are passed unchanged into each SimplyReportColumn in InitDefault.
		/// </summary>
		const int RecurrTransTypeWidth = 25;
		const int DescriptionWidth = 35;
		const int FrequencyWidth = 18;
		const int LastProcessDateWidth = 24;
		const int DueDateWidth = 22;

		#endregion

		#region Initialization
		/// <summary>
		/// Reads each header string from the rpt_options section and each format string from the
		/// Rcentry section, then adds the columns in enum order. Every column is left-aligned in
		/// both alignment arguments, and the ID is passed as both leading arguments.
		/// </summary>
		public override void InitDefault()
		{
			string rcTypeXml = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_RECURRENTRIESSUM_TYPE");
            string descriptionXml = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_RECURRENTRIESSUM_DESC");
            string frequencyXml = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_RECURRENTRIESSUM_FREQ");
            string lastProcessDateXml = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_RECURRENTRIESSUM_LASTPROC");
            string dueDateXml = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_RECURRENTRIESSUM_DUEDATE");
            
            string formatRcTypeXml = SimplyLanguage.Instance.GetString("Rcentry", "RECURRENTRIES_TYPE");
            string formatDescriptionXml = SimplyLanguage.Instance.GetString("Rcentry", "RECURRENTRIES_DESC");
            string formatFrequencyXml = SimplyLanguage.Instance.GetString("Rcentry", "RECURRENTRIES_FREQ");
            string formatLastProcessDateXml = SimplyLanguage.Instance.GetString("Rcentry", "RECURRENTRIES_LASTPROC");
            string formatDueDateXml = SimplyLanguage.Instance.GetString("Rcentry", "RECURRENTRIES_DUEDATE");

			AllColumns.Add(new SimplyReportColumn((int)ColumnID.RecurrTransType, (int)ColumnID.RecurrTransType,
				RecurrTransTypeWidth, rcTypeXml, formatRcTypeXml, HAlign.Left, HAlign.Left));

			AllColumns.Add(new SimplyReportColumn((int)ColumnID.Description, (int)ColumnID.Description,
				DescriptionWidth, descriptionXml, formatDescriptionXml, HAlign.Left, HAlign.Left));

			AllColumns.Add(new SimplyReportColumn((int)ColumnID.Frequency, (int)ColumnID.Frequency,
				FrequencyWidth, frequencyXml, formatFrequencyXml, HAlign.Left, HAlign.Left));

			AllColumns.Add(new SimplyReportColumn((int)ColumnID.LastProcessDate, (int)ColumnID.LastProcessDate,
				LastProcessDateWidth, lastProcessDateXml, formatLastProcessDateXml, HAlign.Left, HAlign.Left));

			AllColumns.Add(new SimplyReportColumn((int)ColumnID.DueDate, (int)ColumnID.DueDate,
				DueDateWidth, dueDateXml, formatDueDateXml, HAlign.Left, HAlign.Left));
		}
		#endregion

		#region Cloning
		/// <summary>
		/// Creates a fresh instance and lets CopyTo fill it, so the clone keeps the derived type.
		/// </summary>
		public override object Clone()
		{
			// need to return a clone. override this method!
			RecurrTransReportColumns ret = new RecurrTransReportColumns();
			this.CopyTo(ret);
			return ret;
		}

		/// <summary>
		/// Beyond requiring the exact same type, equality rests entirely on base.Equals.
		/// </summary>
		public override bool Equals(object o)
		{
			if (o == null)
			{
				return false;
			}

			if (this.GetType() != o.GetType())
			{
				return false;
			}

			RecurrTransReportColumns compare = (RecurrTransReportColumns)o;

			if (!base.Equals(o))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// suppress the warning.
			return base.GetHashCode();
		}
		#endregion
	} // ReportColumns
} // name space
