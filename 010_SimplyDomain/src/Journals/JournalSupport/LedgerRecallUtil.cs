  /*
   * Looks up a ledger by key for recall into a journal and decides whether it may be used.
   * LedgerAvailableForRecall validates the key, then loads the record through
   * ReadRecordFromDatabase. That step alerts if the record is missing, warns on a name change, and
   * in shared mode adds or refreshes the cached list record. The list record is then found by
   * name, and the inactive prompt and the list filter are applied. LedgerMissing, InActive and
   * ListRecord keep their values from the last call for callers to read. Subclasses supply the
   * list manager, the empty ledger, the default missing-ledger message and the active-status text.
   */
  using System;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using System.Collections;

namespace Simply.Domain.Journals.JournalSupport
{
	public abstract class LedgerRecallUtil
	{
		/// <summary>
		/// Holds keys whose inactive prompt was already shown. AlreadyAsked compares entries with
		/// object ==, which is reference equality.
		/// </summary>
		ArrayList m_askedForInactive = new ArrayList();
		ListRecFilter m_filter;
		/// <summary>
		/// Starts true, so a failed load alerts unless a caller turns this off.
		/// </summary>
		bool m_displayLedgerMissing = true;
		string m_ledgerNotAvailableString = "";
		ListRec m_listRec;
		bool m_checkInactive;
		bool m_ledgerMissing;
		bool m_isAtLoading;
		/// <summary>
		/// Starts true, which selects the RcEntry line format in DisplayRecallMessage.
		/// </summary>
		bool m_isRecEntry = true;
		bool m_inActive;
		bool m_checkName;
		string m_recalledName = "";
		protected abstract ListRecMgr ListRecManager{get;}
		protected abstract SimplyString ActiveString{get;}
		protected abstract Ledger CreateLedgerRecord();
		protected abstract string GetDefalultLedgerNotAvailableMsg(object key);

		public LedgerRecallUtil()
		{
		}

		public LedgerRecallUtil(ListRecFilter filter):this(filter,true)
		{
		}

		public LedgerRecallUtil(ListRecFilter filter, bool checkInactive):this(filter, checkInactive, true)
		{
		}
		
		public LedgerRecallUtil(ListRecFilter filter, bool checkInactive,bool isRecEntry)
		{
			m_filter = filter;
			m_checkInactive = checkInactive;
			m_isRecEntry = isRecEntry;
		}
		
		public bool LedgerMissing
		{
			get{return m_ledgerMissing;}
		}

		public bool DisplayLedgerMissing
		{
			set{m_displayLedgerMissing = value;}
		}

		public string LedgerNotAvailableString
		{
			set{m_ledgerNotAvailableString = value;}
		}

		public ListRecFilter Filter
		{
			set{m_filter = value;}
		}

		public bool CheckInactive
		{
			set{m_checkInactive = value;}
		}

		public bool CheckNameChange
		{
			set{m_checkName = value;}
		}

		public string RecalledName
		{
			set{m_recalledName = value;}
		}
		
		public bool InActive
		{
			get{return m_inActive;}
		}

		public ListRec ListRecord
		{
			get{return m_listRec;}
			set{m_listRec = value;}
		}
		
		public bool IsAtLoading
		{
			get{return m_isAtLoading;}
			set{m_isAtLoading = value;}
		}

		protected ArrayList AskedForActive
		{
			get{return m_askedForInactive;}
		}
		
		protected bool IsRecEntry
		{
			get{return m_isRecEntry;}
		}		

		/// <summary>
		/// An invalid key yields a fresh empty ledger rather than null. A valid key goes through
		/// the full recall checks and may still return null.
		/// </summary>
		public Ledger LedgerAvailableForRecallAllowInvalidKey(object  key, int lineNum)
		{
			if (IsValidKey(key))
			{
				return LedgerAvailableForRecall(key, lineNum);
			}
			else
			{
				return CreateLedgerRecord();
			}			
		}

