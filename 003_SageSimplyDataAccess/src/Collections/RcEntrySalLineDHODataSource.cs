using System;
using System.Data;
using System.Text;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Defines a collection data source for RcEntrySalLine collections.
    /// </summary>
  public class RcEntrySalLineDHODataSource : SimplyDHODataSource
  {
    /// <summary>
    /// Holds the parent RCSalId used to filter loaded lines; it only takes effect once the flag
    /// below is set, so a value of 0 alone does not mean "no filter".
    /// </summary>
    private int        m_rCSalIdRcEntrySal = 0;
    /// <summary>
    /// Set by the parent constructor or the RCSalIdRcEntrySal setter and never cleared, so a data
    /// source once tied to a parent stays filtered for its lifetime.
    /// </summary>
    private bool       m_hasRcEntrySalKeyBeenSet = false;

      /// <summary>
      /// Creates an empty RcEntrySalLineDHODataSource.
      /// </summary>
    public RcEntrySalLineDHODataSource() : this(false)
    {}

      /// <summary>
      /// Creates an empty RcEntrySalLineDHODataSource that operates in the specified 
      /// fashion.
      /// </summary>
      /// <param name="async">If true, operates in an asynchronous 
      /// fashion.</param>
    public RcEntrySalLineDHODataSource(bool async) : base(async)
    {}

      /// <summary>
      /// Creates a RcEntrySalLineDHODataSource that will load all RcEntrySalLine objects that are 
      /// associated with the specified RcEntrySalDHO object.
      /// </summary>
      /// <param name="parent">The RcEntrySalDHO object whose children 
      /// RcEntrySalLines will be loaded.</param>
    public RcEntrySalLineDHODataSource(RcEntrySalDHO parent) : this(parent, false)
    {}

      /// <summary>
      /// Creates a RcEntrySalLineDHODataSource that will load all RcEntrySalLine objects that are 
      /// associated with the specified RcEntrySalDHO object.
      /// </summary>
      /// <param name="parent">The RcEntrySalDHO object whose children 
      /// RcEntrySalLines will be loaded.</param>
      /// <param name="async">If true, operates in an asynchronous 
      /// fashion.</param>
    public RcEntrySalLineDHODataSource(RcEntrySalDHO parent, bool async) : this(async)
    {
        // The parent's ID is read here, so a null parent throws before the key flag is set.
        m_rCSalIdRcEntrySal = parent.ID;
        m_hasRcEntrySalKeyBeenSet = true;
    }

    /// <summary>
    /// Gets the type of the RcEntrySalLine DHO object for this data source.
    /// </summary>
    /// <value>
    /// The RcEntrySalLine DHO type.
    /// </value>
    protected override Type ItemType
    {
        get { return typeof(RcEntrySalLineDHO); }
    }

    /// <summary>
    /// Gets the data logic object, specified as an EntityDLO, that operates 
    /// directly on the RcEntrySalLine DEO to fulfill the requests of this 
    /// data source.
    /// </summary>
    /// <value>
    /// The EntityDLO object that serves this 
    /// data source.
    /// </value>
    protected override EntityDLO DLO
    {
        get { return RcEntrySalLineDLO.Instance; }
    }

    /// <summary>
    /// Gets or sets the parent identifier that filters all returned RcEntrySalLine objects
    /// to only those having this RCSalId value.
    /// </summary>
    /// <value>
    /// An int value that filters all returned RcEntrySalLine objects
    /// by the RCSalId property.
    /// </value>
    public int RCSalIdRcEntrySal
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return m_rCSalIdRcEntrySal; }
      set
      {
        // Assigning any value, including 0, marks the parent as set; 0 then makes IsForNewParent
        // true and loads return an empty list.
        m_rCSalIdRcEntrySal        = value;
        m_hasRcEntrySalKeyBeenSet = true;
      }
    }

    /// <summary>
    /// Gets whether the parent value has been set for this RcEntrySalLineDHODataSource 
    /// or not.
    /// </summary>
    /// <value>True if a parent value has been set, false otherwise.
    /// </value>
    public bool IsRcEntrySalParentSet
    {
      get { return m_hasRcEntrySalKeyBeenSet; }
    }

      /// <summary>
      /// Gets whether the data source is setup to load all data for its
      /// "parent" or not.  For example, if the datasource is for a child datasource
      /// it may be constructed, populated, and used for insertion of new data.  Or
      /// it may be constructed and populated, but the parent would be chosen from a
      /// list at a later time.
      /// </summary>
    public override bool IsForNewParent
    {
      // A parent whose key is still 0 has not been saved, so it can have no stored lines;
      // GetAllData returns an empty list instead of querying.
      get { return m_hasRcEntrySalKeyBeenSet && m_rCSalIdRcEntrySal == 0; }
    }

    /// <summary>
    /// Gets whether this RcEntrySalLineDHODataSource is for data
    /// that has a parent object.  This flag is usually set in conjunction 
    /// with the RcEntrySalLineDHODataSource.IsForNewParent property.
    /// </summary>
    public override bool HasAParent
    {
        get { return m_hasRcEntrySalKeyBeenSet; }
    }

      /// <summary>
      /// Overridden.  Appends the parent indices to the WHERE clause builder and
      /// command.
      /// </summary>
    public override void AppendToWhereClause(IDbCommand command, StringBuilder builder, bool isFirstClause)
    {
      // With no parent key the WHERE clause is left untouched and every line of every entry can be
      // returned.
      if (m_hasRcEntrySalKeyBeenSet)
      {
        // When other clauses precede this one, the filter is joined with AND and wrapped in
        // parentheses so it binds as one condition.
        if (!isFirstClause)
        {
          builder.Append(" AND (");
        }

        // if specified, also add filter on parent table index(es):
        builder.Append(" lRCSalId = ?lRCSalId");

        // The parent ID goes in as a parameter rather than being pasted into the SQL text.
        EntityDLO.AddParameter(command, false, "?lRCSalId", DbType.Int32, m_rCSalIdRcEntrySal);
        if (!isFirstClause)
        {
            builder.Append(")");
        }
      }
    }

    /// <summary>
    /// Overridden.  Used for fetching and populating the data source from the
    /// datasource.  This implementation uses LoadChildrenOf when the
    /// filter value has RCSalId set.
    /// </summary>
    /// <returns>An IEnumerable list of objects.</returns>
    public override IEnumerable GetAllData(EntitySortOrder filter)
    {
      IEnumerable list = null;

      // Checked first: a new, unsaved parent gets an empty ArrayList without opening the
      // operation.
      if (IsForNewParent)
        list = new ArrayList();
      else
      {
        string [] loadColumns = null;
        KeyInfoBase key    = null;

        if (IsRcEntrySalParentSet)
        {
          loadColumns    = new string[1];
          loadColumns[0]  = "lRCSalId";
          key             = new KeyInfo<int>(m_rCSalIdRcEntrySal);
        }

        // key is non-null only when a parent was set, so this branch loads one entry's lines and
        // the else branch loads all data through the base filter.
        if (key != null)
        {
          try
          {
            // The operation is opened just for this load and released in finally even when
            // LoadChildrenOf throws.
            Operation.Open();
            list = RcEntrySalLineDLO.Instance.LoadChildrenOf(key, loadColumns, Operation);
          }
          finally
          {
            ReleaseOperation();
          }
        }
        else
        {
          list = base.GetAllData(filter);
        }
      }

      return list;
    }
  }
}
