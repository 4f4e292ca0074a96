/*
 * Supplies the child rows belonging to one account line, read through RcEntryGJProjectDLO and
 * keyed by a generated id and a line number. The key comes either from a parent
 * RcEntryGJAccountDHO at construction or from the two public setters, and each of them raises the
 * key-set flag. GetAllData checks that flag and the key values. A key with a zero part yields an
 * empty list without touching the database. A set key loads children by the lRCGenId and
 * nLineNumAc columns. With no key, loading falls back to the base class. AppendToWhereClause adds
 * the same two-column filter to a command text that the caller builds.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess.Collections
{
  public class RcEntryGJProjectDHODataSource : SimplyDHODataSource
  {
    private int m_rCGenIdRcEntryGJAccount;
    private short m_lineNumAcRcEntryGJAccount;
    /// <summary>
    /// Raised by the parent constructor or by either setter and never cleared; this flag, not the
    /// zero values of the two fields, records whether a key was given.
    /// </summary>
    private bool m_hasRcEntryGJAccountKeyBeenSet;

    #region Constructors

    public RcEntryGJProjectDHODataSource()
    : this(false)
    {
    }

    public RcEntryGJProjectDHODataSource(bool async) : base(async)
    {
    }

    public RcEntryGJProjectDHODataSource(RcEntryGJAccountDHO parent)
    : this(parent, false)
    {
    }

    /// <summary>
    /// Copies RCGenId and LineNum straight from the parent, so parent must not be null.
    /// </summary>
    public RcEntryGJProjectDHODataSource(RcEntryGJAccountDHO parent, bool async)
    : this(async)
    {
      m_rCGenIdRcEntryGJAccount = parent.RCGenId;
      m_lineNumAcRcEntryGJAccount = parent.LineNum;
      m_hasRcEntryGJAccountKeyBeenSet = true;
    }

    #endregion Constructors

    protected override Type ItemType
    {
      get
      {
        return(typeof(RcEntryGJProjectDHO));
      }
    }

    protected override EntityDLO DLO
    {
      get
      {
        return RcEntryGJProjectDLO.Instance;
      }
    }

    #region Children Properties

    public int RCGenIdRcEntryGJAccount
    {
      [DebuggerStepThrough]
      get
      {
        return(m_rCGenIdRcEntryGJAccount);
      }
      set
      {
        m_rCGenIdRcEntryGJAccount = value;
        m_hasRcEntryGJAccountKeyBeenSet = true;
      }
    }
    public short LineNumAcRcEntryGJAccount
    {
      [DebuggerStepThrough]
      get
      {
        return(m_lineNumAcRcEntryGJAccount);
      }
      set
      {
        m_lineNumAcRcEntryGJAccount = value;
        m_hasRcEntryGJAccountKeyBeenSet = true;
      }
    }
    public bool IsRcEntryGJAccountParentSet
    {
      get
      {
        return m_hasRcEntryGJAccountKeyBeenSet;
      }
    }

    #endregion

    #region Overridden Properties

    public override bool IsForNewParent
    {
      get
      {
        // True only when a key was given and either part is zero, e.g. RCGenId 5 with LineNum 0
        // counts as new; GetAllData then returns an empty list instead of querying.
        return (m_hasRcEntryGJAccountKeyBeenSet && m_rCGenIdRcEntryGJAccount == 0 || 
           m_hasRcEntryGJAccountKeyBeenSet && m_lineNumAcRcEntryGJAccount == 0);
      }
    }

    public override bool HasAParent
    {
      get
      {
        return (m_hasRcEntryGJAccountKeyBeenSet || m_hasRcEntryGJAccountKeyBeenSet);
      }
    }

    #endregion

    #region Overridden Methods

    public override void AppendToWhereClause(IDbCommand command, StringBuilder builder, 
      bool isFirstClause)
    {
      // Adds nothing when no key is set. When other clauses come before it, the pair is written as
      // " AND ( lRCGenId = ?lRCGenId AND nLineNumAc = ?nLineNumAc)" so it binds as one term; as
      // the first clause it is written bare. Parameter names must match the placeholders in the
      // text.
      if(m_hasRcEntryGJAccountKeyBeenSet)
      {
        if(!isFirstClause)
        {
          builder.Append(" AND (");
        }
        builder.Append(" lRCGenId = ?lRCGenId");
        EntityDLO.AddParameter(command, false, "?lRCGenId", DbType.Int32, m_rCGenIdRcEntryGJAccount);
        builder.Append(" AND");
        builder.Append(" nLineNumAc = ?nLineNumAc");
        EntityDLO.AddParameter(command, false, "?nLineNumAc", DbType.Int16, m_lineNumAcRcEntryGJAccount);
        if(!isFirstClause)
        {
          builder.Append(")");
        }
      }
    }

    public override IEnumerable GetAllData(EntitySortOrder filter)
    {
      IEnumerable items = null;
      // A new-parent key short-circuits to an empty ArrayList, so no operation is opened.
      if(IsForNewParent)
      {
        items = new ArrayList();
      }
      else
      {
        string[] columns = null;
        KeyInfoBase key = null;

        #region Build Key

        if(IsRcEntryGJAccountParentSet)
        {
          columns = new string[] { "lRCGenId", "nLineNumAc" };
          key = new KeyInfo<RCGenLKey>(new RCGenLKey(m_rCGenIdRcEntryGJAccount, m_lineNumAcRcEntryGJAccount));
        }

        #endregion Build Key

        if(key != (null))
        {
          // The operation is opened before loading and released in finally, so it is given back
          // even when LoadChildrenOf throws.
          try
          {
            Operation.Open();
            items = RcEntryGJProjectDLO.Instance.LoadChildrenOf(key, columns, Operation);
          }
          finally
          {
            ReleaseOperation();
          }
        }
        else
        {
          // With no key, the base class loads the data; filter is passed on only on this path.
          items = base.GetAllData(filter);
        }
      }
      return(items);
    }

    #endregion
  }
}