		public void DisplayRecallMessage(int lineNum, string message)
		{
			// The entry format takes the line number as argument 0 and the message as argument 1;
			// with no line number the message is shown alone.
			if (m_isRecEntry)
			{
				//Line# do not change the order of the formating string, because the action is from SOEntry
				String extraLine = SimplyLanguage.Instance.GetString("RcEntry", "RCALRTFORMAT");
				if (lineNum > 0)
				{
					extraLine = String.Format(extraLine, lineNum, message); 
				}
				else
				{
					extraLine = message;
				}
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NONSPECIFICERROR, extraLine));
			}
			else
			{
				// Outside entry mode, the message itself serves as the format string, with the
				// line number as argument 0.
				if (lineNum > 0)
				{
					message = String.Format(message, lineNum); 
				}
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NONSPECIFICERROR, message));
			}
		}

		/// <summary>
		/// Returns null when the load fails. On success, the name-change warning and the list
		/// refresh both run before the ledger is returned.
		/// </summary>
		public Ledger ReadRecordFromDatabase(int lineNum,object key)
		{
			Ledger tempLedger = CreateLedgerRecord();
			bool loaded = ReadLedgerByKey(tempLedger,key);
			if (!loaded) 
			{
				if (m_displayLedgerMissing) 
				{
					DisplayRecallMessage(lineNum, GetLedgerNotAvailableMsg(key));
				}
				return null; 
			}

			CheckNameChanged(tempLedger,lineNum);

			AddRefreshOneLstRec(tempLedger);

			return tempLedger;
		}

		private string GetLedgerNotAvailableMsg(object key)
		{
			// A non-empty string set through LedgerNotAvailableString overrides the subclass
			// default message.
			if (m_ledgerNotAvailableString.Length > 0) 
			{
				return m_ledgerNotAvailableString;
			}

			return GetDefalultLedgerNotAvailableMsg(key);
		}
		
		public Ledger LedgerAvailableForRecall(object key)
		{
			// A line number of -1 fails every lineNum > 0 test, so messages are shown without line
			// formatting.
			return LedgerAvailableForRecall(key, -1);
		}
		
		public Ledger LedgerAvailableForRecall(object key, int lineNum)
		{
			// This is cleared on each call, so InActive reflects only the latest recall.
			m_inActive = false;
			if (!IsValidKey(key))
				return null;

			Ledger  tempLedger=ReadRecordFromDatabase(lineNum, key);
			if (tempLedger == null)
			{
				m_ledgerMissing = true;
				return null;
			}

			m_ledgerMissing = false;

			m_listRec = GetListRecForLedger(tempLedger);		

			// Example: checking is on, the ledger is inactive and the filter excludes inactive
			// records. The user is asked once for this key, and declining sets InActive and
			// returns null. A later recall with a key already in the asked list returns null
			// without asking again.
			if (m_checkInactive && tempLedger.Inactive && !m_filter.IncludeInactive)
			{
				if (AlreadyAsked(key)) 
				{
					return null;
				}

				m_askedForInactive.Add(key);
				    if (!ListRecManager.AskIndAlertInActive(m_listRec, ActiveString))
						
						{
							m_inActive = true;
							return null; 
						}
			}

			// With checking off, a clone of the list record is marked active before filtering. An
			// inactive ledger can then pass a filter that excludes inactive records, and the
			// cached record stays unchanged.
			if (m_checkInactive)
			{
				if (m_filter.IsValidListRecToFill(m_listRec)) 
					return tempLedger;
			}
			else
			{
				ListRec l = (ListRec)m_listRec.Clone();
				l.Inactive = false;
				if (m_filter.IsValidListRecToFill(l)) 
					return tempLedger;
			}

			return null;
		}

		public bool CheckInactiveLedger(Ledger ledger)
		{
			m_listRec = GetListRecForLedger(ledger);
			// Returns false only for an inactive ledger whose prompt is declined. Both overloads
			// also store the list record in ListRecord.
			if(ledger.Inactive && !ListRecManager.AskIndAlertInActive(m_listRec, ActiveString))
			{
				return false; 
			}
			return true;
		}
		
		public bool CheckInactiveLedger(ListRec listRec)
		{
			m_listRec = listRec;
			if(listRec.Inactive && !ListRecManager.AskIndAlertInActive(m_listRec, ActiveString))
			{
				return false; 
			}

			return true;
		}

		public virtual bool CheckInternalLedger(Ledger ledger)
		{
			return true;
		}

		public virtual bool CheckInternalLedger(ListRec listRec)
		{
			return true;
		}

		public virtual bool AddRefreshOneLstRec(Ledger ledger)
		{
			//renaming and inactivate logic
			int sIndex = 0;
			// An ID of 0 returns false without touching the list. Outside shared mode, the list is
			// left as is and true is returned.
			if (ledger.ID == 0)
			{
				return false;
			}

			if (!SimplySystem.Instance.SharedMode)
			{
				return true;
			}

			// A missing list record is added and observers are told of the addition. An existing
			// one is refreshed, and observers hear about it only when RefreshRec reports a change.
			if (!FindListRecNdxForLedger(ledger, ref sIndex))
			{
				//not found, add one
				sIndex = ListRecManager.AddRec(ledger);
				ListRecManager.LedgerObserver.OnLedgerRecordAdded(this, (ListRec)ListRecManager.ListCollection[sIndex]);
				return true;
			}

			int firstModified = 0;
			// This is read before RefreshRec, so the observer gets the record that was at this
			// index before the refresh, together with the first modified entry.
			ListRec listRec = (ListRec)ListRecManager.ListCollection[sIndex];
			if (ListRecManager.RefreshRec(ledger, sIndex, ref firstModified))
			{
				ListRecManager.LedgerObserver.OnLedgerRecordChanged(this, listRec, (ListRec)ListRecManager.ListCollection[firstModified]);
				return true;
			}

			return false;
		}
		
		protected virtual string GetLedgerName(Ledger ledger)
		{
			return ledger.Name;
		}
		
		protected virtual bool AlreadyAsked(object key)
		{
			foreach (object variable in m_askedForInactive)
			{
				if (variable == key)
					return true;
			}

			return false;
		}
		
		protected virtual bool ReadLedgerByKey(Ledger ledger, object key)
		{
			// The default key is an int. A key of another type throws InvalidCastException here
			// and in IsValidKey, so subclasses that use other key types override both methods.
			ledger.ID = (int)key;
			return ledger.Load();
		}

		protected virtual bool IsValidKey(object key)
		{
			return (int)key>0;
		}
		
		protected virtual bool FindListRecNdxForLedger(Ledger ledger, ref int index)
		{
			return ListRecManager.FindNdxById(ledger.ID , ref index);
		}

		protected virtual ListRec GetListRecForLedger(Ledger led)
		{
			//it takes name from LEDGERMAS record and find the recnumber in listrec, which always has the right recnumber
			SimplyAssert.IsTrue(ListRecManager is SortByNameListRecMgr, "Override the method to be more efficient");
			SortByNameListRecMgr lstRecMgr = ListRecManager as SortByNameListRecMgr;
			// FindNdxByName sets this through its out parameter, and the record at that index is
			// returned.
			int index = 0;
			lstRecMgr.FindNdxByName(led.Name, out index);

			return (ListRec)lstRecMgr.ListCollection[index];
		}

		void CheckNameChanged(Ledger ledger, int lineNum)
		{
			// Runs only when CheckNameChange is set, and compares case-sensitively against
			// RecalledName. The base LedgerNameChangedMsg is empty, so subclasses supply the
			// warning text with the line number as argument 0.
			if (m_checkName && 0 != String.Compare(GetLedgerName(ledger), m_recalledName, false))
			{
				string warningMessage = LedgerNameChangedMsg;
				if (lineNum > 0)
				{
					warningMessage = String.Format(warningMessage, lineNum);
				}
				
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.RCGENERALJOURNALNAMEERRMSG, warningMessage));
			}
		}
		protected virtual string LedgerNameChangedMsg
		{
			get{return "";}
		}

	}
}
