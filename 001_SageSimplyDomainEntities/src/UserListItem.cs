/*
 * Holds an id and name pair for each user, backed by a UserListItemDHO. UserListItemList.Load
 * reads every row the data layer returns on the global connection and wraps each DHO as a
 * UserListItem.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for UserListItem.
	/// </summary>
	public class UserListItem : TransientEntity
	{
        /// <summary>
        /// Creates an empty DHO so ID and Name can be set before any load.
        /// </summary>
        public UserListItem()
        {
            UserListItemDHO userListItemDHO = new UserListItemDHO();
            this.TransientDHO = userListItemDHO;
        }

        public UserListItem(UserListItemDHO dho) : base(dho)
		{

		}

		public int ID
		{
			get{return this.MyTransientDHO.lId;}
			set{this.MyTransientDHO.lId=value;}
		}
        public string Name
        {
            get { return this.MyTransientDHO.sName; }
            set { this.MyTransientDHO.sName = value; }
        }

        /// <summary>
        /// Returns null if TransientDHO is of another type.
        /// </summary>
        public UserListItemDHO MyTransientDHO
		{
			get{return this.TransientDHO as UserListItemDHO;}
		}
	}

	/// <summary>
	/// Summary description for UserListItemList.
	/// </summary>
	public class UserListItemList : TransientEntityList<UserListItem>
	{
        /// <summary>
        /// Takes no criteria and passes only the global operation to UserListItemDLO.Load.
        /// </summary>
        public void Load()
        {
            UserListItemDLO dlo = new UserListItemDLO();
            List<TransientDHO> list = dlo.Load(ConnectionManager.Instance.GlobalOperation);
            TransformDHOList(list);
        }
        
        public override object Clone()
        {
            UserListItemList list = new UserListItemList();
            this.CopyTo(list);
            return list;
        }

        /// <summary>
        /// Wraps each loaded DHO. The cast throws InvalidCastException for any other type.
        /// </summary>
        protected override UserListItem TransformDHO(TransientDHO dho)
        {
            UserListItemDHO udho = (UserListItemDHO)dho;
            return new UserListItem(udho);
        }
	}
}
