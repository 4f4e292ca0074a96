using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Represents a row of data from the UserRole Table in Simply.
    /// </summary>
    /// <remarks>
    ///  <para>
    /// After you've populated a DataHolderObject with values and set dirty values (if any),
    /// call one of the Set/Commit methods as described below to update the database.
    /// </para>
    /// <para>
    /// <b>Creating a New DataHolderObject</b>
    /// </para>
    /// <para>
    /// By design, the database doesn't require a value to be supplied
    /// for every column. After you've used a Constructor to create a new instance,
    /// examine the object's attributes and arguments and set dirty values for
    /// just the items (if any) that you want to update in the database.
    /// </para>
    /// <para>
    /// Set values within a transaction by calling the <b>SetDirty</b> method,
    /// and update the database by calling the <b>Commit</b> method of a DataBroker instance.
    /// </para>
    /// <para>
    /// To save a new DataHolderObject, instantiate a DataBroker directly or
    /// get an instance by calling <b>ActiveWorkSpace.NewDataBroker</b>.
    /// Call DataBroker's <b>AddNew</b> method before calling the <b>Commit</b> method.
    /// </para>
    /// <para>
    /// <b>Retrieving a Saved DataHolderObject</b>
    /// </para>
    /// <para>
    /// Examine the object's attributes and argument properties, then call SetDirty on just the
    /// items (if any) whose values you want to change.
    /// </para>
    /// <para>
    /// Set values within a transaction by calling the <b>SetDirty</b> method, and update the
    /// database by calling the <b>Commit</b> method of a DataBroker instance.
    /// You can obtain a DataBroker instance by calling <b>ActiveWorkSpace.NewDataBroker</b>
    /// </para>
    /// <para>
    /// To modify a collection of DataHolderObjects from a DataSourceObject, you can call the <b>SetDirty</b> and
    /// <b>Commit</b> methods of the DataSourceObject class instead of the DataHolderObject class.
    /// </para>
    /// </remarks>
    [Serializable]
    public class UserRoleDHO : SimplyDHO
    {

        /// <summary>
        /// Every field listed here is compared in Equals, so a new column field must be added there
        /// as well or two roles differing only in it will compare equal.
        /// </summary>
        int m_id;
        short m_GLAccess;
        short m_PAAccess;
        short m_REAccess;
        short m_PRAccess;
        short m_INAccess;
        short m_PJAccess;
        short m_TBAccess;
        short m_GJAccess;
        short m_PUJAccess;
        short m_PYJAccess;
        short m_SJAccess;
        short m_RJAccess;
        short m_PRJAccess;
        short m_IJAccess;
        bool m_fullAcc;
        /// <summary>
        /// Text fields start empty rather than null, so a new role compares and persists with empty
        /// strings until it is assigned.
        /// </summary>
        string m_name = string.Empty;
        string m_nameFr = string.Empty;
        string m_desc = string.Empty;
        string m_descFr = string.Empty;
        short m_BRAccess;
        short m_DSAccess;

        #region Constructors

        /// <summary>
        /// Creates and empty UserRoleDHO ready to be populated with the desired
        /// fields once a value has been assigned to ID via SetDirty.
        /// </summary>
        public UserRoleDHO()
        {
        }

        /// <summary>
        /// Creates an empty UserRoleDHO; the provided id is not stored.
        /// </summary>
        /// <param name="id"></param>
        public UserRoleDHO(int id)
        {
        }

        #endregion

        #region Public properties

        public int ID
        {
            get { return m_id; } set { m_id = value; }
        }

        public string Name
        {
            get { return m_name; } set { m_name = value; }
        }
        public string NameFr
        {
            get { return m_nameFr; } set { m_nameFr = value; }
        }
        public string Description
        {
            get { return m_desc; } set { m_desc = value; }
        }
        public string DescriptionFr
        {
            get { return m_descFr; } set { m_descFr = value; }
        }
        public short GLAccess
        {
            get { return m_GLAccess; } set { m_GLAccess = value; }
        }
        public short PAAccess
        {
            get { return m_PAAccess; } set { m_PAAccess = value; }
        }
        public short REAccess
        {
            get { return m_REAccess; } set { m_REAccess = value; }
        }
        public short PRAccess
        {
            get { return m_PRAccess; } set { m_PRAccess = value; }
        }
        public short INAccess
        {
            get { return m_INAccess; } set { m_INAccess = value; }
        }
        public short PJAccess
        {
            get { return m_PJAccess; } set { m_PJAccess = value; }
        }
        public short TBAccess
        {
            get { return m_TBAccess; } set { m_TBAccess = value; }
        }
        public short GJAccess
        {
            get { return m_GJAccess; } set { m_GJAccess = value; }
        }
        public short PUJAccess
        {
            get { return m_PUJAccess; } set { m_PUJAccess = value; }
        }
        public short PYJAccess
        {
            get { return m_PYJAccess; } set { m_PYJAccess = value; }
        }
        public short SJAccess
        {
            get { return m_SJAccess; } set { m_SJAccess = value; }
        }
        public short RJAccess
        {
            get { return m_RJAccess; } set { m_RJAccess = value; }
        }
        public short PRJAccess
        {
            get { return m_PRJAccess; } set { m_PRJAccess = value; }
        }
        public short IJAccess
        {
            get { return m_IJAccess; } set { m_IJAccess = value; }
        }
        public bool FullAccess
        {
            get { return m_fullAcc; } set { m_fullAcc = value; }
        }
        public short BRAccess
        {
            get { return m_BRAccess; } set { m_BRAccess = value; }
        }
        public short DSAccess
        {
            get { return m_DSAccess; } set { m_DSAccess = value; }
        }

        #endregion

        #region DataHolderObject implementation

        public override KeyInfoBase Key
        {
            // The key is built from ID alone on each read, so changing ID after the object is
            // tracked changes which row it identifies.
            get { return new KeyInfo<int>(ID); }
        }

        #endregion

        #region Other overrides

        /// <summary>
        /// Equality is by value: base checks run first, then every column field, including ID,
        /// names, descriptions, each access level and the full-access flag.
        /// </summary>
        public override bool Equals(object o)
        {
            // Generated code to ensure that base DataHolderObject values are consistent with this type.
            if (!base.Equals(o))
            {
                // If the base comparison fails, the cast below is never reached.
                return false;
            }
            // The cast assumes the base check has already rejected null and objects of another
            // type; without that, this line would throw.
            UserRoleDHO other = (UserRoleDHO)o;

            // object.Equals boxes the shorts and ints, which is correct but allocates; string
            // comparison is ordinal and case-sensitive.
            if (!object.Equals(m_id, other.m_id)
                || !object.Equals(m_name, other.m_name)
                || !object.Equals(m_nameFr, other.m_nameFr)
                || !object.Equals(m_desc, other.m_desc)
                || !object.Equals(m_descFr, other.m_descFr)
                || !object.Equals(m_GLAccess, other.m_GLAccess)
                || !object.Equals(m_PAAccess, other.m_PAAccess)
                || !object.Equals(m_REAccess, other.m_REAccess)
                || !object.Equals(m_PRAccess, other.m_PRAccess)
                || !object.Equals(m_INAccess, other.m_INAccess)
                || !object.Equals(m_PJAccess, other.m_PJAccess)
                || !object.Equals(m_TBAccess, other.m_TBAccess)
                || !object.Equals(m_GJAccess, other.m_GJAccess)
                || !object.Equals(m_PUJAccess, other.m_PUJAccess)
                || !object.Equals(m_PYJAccess, other.m_PYJAccess)
                || !object.Equals(m_SJAccess, other.m_SJAccess)
                || !object.Equals(m_RJAccess, other.m_RJAccess)
                || !object.Equals(m_PRJAccess, other.m_PRJAccess)
                || !object.Equals(m_IJAccess, other.m_IJAccess)
                || !object.Equals(m_fullAcc, other.m_fullAcc)
                || !object.Equals(m_BRAccess, other.m_BRAccess)
                || !object.Equals(m_DSAccess, other.m_DSAccess)
              )
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // The hash comes from the base only and ignores the fields compared above, so equal
            // roles still hash alike, but roles differing only in access levels share a hash.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // The copy relies on the base Clone to carry the fields over; no field is copied
            // explicitly here, so the strings are shared between original and copy, which is
            // harmless only because strings are immutable.
            UserRoleDHO copy = (UserRoleDHO)base.Clone();
            return copy;
        }

        #endregion
    }
}
