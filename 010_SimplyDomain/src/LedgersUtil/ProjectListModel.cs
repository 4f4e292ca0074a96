/*
 * Connects LedgerListModel to the project singletons: ProjectListRecMgr for records,
 * ProjectLedgerObserver for change events, and UserPreference for the bypass-search setting. The
 * base constructor loads the list and registers with the observer.
 */
using System;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using System.Collections.Generic;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.LedgersUtil
{
/// <summary>
/// Project List Model implementation.
/// </summary>
public class ProjectListModel : LedgerListModel
{
	public ProjectListModel() : base(ProjectListRecMgr.Instance)
	{
	}

	public ProjectListModel(bool includeInactive) : base(ProjectListRecMgr.Instance, includeInactive)
	{
	}

	public ProjectListModel(IListRecFilter filter) : base(ProjectListRecMgr.Instance, filter)
	{		
	}

    public override LedgerObserver LedgerObserver
    {
        get { return ProjectLedgerObserver.Instance;  }
    }
    /// <summary>
    /// Stored in the shared user preferences; the base SaveBypassSearch toggles it inside a
    /// transaction.
    /// </summary>
    public override bool DefaultBypassSearch
    {
        get
        {
            return UserPreference.Instance.BypassSearchProject;
        }
        set
        {
            UserPreference.Instance.BypassSearchProject = value;
        }
    }

	public override int ModuleID
	{
		get
		{
			return 5;
		}
	}

    protected override Type BindingClassType
    {
        get { return typeof(ProjectListRec); }
    }

	protected override string AddOnStringID
	{
		get { return "FINDCREATEPRJ"; }
	}

	/// <summary>
	/// Same instance the constructors pass to the base, so ListRecManager and ListRecordManager
	/// refer to one manager.
	/// </summary>
	protected override ListRecMgr ListRecManager
	{
	    get
	    {
	        return ProjectListRecMgr.Instance;
	    }
	}

	protected override string StringIDForSetActiveMsg()
	{
		return "ALRTNOLOADPROJINACT";
	}
}//class ProjectListModel

}
