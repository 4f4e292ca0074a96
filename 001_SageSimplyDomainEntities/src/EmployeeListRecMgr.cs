/*
 * Supplies the employee-specific pieces that a sorted-by-name list record manager needs: its
 * observers, list and record types, data service, edit permission and reload calls into desktop
 * data sync. One manager is created lazily through Instance. PurgeMgrInstance clears it, so the
 * next access builds a new one.
 */
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
  public class EmployeeListRecMgr : SortByNameListRecMgr
  {
    #region Static fields

    private static EmployeeListRecMgr m_employeeListRecMgr;

    #endregion

    #region Static properties

    public static EmployeeListRecMgr Instance
    {
      get
      {
        if (m_employeeListRecMgr == null)
        {
          m_employeeListRecMgr = new EmployeeListRecMgr();
          // The manager observer is told about the new instance at once only when LoadFromDatabase
          // is false; otherwise no notification is sent here.
          if (LoadFromDatabase == false)
          {
            EmployeeListRecMgrObserver.Instance.OnListRecMgrInstantiated();
          }
        }
        return m_employeeListRecMgr;
      }
    }

    #endregion

    /// <summary>
    /// The protected constructor leaves creation to Instance or to derived classes.
    /// </summary>
    protected EmployeeListRecMgr()
    {
    }

    #region Public properties

    public override LedgerObserver LedgerObserver
    {
      get { return EmployeeLedgerObserver.Instance; }
    }

    public override LedgerObserver ListViewLedgerObserver
    {
      get { return EmployeeListGridViewObserver.Instance; }
    }

    #endregion

    #region Virtual Methods implementations

    protected override IListRectList ListRecList
    {
      // Each read builds a new list object rather than returning a cached one.
      get { return new Sage.Simply.Domain.Entities.EmployeeListRecCdnList(2); }
    }

    protected override ListRecMgrObserver ListRecManagerObserver
    {
      get { return EmployeeListRecMgrObserver.Instance; }
    }

    public override bool CanEditLedger()
    {
      return User.Instance.CanEditEmployeeLedger();
    }

    public override ListRec CreateListRecInstance()
    {
      return new EmployeeListRecCdn();
    }

    protected override string GetIDForNameOfLedger(ListRec listRec)
    {
      // Every employee record gets the same name string ID, whatever listRec is passed.
      return "MISCEMP";
    }

    protected override void PurgeMgrInstance()
    {
      m_employeeListRecMgr = null;
    }

    protected override bool ReloadDesktopLstRecord()
    {
      // Both reload methods pass employee list type 3 and differ only in the flag, which is false
      // here and true in AlwaysReloadDesktopLstRecord.
      return SADataSync.ReloadLSTRecord(3 /* IProEnumerations.ListType.eltEmp */, false);
    }

    protected override bool AlwaysReloadDesktopLstRecord()
    {
      return SADataSync.ReloadLSTRecord(3 /* IProEnumerations.ListType.eltEmp */, true);
    }

    protected override LedgerDataService LedgerDataServiceInstance
    {
      get
      {
        return new EmployeeDataService();
      }
    }

    public override Ledger CreateLedgerInstance(int ID)
    {
      return new Employee(ID);
    }

    #endregion

  }
}
