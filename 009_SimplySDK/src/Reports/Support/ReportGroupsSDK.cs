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
    /// Creates report groups owned by the current user and counts them; one ReportGroup instance is
    /// reused for every CreateGroup call.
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
            Group.Name = (string)groupName;
            Group.UserId = User.Instance.ID;
            // The same entity is renamed and saved each time, so a second CreateGroup call saves
            // the instance already used by the first.
            Group.Save();
            }
        }
    }
