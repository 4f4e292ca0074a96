using System;
using System.Collections; // interfaces
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.LedgersUtil
{
/// <summary>
/// Drop-down list kept in step with a list record manager. Synthetic rows (add-new, one-time)
/// always sit at the front with negative IDs, so they cannot collide with stored records.
/// </summary>
public abstract class LedgerListModel : ListItemCollection, IDisposable
{
/// <summary>
/// The unique Add On Id
/// </summary>
public const int ADD_NEW_ITEM = -4;
/// <summary>
/// Negative so it can never equal a stored record ID. The one-time row placed at the top uses this
/// value.
/// </summary>
public const int ADD_ONE_TIME_ITEM = -5;
/// <summary>
/// Marks a one-time entry added on the fly. It is appended at the end rather than sorted, and
/// LedgerListLostFocus must place it itself.
/// </summary>
public const int ADD_ONE_TIME_ITEM_FROM_CONTINUE = -6;

	private ListRecMgr m_listRecMgr;
	private IListRecFilter m_filter;

	private bool m_hasAddOnItem;
	private bool m_hasOneTimeItem;

	private bool m_useEnglish;

	private bool m_observing;

	private LedgerRecordEventHandler BeforeReloadEvent;
	private LedgerRecordEventHandler AfterReloadEvent;
	private LedgerRecordEventHandler AskForCreateEvent;
    
    public abstract LedgerObserver LedgerObserver
    {
        get;
    }

    public abstract bool DefaultBypassSearch
    {
        get;
        set;
    }

	public abstract int ModuleID
	{
		get;
	}

	// string for add on
	// one instance of an app probably only has on set of these lists
	// therefor in the app these could be instance ied.
	protected abstract string AddOnStringID
	{
		get;
	}

	protected abstract ListRecMgr ListRecManager
	{
		get;
	}

	protected abstract string StringIDForSetActiveMsg();

	protected LedgerListModel(ListRecMgr listRecMgr) : this(listRecMgr, true){}
	
	protected LedgerListModel(ListRecMgr listRecMgr, bool includeInactive) : this(listRecMgr, new ListRecFilter(includeInactive)){}
	
	protected LedgerListModel(ListRecMgr listRecMgr, IListRecFilter filter) : this(listRecMgr, filter, false){}
	
	protected LedgerListModel(ListRecMgr listRecMgr, IListRecFilter filter, bool hasOneTime)
	{
		// The collection must exist before Load fills it. Registration comes last, so observer
		// events cannot reach a half-built model.
		ListCollection = new BasicList<IListItem>();
		m_hasOneTimeItem = hasOneTime;
		m_listRecMgr = listRecMgr;
		m_filter = filter;
		Load();
		m_useEnglish = SimplyLanguage.Instance.UseEnglish();
		RegisterObservedEvents();
	}

	public event LedgerRecordEventHandler BeforeReload
	{
		add{ BeforeReloadEvent += value; }
		remove{ BeforeReloadEvent -= value; }
	}

	public event LedgerRecordEventHandler AfterReload
	{
		add{ AfterReloadEvent += value; }
		remove{ AfterReloadEvent -= value; }
	}

	public event LedgerRecordEventHandler AskForCreate
	{
		add{ AskForCreateEvent += value;}
		remove{ AskForCreateEvent -= value;}
	}

	

	public bool HasAddOnItem
	{
		get
		{
			return m_hasAddOnItem;
		}
		set
		{
			// Removal checks only index 0. If a one-time row was inserted in front, the add-new
			// row stays but the flag is still cleared.
			if(!m_hasAddOnItem && value == true)
				ListCollection.Insert(0,CreateAddOnListItem());
			else if(m_hasAddOnItem && value == false && ((IListItem)ListCollection[0]).ID == ADD_NEW_ITEM)
				ListCollection.RemoveAt(0);
			m_hasAddOnItem = value;
		}
	}

	public bool HasOneTimeItem
	{
		get
		{
			return m_hasOneTimeItem;
		}
		set
		{
		    // Inserting at 0 pushes an existing add-new row to index 1.
		    if(!m_hasOneTimeItem && value == true)
		        ListCollection.Insert(0,CreateOneTimeItem());
			else if(m_hasOneTimeItem && value == false && ((IListItem)ListCollection[0]).ID == ADD_ONE_TIME_ITEM)
		        ListCollection.RemoveAt(0);
			m_hasOneTimeItem = value;
		}
	}

	public ListRecMgr ListRecordManager
	{
		get
		{
			return m_listRecMgr;
		}
	}

	public IListRecFilter Filter
	{
		get
		{
			return m_filter;
		}
		set
		{
			m_filter = value;
			// Changing the filter rebuilds the list at once so it matches the new filter.
			Reload();
		}
	}

	/// <summary>
	/// During field entry the drop-down list will display the english list of strings for the ledger instead 
	/// of the localized version.  After the user finished typing searching the list for the selected record, 
	/// the english strings will be replaced by the localized version.
	/// </summary>
	public bool UseEnglish
	{
		get
		{
			return m_useEnglish;
		}
		set
		{
			m_useEnglish = value;
		}
	}

    protected virtual bool CanAskForCreate
	{
		get
		{
			return true;
		}
	}

	protected virtual string OneTimeRecName
	{
		get
		{
			return "";
		}
	}

	public void Dispose()
	{
		UnregisterObservedEvents();
	}

	public override IListItem FindItem(String findStr)
	{
		// An empty search finds nothing. In shared mode with auto-refresh, records are reloaded
		// only for the first typed character, not on every keystroke.
		if(findStr.Length == 0)
			return null;
		if(SimplySystem.Instance.SharedMode && UserPreference.Instance.AutoRefreshList &&
            findStr.Length <= 1)
			ListRecManager.ReloadLSTRecsForStatusChange();

	    return base.FindItem(findStr);
	}

	public void SaveBypassSearch(bool bypass)
    {
	    // No transaction is started when the value would not change. Because the transaction
	    // toggles the flag, it must only run when bypass differs from the current default.
	    if(bypass == DefaultBypassSearch)
			return;
        TransactionManager transactionManager = SimplySystem.Instance.TransactionManager;
        transactionManager.DoTransaction(new BoolTransactionMethod(ChangeByPassSearch));
	}
    private bool ChangeByPassSearch()
    {
        DefaultBypassSearch = !DefaultBypassSearch;
        return true;
    }
	/// <summary>
	/// This method can only be used when the prefer factory setting is on, which will allow
	/// this listmodel to do the database reading	
	/// </summary>
	public void Load()
	{
		Load(null);
	}

	/// <summary>
	/// This method will be used to locate the item based on the arguement.
	/// The arguement this method acceptable is defined by the derived Model.
	/// </summary> 
	/// <param name="key">The model defines object to be searched for.</param>
	/// <returns>The IListItem found</returns>
	public virtual IListItem FindItemByKey(Object key)
	{
	    if(key == null)
	        return null;

		// Skips index 0 when the add-new row is on, since its ID could never match a record key.
		for(int i =this.HasAddOnItem?1:0;i<ListCollection.Count;i++)
		{
	        if(ItemMatchKey(ListCollection[i],key))
	            return ListCollection[i] as IListItem;
		}
		return null;
	}
    
	// This method is used when field look up is blocked. (Making sure that the field value still valid)
	// Return: Allow to show the drop-down, Make sure the value is either from the database (not add on / onetime)

	/// <summary>
	/// This method should be called before show the drop-down.
	/// This method will out put a bool that determine whether 
	/// the listmodel should allow or disallow the drop-down.
	///
	/// This method should also be called when a field looking
	/// is blocked, and the system need to make sure the user
	/// input value is a valid one.
	/// </summary>
	/// <param name="input">Value to be validated</param>
	/// <returns>Input is valid.</returns>
	public virtual bool ValidatingInput(string input)
	{
	    return m_filter.ValidatingInput(input);
	}

	public void RegisterObservedEvents()
	{
		LedgerObserver.LedgerRecordAdded += new LedgerRecordEventHandler(LedgerAddedHandler);
		LedgerObserver.LedgerRecordRemoved += new LedgerRecordEventHandler(LedgerRemovedHandler);
		LedgerObserver.LedgerRecordChanged += new LedgerUpdateEventHandler(LedgerRecordChangedHandler);
		LedgerObserver.LedgerReloaded += new System.EventHandler(Reload);
		m_observing = true;
	}
	
	public void UnregisterObservedEvents()
	{
		LedgerObserver.LedgerRecordAdded -= new LedgerRecordEventHandler(LedgerAddedHandler);
		LedgerObserver.LedgerRecordRemoved -= new LedgerRecordEventHandler(LedgerRemovedHandler);
		LedgerObserver.LedgerRecordChanged -= new LedgerUpdateEventHandler(LedgerRecordChangedHandler);
		LedgerObserver.LedgerReloaded -= new System.EventHandler(Reload);
		m_observing = false;
	}
	
	/// <summary>
	/// This method will be used when the search string matches nothing in the current list.
	/// </summary>
	/// <param name="input">Value to be searched for.</param>
	/// <returns></returns>
	/// Find a ledger record matching input and return.
	/// Will find by List rec keys, and if not found, by name
	// Only when ledger type is multi instance
	public override IListItem FindItemByDisplayString(String input)
	{
        bool exists = false;
		return FindListItemByString(input, ref exists, false);
	}

	/// <summary>
	/// Called when a search for one ledger record failed.
	/// </summary>
	/// <param name="text">Value to be searched for.</param>
	/// <returns>The returned Ledger if input string matched a Ledger in the database.</returns>
	public IListItem LedgerListLostFocus(String text)
    {
        bool exists = false;
        IListItem found = FindListItemByString(text, ref exists, false);
        if(exists)
            return found;

        // A record is offered for creation only when the text is not an existing record, creation
        // is allowed, and someone handles AskForCreate. A handler that leaves ListRec null
        // cancels.
        if(ValidStringForCreateNew(text) && CanAskForCreate && AskForCreateEvent != null)
        {
            ListRec listRec = m_listRecMgr.CreateListRecInstance();
			listRec.Name = text;
			
			LedgerEventArgs e = new LedgerEventArgs(listRec);
 		    AskForCreateEvent(this, e);
			if(e.ListRec != null)
			{
				// check to see if created List Rec is the same one as existing list rec
				IListItem eListRec = ListRecManager.FindItemByDisplayString(e.ListRec.DisplayString);
				// If the handler's record already exists by display string, the existing entry is
				// used so no duplicate row appears.
				if(eListRec != null)
					e.ListRec = eListRec;
							
				// Normal records return at once. A continue-style one-time record returns only if
				// the filter let it be inserted.
				if(e.ListRec.ID != ADD_ONE_TIME_ITEM_FROM_CONTINUE || FillInNewListRec((ListRec)e.ListRec))
					return ConvertToListItem((ListRec)e.ListRec, text);
			}
        }
        return null;
	}
    public string GetAskForCreateQuestion()
	{
		String question = SimplyLanguage.Instance.GetString("Find", "FINDAOFQUES");
		return String.Format(question, m_listRecMgr.GetNameOfLedger());
	}

    
	public virtual IListItem CreateAddOnListItem()
	{
		return new ListItemBase(SimplyLanguage.Instance.GetString("Find", AddOnStringID), ADD_NEW_ITEM);
	}

	public IListItem CreateOneTimeItem()
	{
	    ListRec returnValue = m_listRecMgr.CreateListRecInstance();
		returnValue.ID = ADD_ONE_TIME_ITEM;
		returnValue.Name = OneTimeRecName;
		return returnValue;
	}

	public void AppendAddOnFlyOneTimeItem(String name)
	{
		ListRec listRec = m_listRecMgr.CreateListRecInstance();
		listRec.ID = ADD_ONE_TIME_ITEM_FROM_CONTINUE;
		listRec.Name = name;
		FillInNewListRec(listRec);
	}

	//Reloads the list records for the current list. Should only be called when a user has saved or created a new one. 
	public void ReloadForDropDown()
	{
	    try {if(UserPreference.Instance.AutoRefreshList) ListRecManager.ReloadLSTRecsForStatusChange(); } catch{}
	}
	

	public void ReloadToExcludeDuplicates(IBasicList list, Object currentLine)
	{
		Load();

        if (currentLine == null)
		    return;

        SimplyAssert.IsTrue(currentLine is Sage.Simply.Common.Interfaces.IObjectWithID, 
            "To use this method, has to realize IObjectWithID in your line object");
	    
		// Walks backwards so RemoveAt does not shift items not yet visited. The current line's own
		// item is always kept.
		for(int i = ListCollection.Count - 1; i >= 0; i--)
		{
            // For each item in the list collection
			IListItem item = (IListItem)ListCollection[i];
			if(item.ID != ((Sage.Simply.Common.Interfaces.IObjectWithID)currentLine).ID)
			{
				foreach(Sage.Simply.Common.Interfaces.IObjectWithID rec in list)
				{
                    // For each item in the given list
					if(rec.ID == item.ID) // there is a match, we should remove.
					{
						ListCollection.RemoveAt(i);
						break;
					}
				}
			}
		}
	}
	//assume filter have already been fixed.
	public virtual void Reload()
	{
	    Reload(null, new EventArgs());
	}

	/// <summary>
	/// This method is used to test the text without ui attachment to see for 
	/// sure whether this ledger record exists.
	/// </summary>
	/// <param name="input">Input value.</param>
	/// <param name="exists">A bool that used to determine whether the record can be found.</param>
	/// <param name="validItemOnly">Whether we should check if the found record matched the current filter.</param>
	/// <returns>The IListItem found.</returns>
	public virtual IListItem FindListItemByString(String input, ref bool exists, bool validItemOnly)
	{
	    ListRec listRec = m_listRecMgr.LedgerRecordExisting(input);

		exists = (listRec != null);
		if(!exists)
			return null;

		// A record that fails the filter is dropped when validItemOnly is set. Otherwise, only an
		// inactive record the user agrees to reactivate survives.
		if(!m_filter.IsValidListRecToFill(listRec))
		{
			if(validItemOnly)
				return null;
			else if(m_filter is ListRecFilter && MakeListRecValid(listRec) == null)
				return null;
		}
        else if(SimplySystem.Instance.SharedMode)
        {
            int ndx = 0;
            // In shared mode another user may have added the record, so it is inserted if it is
            // not already shown.
            if(!FindNdxForDisplayItem(listRec, ref ndx))
            {
                IListItem ExistingItem = FindById(listRec.ID);
                if(ExistingItem == null)
                    FillInNewListRec(listRec);
				else
					ExistingItem = listRec;
            }
        }
		
		if(listRec != null)
           	return ConvertToListItem(listRec, input);
		return null;

	}

	/// <summary>
	/// This method will load the ledger managed by the relating listrecmgr.
	/// </summary>
	/// <param name="selected">The already selected ledger item from the been loaded list</param>
	/// <param name="from">The Collection to do the loading from.</param>
	/// <returns>
	/// The found selected item.  Its better than do it in the caller because:
	/// 1. Performance: this method will load the data and do a search on it if Factory is on.
	/// 2. Caller may not know. e.g. FakeLedgerUtil.
	/// </returns>
	// assume selected is valid item! this method will not filter selected out.
        protected IListItem Load(IListItem selected, IBasicList from)
	{
	    // Detached while reloading the manager so the reload cannot fire LedgerReloaded back into
	    // this model and re-enter Load.
	    LedgerObserver.LedgerReloaded -= new EventHandler(Reload);
	    ReloadForDropDown();
	    if(m_observing)
	        LedgerObserver.LedgerReloaded += new EventHandler(Reload);

		IListItem returnValue = null;
		
        ListCollection.Clear();
	    
	    // The one-time row is inserted after the add-new row, at index 0, so when both are on it
	    // comes first.
	    if(this.HasAddOnItem)
			ListCollection.Insert(0,CreateAddOnListItem());

		if(this.HasOneTimeItem)
	        ListCollection.Insert(0,CreateOneTimeItem());

		foreach(ListRec listRec in from)
		{
		    if(!m_filter.IsValidListRecToFill(listRec))
		        continue;
					
			IListItem found = AddOneRecordIntoCollection(listRec, selected);
		    if(found != null)
				returnValue = found;
		}

	    return returnValue;
	}

    /// <summary>
    /// This method will load the list from the records of the relating listrecmgr.
    /// </summary>
    /// <param name="selected">The already selected ledger item.</param>
    /// <returns>The found selected item.</returns>
	private IListItem Load(IListItem selected)
	{
		return Load(selected, m_listRecMgr.ListCollection);
	}

    protected virtual bool ItemMatchKey(Object item, Object key)
    {
        // Assumes the key is a boxed int; other key types throw here.
        if((item as IListItem).ID == (int)key)
            return true;
        return false;
    }

    protected virtual IListItem ConvertToListItem(ListRec listRec, String text)
    {
        return listRec;
    }

    protected virtual IListItem AddOneRecordIntoCollection(ListRec listRec, IListItem selected)
    {
        ListCollection.Add(listRec);
        if(selected != null && listRec.ID == selected.ID)
            return listRec;
        return null;
    }

    protected virtual ListRec MakeListRecValid(ListRec listRec)
	{
	    if(m_filter is ListRecFilter)
        {
            ListRecFilter fil = (ListRecFilter)m_filter;
		    if(!fil.IncludeInactive && listRec.Inactive)
            {
                // Asks the user to reactivate. Returns null if refused, or if the record still
                // fails the filter afterwards.
                if(
                    !m_listRecMgr.AskIndAlertInActive(listRec, 
                    new SimplyString("Alert", StringIDForSetActiveMsg())))
                    return null;
                if(!m_filter.IsValidListRecToFill(listRec))
                    return null;
                FillInNewListRec(listRec);
                return listRec;
            }
            else 
                return null;
        }
        return null;
	}

    protected virtual bool ValidStringForCreateNew(string text)
    {
        return text.Length > 0;
    }

	protected virtual bool FillInNewListRec(ListRec listRec)
	{
		if(!m_filter.IsValidListRecToFill(listRec))
		    return false;

		int ndx = 0;
		// Add on or one time list is in the first place, there won't be any other
        // records before it.
		if(listRec.ID == ADD_ONE_TIME_ITEM_FROM_CONTINUE)
			ndx = this.ListCollection.Count;
        else
        {
            ndx = FindNdxByDisplayString(listRec);
        }
		//this is the place to insert, if the there is a duplicate item in the list, take care of it here
		InsertRecordAtPosition(listRec, ndx);

		return true;
	}

	//should return trur if the record is found false otherwise.
	protected virtual bool IsRecordInList(ListRec listRec, ref int index)
	{
		index = this.ListCollection.IndexOf(listRec);
		return (index >= 0 && index < this.ListCollection.Count);
	}

	protected virtual void RemoveRecordAtPosition(ListRec listRec, int index)
	{
		this.ListCollection.RemoveAt(index);
	}

	private void InsertRecordAtPosition(ListRec listRec, int position)
	{
		if(position < this.ListCollection.Count)
		{
			ListRec oldListRec = this.ListCollection[position] as ListRec;
			// A same-name row at the slot is resolved by ID: an incoming ID 0 is dropped, and an
			// existing ID 0 is replaced by the incoming record.
			if(oldListRec != null && String.Compare(oldListRec.Name, listRec.Name, true) == 0)
			{
				if(listRec.ID == 0)
					return;
				else if(oldListRec.ID == 0)
				{
					this.ListCollection[position] = listRec;
					return;
				}
			}
		}
		this.ListCollection.Insert(position, listRec);
	}
	
    /* Reloads the list with all the records from the database table. Used when a user has deleted
	 * or changed the active state of a record. During this method, if the currently selected record 
	 * is deleted, nothing will be selected. 
	 */
    private void Reload(object sender, System.EventArgs e)
    {
        // A reload raised by this model skips the before/after selection events. An external
        // reload keeps the selection, and a deleted selection ends up as null.
        if(sender != this)
            SetCurrentSelected(Load(GetCurrentSelected()));
        else
            Load();
    }
    
	// State informaiton	
    private void SetCurrentSelected(IListItem selected)
    {
		if(AfterReloadEvent != null)
			AfterReloadEvent(this, new LedgerEventArgs(selected));	
    }
    private IListItem GetCurrentSelected()
    {
		if(BeforeReloadEvent != null)
		{
            LedgerEventArgs e = new LedgerEventArgs();
            BeforeReloadEvent(this, e);
			return e.ListRec;
		}
        return null;
    }
	/// <summary>
	/// Implemented as remove-old then insert-new, so a rename lands in its new sorted position. The
	/// selection is captured first and restored afterwards.
	/// </summary>
	private void LedgerRecordChangedHandler(object sender, LedgerUpdateEventArgs e)
	{
		//Remember currently selected
		IListItem selected = GetCurrentSelected();

		RemoveListRecFromCollection((ListRec)e.OldListRec);
		FillInNewListRec((ListRec)e.ListRec);

		//set selected again
		SetCurrentSelected(selected);
	}
	private void LedgerAddedHandler(object sender, LedgerEventArgs e)
	{
		if(!m_filter.IsValidListRecToFill((ListRec)e.ListRec))
			return;

		//Remember currently selected
		IListItem selected = GetCurrentSelected();
		
		FillInNewListRec((ListRec)e.ListRec);
		// A newly added record becomes the selection, replacing whatever was selected before.
		if(e.ListRec != null)
			selected = e.ListRec;

		//set selected again
		SetCurrentSelected(selected);
	}

	private void LedgerRemovedHandler(object sender, LedgerEventArgs e)
	{
		if(!m_filter.IsValidListRecToFill((ListRec)e.ListRec))
			return;

		//Remember currently selected
		IListItem selected = GetCurrentSelected();
		
		RemoveListRecFromCollection((ListRec)e.ListRec);

		//set selected again
		SetCurrentSelected(selected);
	}

	private void RemoveListRecFromCollection(ListRec listRec)
	{
		int ndx = 0;
		if(IsRecordInList(listRec, ref ndx))
			RemoveRecordAtPosition(listRec, ndx);
	}
}//class LedgerListModel

}
