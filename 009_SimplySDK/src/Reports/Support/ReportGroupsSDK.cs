using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using SimplySDK.Support;
using Simply.Domain.Utility;

namespace SimplySDK.Reports.Support
    {
    /// <summary>
    /// Creates report groups owned by the current user and counts them; each CreateGroup call
    /// saves a new ReportGroup instance.
    /// </summary>
    public class ReportGroupsSDK
        {
        private ReportGroup                     m_group;

        public ReportGroupsSDK()
            {
            m_group = new ReportGroup();
            }
      
        public void CreateGroup( string groupName )
            {
            // The save runs inside a transaction; CreateGroupNamed receives the name as an object
            // because the transaction delegate takes one untyped parameter.
            SimplySystem.Instance.TransactionManager.DoTransaction( new TransactionMethodWithParam( CreateGroupNamed ), groupName );
            }

        public int Count()
            {
            ReportGroupList     groupList = new ReportGroupList();
            
            // Only groups whose owner is the current user are counted, so groups of other users
            // never add to the total.
            groupList.SortAndFilter( new ReportGroupFilter( User.Instance.ID ) );
            
            return  groupList.Count;
            }

        private ReportGroup Group
            {
            get { return m_group; }
            }

        private void CreateGroupNamed( object groupName )
            {
            m_group = new ReportGroup();
            Group.Name = (string)groupName;
            Group.UserId = User.Instance.ID;
            // A new entity is named and saved each time, so every CreateGroup call saves its
            // own group.
            Group.Save();
            }
        }
    }
