namespace Simply.Domain.Journals.ProjectAlloc
{
  using Sage.Simply.Common;
  using Sage.Simply.Common.Interfaces;
  using Sage.Simply.DataTypes;
  using Sage.Simply.Domain.Entities;
  using Sage.Simply.Domain.Entities.Support;
  using System.Collections;

  /// <summary>
  /// This is our data grid binding class for project allocations
  /// </summary>
  public class ProjectAllocLineGrid : DataGridLine, IObjectWithID, Sage.Simply.Domain.Entities.Support.IAllocate
  {
    /// <summary>
    /// Project Allocation Line (input from the data Model)
    /// </summary>
    private ProjectAllocLine m_allocLine;

    private ProjectAllocModel m_model;

    /// <summary>
    /// Initializes a new instance of the ProjectAllocLineGrid class.
    /// </summary>
    /// <param name="allocLine">The alloc line.</param>
    /// <param name="model">The model.</param>
    public ProjectAllocLineGrid (ProjectAllocLine allocLine, ProjectAllocModel model)
    {
      // The grid edits a clone, so changes never touch the caller's line until the model uses
      // AllocLine.
      m_allocLine = allocLine.Clone () as ProjectAllocLine;
      m_model = model;
    }

    /// <summary>
    /// Gets and sets the Allocation Model
    /// </summary>
    public ProjectAllocModel AllocModel
    {
      get { return m_model; }
      set { m_model = value; }
    }

    /// <summary>
    /// Gets or sets the project ID.
    /// </summary>
    public int ProjectID
    {
      get
      {
        return m_allocLine.ProjectID;
      }

      set
      {
        // The edit flag is set only when the value really changes; assigning the same value leaves
        // IsEdited as it was.
        bool editState = m_allocLine.ProjectID != value;
        m_allocLine.ProjectID = value;
        if (editState)
        {
          IsEdited = true;
        }
      }
    }

    /// <summary>
    /// Gets or sets the allocation amount.
    /// </summary>
    public Sage.Simply.Domain.Entities.Money Amount
    {
      get
      {
        return m_allocLine.Amount;
      }

      set
      {
        bool editState = m_allocLine.Amount != value;
        m_allocLine.Amount = value;
        // In Amount mode the percent is derived from the amount and truncated to 2 decimals, not
        // rounded. For example, 33.337 of 100 gives 33.33. An amount to allocate of zero reaches
        // the division unguarded.
        if (AllocationMethod == ProjAllocMethod.Amount && !m_model.AllocEntireJour)
        {
          // The percent is computed from the new amount just assigned above.
          m_allocLine.Percent = MiscDll.DiscardDecs(Amount.Amount / m_allocLine.JourLineToAlloc.AmountToAlloc.Amount * 100, 2);
        }
        if (editState)
        {
          IsEdited = true;
        }
      }
    }

    /// <summary>
    /// Gets or sets the percentage.
    /// </summary>
    public double Percent
    {
      get
      {
        return m_allocLine.Percent;
      }

      set
      {
        bool editState = m_allocLine.Percent != value;
        m_allocLine.Percent = value;
        // In Percent mode, or when the whole journal is allocated, changing the percent makes the
        // model recompute the amounts of all lines.
        if (AllocationMethod == ProjAllocMethod.Percent || m_model.AllocEntireJour)
        {
          m_model.CalculateAmtFromPercent ();
        }
        if (editState)
        {
          IsEdited = true;
        }
      }
    }

    /// <summary>
    /// Gets the allocation line.
    /// </summary>
    public ProjectAllocLine AllocLine
    {
      get { return m_allocLine; }
      set { m_allocLine = value; }
    }

    /// <summary>
    /// Helper distinguishes allocation method.
    /// </summary>
    private ProjAllocMethod AllocationMethod
    {
      get { return m_allocLine.JourLineToAlloc.JournalToAlloc.AllocationMethod; }
    }

    /// <summary>
    /// Gets our internal collection of Project allocation lines
    /// </summary>
    protected override IList LinesCollection
    {
      get
      {
        return m_model.ProjAllcLines;
      }
    }

    /// <summary>
    /// Helper to determine of project alloc line has no amounts entered in quantity or amount.
    /// </summary>
    /// <returns>True if no amounts.</returns>
    public bool HasNoAmount ()
    {
      // A line counts as having no amount only if both the amount and the percent are zero.
      return (Amount.Zero () && Percent == 0.0);
    }

    /// <summary>
    /// Called to remove a line at some position
    /// </summary>
    /// <param name="position">Where to remove</param>
    /// <returns>Whether successful</returns>
    public override bool RemoveDataGridLineAtPosition (int position)
    {
      // The model's line list is changed only after the base removal succeeds, which keeps the two
      // in step.
      if (!base.RemoveDataGridLineAtPosition (position))
      {
        return false;
      }
      m_model.ProjAllcLines.RemoveAt (position);
      return true;
    }

    /// <summary>
    /// This method is called when the underlying collection has to add a new line in a new spot.
    /// </summary>
    /// <param name="position">Where to put.</param>
    /// <returns>The line that is added</returns>
    public override DataGridLine AddDataGridLineAtPosition (int position)
    {
      return m_model.AddOneAllocLineAtPosition (position);
    }

    /// <summary>
    /// Determines whether this instance is empty.
    /// </summary>
    /// <returns>True if empty</returns>
    public override bool IsEmpty ()
    {
      return m_allocLine.IsEmpty ();
    }

    #region IAllocate Members

    /// <summary>
    /// Gets the ID that identifies the object
    /// </summary>
    public int ID
    {
      // A line is identified by its project, so two lines with the same project share one ID.
      get { return ProjectID; }
    }

    /// <summary>
    /// Gets Amount Allocated to the row on the JournalLine (interface member).
    /// </summary>
    public Money AmountAllocated
    {
      get { return Amount; }

      set { Amount = value; }
    }

    #endregion
  }
}
