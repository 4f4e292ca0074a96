using System;
using System.Text;

namespace Simply.Domain.Reports.ProjectReports
{
	/// <summary>
	/// Holds data for one line of a Project Income Summary Report
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("{ToString()}")]
	public class ProjectIncomeSumRptLine : ProjectIncomeRptLineBase
	{
		#region Properties

		private double m_revenue;
		private double m_expense;
		private bool m_isRevenue;

		/// <summary>
		/// Retrieves revenue, expense info for a project
		/// </summary>
		public double Revenue
		{
			get { return m_revenue; }
			set { m_revenue = value; }
		}

		public double Expense
		{
			get { return m_expense; }
			set { m_expense = value; }
		}

		public bool IsRevenue
		{
			get { return m_isRevenue; }
			set { m_isRevenue = value; }
		}
		#endregion

		/// <summary>
		/// Overrides the base class to GetPropertyValue. Allows for retrieving property values by string.
		/// </summary>
		public override object GetPropertyValue(string property)
		{
			// Revenue and Expense are looked up by name for the columns and summaries; other names
			// go to the base line.
			switch (property)
			{
				case "Revenue":
					{
						return Revenue;
					}
				case "Expense":
					{
						return Expense;
					}
				default:
					{
						return base.GetPropertyValue(property);
					}
			}
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("Project: ");
			builder.Append(ProjectName);
			builder.Append(", Acct#: ");
			builder.Append(AccountNum);
			builder.Append(", AcctName: ");
			builder.Append(AccountName);
			builder.Append(", DeptID: ");
			builder.Append(DeptID);
			builder.Append(", DeptName: ");
			builder.Append(DeptName);
			builder.Append(", Revenue: ");
			builder.Append(Revenue);
			builder.Append(", Expense: ");
			builder.Append(Expense);
			return builder.ToString();
		}
	}
}
