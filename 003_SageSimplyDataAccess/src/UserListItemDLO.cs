/*
 * Loads a list of user ID and name pairs. Load runs the SBL_SQLSELECT_USERNAME text from the
 * sbl_sql resource set through the inherited LoadRange. FillDHOFromReader copies the first two
 * columns of a record, by position, into the UserListItemDHO that CreateDHO creates.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.Common;

namespace Sage.Simply.DataAccess
{
    public class UserListItemDHO : TransientDHO
    {
        int m_lId;
        /// <summary>
        /// Starts as string.Empty rather than null; Equals compares it by value, so null and empty
        /// differ.
        /// </summary>
        String m_sName = string.Empty;

        public int lId
        {
            get
            {
                return m_lId;
            }
            set
            {
                m_lId = value;
            }
        }

        public String sName
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }

        /// <summary>
        /// Checks if the DHO's are equal
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // Same-instance shortcut before any type or field checks.
            if (ReferenceEquals(this, o))
            {
                return true;
            }

            // finally check if the types are the same
            if (GetType() != o.GetType())
            {
                return false;
            }

            // The exact type match above guarantees this cast succeeds, and subclass instances
            // never equal a base instance.
            UserListItemDHO obj = (UserListItemDHO)o;

            // check all the members
            if ( this.m_lId != obj.m_lId ||
                 this.m_sName != obj.m_sName
                )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Delegates to the TransientDHO hash; lId and sName are not used in it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class UserListItemDLO : TransientDLO
    {
        public UserListItemDLO()
        {
        }
    
        /// <summary>
        /// Runs the resource SQL unchanged. No placeholders are filled.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation)
        {
            // Get the SQL command
            String sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_USERNAME");
            return LoadRange(sql, operation);
        }

        /// <summary>
        /// Fill a With data from the IDataRecord
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Column 0 must be the ID and column 1 the name; i advances after each read.
            var i = 0;
            UserListItemDHO dho = (UserListItemDHO)baseDHO;
            dho.lId = GetInt32(record, i++, 0);
            dho.sName = GetString(record, i++, string.Empty);
        }

        /// <summary>
        /// Must return the type that FillDHOFromReader casts to.
        /// </summary>
        override protected TransientDHO CreateDHO()
        {
            return new UserListItemDHO();
        }
    }
}
