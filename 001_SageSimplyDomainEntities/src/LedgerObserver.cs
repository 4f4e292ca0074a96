/*
 * Serves as the base for per-ledger observers, through which other code subscribes to record
 * additions, removals, changes, reloads, lock queries and report updates. Each event stores its
 * handlers in a SafeDelegate field, and the matching On method invokes them. Reloads, additions,
 * removals and changes then also raise LedgerAnyChange; on-the-fly additions and report updates do
 * not. When the company closes, each instance drops its handlers except those for report updates.
 * Account and vendor observers are lazily created singletons.
 */
using System;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
  public abstract class LedgerObserver
  {
    public event LedgerRecordEventHandler LedgerRecordAddedOnFly
    {
      // Subscriptions go through SafeDelegate helpers instead of a plain delegate field, and the
      // On methods invoke the SafeDelegate stored here.
      add { m_ledgerRecordAddedOnFlyHandler = SafeDelegate.CombineUnique(m_ledgerRecordAddedOnFlyHandler, value); }
      remove { m_ledgerRecordAddedOnFlyHandler = SafeDelegate.Remove(m_ledgerRecordAddedOnFlyHandler, value); }
    }

    public event LedgerRecordEventHandler LedgerRecordAdded
    {
      add { m_ledgerRecordAddedHandler = SafeDelegate.CombineUnique(m_ledgerRecordAddedHandler, value); }
      remove { m_ledgerRecordAddedHandler = SafeDelegate.Remove(m_ledgerRecordAddedHandler, value); }
    }

    public event LedgerRecordEventHandler LedgerRecordRemoved
    {
      add { m_ledgerRecordRemovedHandler = SafeDelegate.CombineUnique(m_ledgerRecordRemovedHandler, value); }
      remove { m_ledgerRecordRemovedHandler = SafeDelegate.Remove(m_ledgerRecordRemovedHandler, value); }
    }

    public event LedgerUpdateEventHandler LedgerRecordChanged
    {
      add { m_ledgerRecordChangedHandler = SafeDelegate.CombineUnique(m_ledgerRecordChangedHandler, value); }
      remove { m_ledgerRecordChangedHandler = SafeDelegate.Remove(m_ledgerRecordChangedHandler, value); }
    }

    public event EventHandler LedgerReloaded
    {
      add { m_ledgerReloadedHandler = SafeDelegate.CombineUnique(m_ledgerReloadedHandler, value); }
      remove { m_ledgerReloadedHandler = SafeDelegate.Remove(m_ledgerReloadedHandler, value); }
    }

    public event SimplyEventHandler LedgerAnyChange
    {
      add { m_ledgerAnyChangeHandler = SafeDelegate.CombineUnique(m_ledgerAnyChangeHandler, value); }
      remove { m_ledgerAnyChangeHandler = SafeDelegate.Remove(m_ledgerAnyChangeHandler, value); }
    }

    public event LedgerMutexEventHanlder LedgerMutexed
    {
      add { m_ledgerMutexHandler = SafeDelegate.CombineUnique(m_ledgerMutexHandler, value); }
      remove { m_ledgerMutexHandler = SafeDelegate.Remove(m_ledgerMutexHandler, value); }
    }

    public event EventHandler UpdateReport
    {
      add { m_updateReport = SafeDelegate.CombineUnique(m_updateReport, value); }
      remove { m_updateReport = SafeDelegate.Remove(m_updateReport, value); }
    }

    #region Data Members

    private SafeDelegate m_ledgerRecordAddedOnFlyHandler;
    private SafeDelegate m_ledgerRecordAddedHandler;
    private SafeDelegate m_ledgerRecordRemovedHandler;
    private SafeDelegate m_ledgerRecordChangedHandler;
    private SafeDelegate m_ledgerReloadedHandler;
    private SafeDelegate m_ledgerAnyChangeHandler;
    private SafeDelegate m_ledgerMutexHandler;

    private SafeDelegate m_updateReport;
   
    #endregion

    /// <summary>
    /// Each instance subscribes to CompanyClosed in its constructor, so every observer clears its
    /// own handlers when a company closes.
    /// </summary>
    public LedgerObserver()
    {
      SimplySystem.Instance.CompanyClosed += new SimplyEventHandler(SimplySystem_CompanyClosed);
    }

    #region Methods

    public void OnUpdateReport(object sender)
    {
      if (m_updateReport != null)
      {
        m_updateReport.InvokeSafe(sender, new EventArgs());
      }
    }

    public void OnLedgerReloaded(object sender)
    {
      if (m_ledgerReloadedHandler != null)
      {
        m_ledgerReloadedHandler.InvokeSafe(sender, new EventArgs());
      }

      // LedgerAnyChange is raised after the specific event, so its subscribers run after the
      // specific handlers.
      OnLedgerAnyChange();
    }

    public void OnLedgerRecordAdded(object sender, ListRec listRec)
    {
      if (m_ledgerRecordAddedHandler != null)
      {
        m_ledgerRecordAddedHandler.InvokeSafe(sender, new LedgerEventArgs(listRec));
      }
      OnLedgerAnyChange();
    }

    /// <summary>
    /// Unlike OnLedgerRecordAdded, this does not raise LedgerAnyChange.
    /// </summary>
    public void OnLedgerRecordAddedOnFly(object sender, ListRec listRec)
    {
      if (m_ledgerRecordAddedOnFlyHandler != null)
      {
        m_ledgerRecordAddedOnFlyHandler.InvokeSafe(sender, new LedgerEventArgs(listRec));
      }
    }

    public void OnLedgerRecordRemoved(object sender, ListRec listRec)
    {
      if (m_ledgerRecordRemovedHandler != null)
      {
        m_ledgerRecordRemovedHandler.InvokeSafe(sender, new LedgerEventArgs(listRec));
      }
      OnLedgerAnyChange();
    }

    public void OnLedgerRecordChanged(object sender, ListRec oldListRec, ListRec listRec)
    {
      if (m_ledgerRecordChangedHandler != null)
      {
        m_ledgerRecordChangedHandler.InvokeSafe(sender, new LedgerUpdateEventArgs(oldListRec, listRec));
      }
      OnLedgerAnyChange();
    }

    public void OnLedgerAnyChange()
    {
      if (m_ledgerAnyChangeHandler != null)
      {
        m_ledgerAnyChangeHandler.InvokeSafe();
      }
    }

    /// <summary>
    /// All subscribers share one MutexEventArgs, and the Mutexed value left after they run is
    /// returned. With no subscribers the ledger is reported as not mutexed.
    /// </summary>
    public bool IsLedgerMutexed(object key)
    {
      if (m_ledgerMutexHandler != null)
      {
        MutexEventArgs eventArgs = new MutexEventArgs(key);
        m_ledgerMutexHandler.InvokeSafe(eventArgs);

        return eventArgs.Mutexed;
      }

      return false;
    }

    /// <summary>
    /// Clears seven of the eight handler fields; m_updateReport keeps its subscribers across a
    /// company close.
    /// </summary>
    private void SimplySystem_CompanyClosed()
    {
      m_ledgerRecordAddedOnFlyHandler = null;
      m_ledgerRecordAddedHandler = null;
      m_ledgerRecordRemovedHandler = null;
      m_ledgerRecordChangedHandler = null;
      m_ledgerReloadedHandler = null;
      m_ledgerAnyChangeHandler = null;
      m_ledgerMutexHandler = null;
    }

    #endregion
  }

  #region LedgerObserver Instances

  /// <summary>
  /// Shared account observer, created on first access to Instance and reused afterwards.
  /// </summary>
  public class AccountLedgerObserver : LedgerObserver
  {
    private static AccountLedgerObserver m_observer;

    /// <remarks>instance of class</remarks>
    public static AccountLedgerObserver Instance
    {
      get
      {
        if (m_observer == null)
        {
          m_observer = new AccountLedgerObserver();
        }

        return m_observer;
      }
    }
  }

  public class VendorLedgerObserver : LedgerObserver
  {
    private static VendorLedgerObserver m_observer;

    /// <remarks>instance of class</remarks>
    public static VendorLedgerObserver Instance
    {
      get
      {
        if (m_observer == null)
        {
          m_observer = new VendorLedgerObserver();
        }

        return m_observer;
      }
    }
  }

  #endregion

}
