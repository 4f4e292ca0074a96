using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data type for the AccountDept table.
    /// </summary>
    [Serializable]
    public class AccountDeptDHO : SimplyDHO
    {
        private bool m_active;
        private int m_id;
        private string m_deptCode = string.Empty;
        private string m_deptDesc = string.Empty;
        private string m_deptDescF = string.Empty;

        /// <summary>
        /// Default Constructor for AccountDeptDHO object.
        /// </summary>
        public AccountDeptDHO()
        {
        }
        /// <summary>
        /// Constructor for AccountDeptDHO object with an ID.
        /// </summary>
        /// <param name="id"> The ID of the AccountDept </param>
        public AccountDeptDHO(int id)
        {
        }

        /// <summary>
        /// Read from the bActive column; FillDHOFromReader converts the stored byte to a bool, with
        /// false when the column gives no value.
        /// </summary>
        public bool Active
        {
            get { return m_active; }
            set { m_active = value; }
        }

        public string DeptCode
        {
            get { return m_deptCode; }
            set { m_deptCode = value; }
        }

        public string DeptDesc
        {
            get { return m_deptDesc; }
            set { m_deptDesc = value; }
        }

        /// <summary>
        /// Second department description, stored in sDeptDescF alongside DeptDesc.
        /// </summary>
        public string DeptDescF
        {
            get { return m_deptDescF; }
            set { m_deptDescF = value; }
        }

        /// <summary>
        /// Unique ID.
        /// </summary>
        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Returns the keyof this AccountDeptDHO.
        /// </summary>
        public override KeyInfoBase Key
        {
            // The key is built only from ID, so two records with the same ID share a key even when
            // their other fields differ.
            get { return new KeyInfo<int>(ID); }
        }

        /// <summary>
        /// Compares AccountDeptDHO objects.
        /// </summary>
        /// <param name="o"> The object to compare to. </param>
        /// <returns> True if these objects are equal in value. </returns>
        public override bool Equals(object o)
        {
            // The base comparison must pass before the cast below, so only the base decides which
            // objects reach the field checks.
            if (!base.Equals(o))
                return false;

            AccountDeptDHO that = ((AccountDeptDHO)(o));
            if (!Object.Equals(this.m_active, that.m_active)) return false;
            if (!Object.Equals(this.m_deptCode, that.m_deptCode)) return false;
            if (!Object.Equals(this.m_deptDesc, that.m_deptDesc)) return false;
            if (!Object.Equals(this.m_deptDescF, that.m_deptDescF)) return false;
            // Every field is compared, including ID, so equal values with different IDs count as
            // different records.
            if (!Object.Equals(this.m_id, that.m_id)) return false;

            return true;
        }

        /// <summary>
        /// Overriden just to remove compiler warning.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the base alone and ignores the fields that Equals compares here.
            return base.GetHashCode();
        }

        /// <summary>
        /// Clones this AccountDeptDHO object.
        /// </summary>
        /// <returns> Copy of the object. </returns>
        public override object Clone()
        {
            // No field is handled here, so the copy of the department fields is left entirely to
            // the base Clone.
            AccountDeptDHO cloned = (AccountDeptDHO)base.Clone();
            return cloned;
        }

        /// <summary>
        /// Creates a new revision to track this AccountDept.
        /// </summary>
        /// <returns>The audit stamp for a new AccountDept.</returns>
        public override Revision CreateNewRevision()
        {
            // Departments are tracked by an audit stamp, which the update WHERE clause compares to
            // detect a change made meanwhile by another user.
            return new AuditStampRevision();
        }
    }
}
