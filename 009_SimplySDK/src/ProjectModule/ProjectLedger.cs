/*
 * Exposes one project record to SDK callers through a ProjectLedgerModel created per instance,
 * with name, alternate name and start date properties. Each setter skips when the value already
 * matches, checks the user's project-edit permission and the observer's lock through LedgerBase,
 * and passes any failure to SDKInstanceManager.HandleSDKException. LoadByName finds the record's
 * index in the project list and loads the model from it. Saving and undo come from LedgerBase
 * acting on the same model.
 */
namespace SimplySDK.ProjectModule
{
    using Simply.Domain.Ledgers;
    using Sage.Simply.Domain.Entities;
    using SimplySDK.Support;
    using System;

    public class ProjectLedger : LedgerBase
    {
        private ProjectLedgerModel m_projectModel;

        internal ProjectLedger()
            : base()
        {
            // The model is constructed directly here, not through the version factory that the
            // inventory ledger uses.
            m_projectModel = new ProjectLedgerModel();
        }

        internal override Simply.Domain.Ledgers.LedgerModel Model
        {
            get 
            {
                return m_projectModel; 
            }
        }

        protected override LedgerObserver Observer
        {
            get 
            {
                return ProjectLedgerObserver.Instance; 
            }
        }

        protected override bool CanModifyLedger
        {
            get 
            { 
                return User.Instance.CanEditProjectLedger(); 
            }
        }
        
        public string Name
        {
            get 
            { 
                return m_projectModel.Name; 
            }
            set
            {
                if (Name != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw (new SimplyNoAccessException());
                        m_projectModel.Name = value;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public string NameAlt
        {
            get 
            { 
                return m_projectModel.NameF; 
            }
            set
            {
                if (NameAlt != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw (new SimplyNoAccessException());
                        m_projectModel.NameF = value;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public DateTime? StartDate
        {
            get 
            { 
                // The start date is read and written on the Project record behind the model, and
                // null is accepted as a value.
                return (m_projectModel.Ledger as Project).Start; 
            }
            set
            {
                // Nullable comparison: null against null counts as equal and skips the setter,
                // while null against a date counts as different.
                if (StartDate != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw (new SimplyNoAccessException());
                        (m_projectModel.Ledger as Project).Start = value;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public bool LoadByName(string name)
        {
            try
            {
                // The initial -1 is overwritten by the out parameter, and only a true return lets
                // the index be used.
                int index = -1;
                // FindNdxByName sets index to the slot the name would take and returns true only when it matches.
                if (ProjectListRecMgr.Instance.FindNdxByName(name, out index))
                    return m_projectModel.LoadLedgerRecByListRecNdx(index);
                else
                    return false;
            }
            catch (Exception e)
            {
                // Exceptions go to the shared handler, and the method then reports false.
                SDKInstanceManager.HandleSDKException(e);
                return false;
            }
        }
    }
}
