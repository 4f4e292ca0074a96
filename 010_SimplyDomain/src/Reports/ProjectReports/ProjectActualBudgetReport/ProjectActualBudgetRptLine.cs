using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports.CustomSummaries;

namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
  /// <summary>
  /// Report Line class for Project Actual Budget Report
  /// </summary>
  public class ProjectActualBudgetRptLine : IPropValLookup, IRevExpRptLine
  {
    private int m_projectID;
    private string m_projectName;
    private string m_description;
    private bool m_isRevenue;
    /// <summary>
    /// Amounts default to zero when a project has no actual or budget data for the range.
    /// </summary>
    private double m_actualAmount;
    private double m_budgetedAmount;

    /// <summary>
    /// Gets or sets the project ID.
    /// </summary>
    /// <value>The project ID.</value>
    public int ProjectID
    {
      get { return m_projectID; }
      set { m_projectID = value; }
    }

    /// <summary>
    /// Gets or sets the name of the project.
    /// </summary>
    /// <value>The name of the project.</value>
    public string ProjectName
    {
      get { return m_projectName; }
      set { m_projectName = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is revenue.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if this instance is revenue; otherwise, <c>false</c>.
    /// </value>
    public bool IsRevenue
    {
      // Marks the revenue line of a project's pair; the other line of the pair is expense.
      get { return m_isRevenue; }
      set { m_isRevenue = value; }
    }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>The description.</value>
    public string Description
    {
      get { return m_description; }
      set { m_description = value; }
    }

    /// <summary>
    /// Gets or sets the actual amount.
    /// </summary>
    /// <value>The actual amount.</value>
    public double ActualAmount
    {
      get { return m_actualAmount; }
      set { m_actualAmount = value; }
    }

    /// <summary>
    /// Gets or sets the budgeted amount.
    /// </summary>
    /// <value>The budgeted amount.</value>
    public double BudgetedAmount
    {
      get { return m_budgetedAmount; }
      set { m_budgetedAmount = value; }
    }

    /// <summary>
    /// Gets the value of a passed-in property.
    /// </summary>
    /// <param name="property">Property to get value for.</param>
    /// <returns>Property value.</returns>
    public virtual object GetPropertyValue(string property)
    {
      // Known names are answered directly for speed; any other name falls back to reflection,
      // which also asserts.
      switch (property)
      {
        case "ProjectID":
          return ProjectID;
        case "ProjectName":
          return ProjectName;
        case "IsRevenue":
          return IsRevenue;
        case "Description":
          return Description;
        case "ActualAmount":
          return ActualAmount;
        case "BudgetedAmount":
          return BudgetedAmount;
        default:
          return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
      }
    }
  }
}
