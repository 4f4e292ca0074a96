using System;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
	/// <summary>
	/// Contains information needed to print a given line in the Project Budget Report.
	/// </summary>
	public class ProjectActualBudgetDetailRptLine : ProjectActualBudgetRptLine, IReportRow
	{
		private int m_acctNum;
		private int m_deptId;
		private bool m_headerRow;

		/// <summary>
		/// The account number for this project actual or budget info.
		/// </summary>
		public int AccountNumber
		{
			get { return m_acctNum; }
			set { m_acctNum = value; }
		}

		/// <summary>
		/// The department ID for this project actual or budget info.
		/// </summary>
		public int DepartmentID
		{
			get { return m_deptId; }
			set { m_deptId = value; }
		}

		private string m_acctNumString = "";

		/// <summary>
		/// The account number for this project actual or budget info.
		/// </summary>
		public string AccountNumberString
		{
			get { return m_acctNumString; }
			set { m_acctNumString = value; }
		}

		/// <summary>
		/// Section header text in upper case. TotalDescription uses the same string in normal case
		/// for the total row.
		/// </summary>
		public string GroupDescription
		{
			get { return SimplyLanguage.Instance.GetString( "Projrep",  IsRevenue ? "PRJRREVSTR" : "PRJREXPSTR" ).ToUpper(); }
		}

		public string TotalDescription
		{
			get { return SimplyLanguage.Instance.GetString( "Projrep", IsRevenue ? "PRJRREVSTR" : "PRJREXPSTR" ); }
		}

		public bool IsGroupHeaderOnly
		{
			get { return m_headerRow; }
			set { m_headerRow = value; }
		}
		/// <summary>
		/// Always false, so header-only rows never carry totals.
		/// </summary>
		public bool IsGroupHeaderOnlyIncludeTotals
		{
			get { return false; }
		}
		#region Override
		/// <summary>
		/// Exposes the extra properties by name for grouping, sorting and display. Other names fall
		/// through to the base row.
		/// </summary>
		public override object GetPropertyValue( string property )
		{
			switch ( property )
			{
				case "AccountNumber":
					return AccountNumber;
				case "DepartmentID":
					return DepartmentID;
				case "AccountNumberString":
					return AccountNumberString;
				case "GroupDescription":
					return GroupDescription;
				case "TotalDescription":
					return TotalDescription;
				case "IsGroupHeaderOnly":
					return IsGroupHeaderOnly;
				default:
					return base.GetPropertyValue( property );
			}
		}
		#endregion Override
	}
}
