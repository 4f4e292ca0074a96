namespace Sage.Simply.DataAccess
{
    using System;
    using System.Diagnostics;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// This is the class that will be used to represent a single view of information in your accounting 
    /// application and is the bread and butter of the framework.
    /// </summary>
    [ Serializable ]
    public class UserPaneDHO : SimplyDHO
    {
        #region Private Member Variables

        /// <summary>
        /// These default to 0, 0 and false until set or filled from a record.
        /// </summary>
        private int m_userId = 0;
        private int m_paneId = 0;
        private bool m_minimized = false;

        #endregion // Private Member Variables

        #region Constructors

        /// <summary>
        /// Creates a new UserPaneDHO instance with default values initialized.
        /// </summary>
        public UserPaneDHO()
        {
        }

        /// <summary>
        /// Creates a new UserPaneDHO instance for the specified key.
        /// </summary>
        /// <param name="userId">The UserId of the UserPaneDHO.</param>
        /// <param name="paneId">The PaneId of the UserPaneDHO.</param>
        public UserPaneDHO(int userId, int paneId)
        {
        }

        #endregion // Constructors

        #region Business Logic

        #region Properties

        /// <summary>
        /// Id of user.
        /// </summary>
        public int UserId
        {
            [DebuggerStepThrough()]
            get { return m_userId; }
            [DebuggerStepThrough()]
            set { m_userId = value; }
        }

        /// <summary>
        /// Id of pane.
        /// </summary>
        public int PaneId
        {
            [DebuggerStepThrough()]
            get { return m_paneId; }
            [DebuggerStepThrough()]
            set { m_paneId = value; }
        }

        /// <summary>
        /// Minimized true or false.
        /// </summary>
        public bool Minimized
        {
            [DebuggerStepThrough()]
            get { return m_minimized; }
            [DebuggerStepThrough()]
            set { m_minimized = value; }
        }
        #endregion // Properties

        #region Kernel Overrides

        /// <summary>
        /// Copies the current property values and key into a new <see cref="KeyInfoBase">key object.</see>
        /// </summary>
        /// <returns>A new KeyInfo object containing the copied primary key property values of the current DHO.</returns>
        public override KeyInfoBase Key
        {
            get
            {
                // The key combines user and pane, so each user holds at most one setting per pane.
                return new KeyInfo<UserPaneKey>( new UserPaneKey(this.UserId, this.PaneId) );
            }
        }

        /// <summary>
        /// Tests for equality of the UserPaneDHO's business and primary key properties.
        /// </summary>
        /// <param name="o">The obj to compare with the current DataHandlingObject.</param>
        /// <returns>True if the specified objects are considered equal; otherwise, false.</returns>
        public override bool Equals(object o)
        {
            // The base comparison runs first, and the cast below depends on it rejecting objects
            // of other types.
            if (base.Equals(o) == false)
                return false;

            UserPaneDHO  pm = (UserPaneDHO) o;

            if(this.m_userId   != pm.m_userId   ||
               this.m_paneId   != pm.m_paneId   ||
               this.m_minimized   != pm.m_minimized
               )
                return false;

            return true;
        }

        /// <summary>
        /// Gets a local hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the base only. UserId, PaneId and Minimized do not feed into it.
            return base.GetHashCode();
        }

        /// <summary>
        /// Called by Clone if SerializableClone() failed.
        /// </summary>
        /// <returns>CloneableDHO.</returns>
        public override object Clone()
        {
            // The fields here are all value types, so the base copy needs nothing added.
            UserPaneDHO  pm = (UserPaneDHO) base.Clone();

            return pm;
        }

        #endregion // Kernel Overrides

        #endregion // Business Logic
    }
}
