namespace Sage.Simply.DataAccess
{
    using System;
    using System.Diagnostics;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using KeyInfoDef = Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey;

    /// <summary>
    /// <b>comp message</b> is a DHO class which inherits from <see cref="SimplyDHO"/>.
    /// </summary>
    [Serializable]
    public class CompMessageDHO : SimplyDHO
    {
        private int m_compId;
        private short m_msgType;
        /// <summary>
        /// Both message texts start empty rather than null, so a new record compares equal to a
        /// loaded one with blank text.
        /// </summary>
        private string m_msg = string.Empty;
        private string m_msgF = string.Empty;

        #region Construction

        /// <summary>
        /// Initializes a new CompMessageDHO
        /// </summary>
        public CompMessageDHO(){}

        /// <summary>
        /// Initializes a new CompMessageDHO
        /// </summary>
        public CompMessageDHO(int compId, short msgType)
        {
            // CompId and MsgType together form the key, so this constructor is enough to build a
            // record that can be looked up.
            m_compId = compId;
            m_msgType = msgType;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Returns the KeyInfo for the object.
        /// </summary>
        public override KeyInfoBase Key
        {
            // A new key object is built on every read, so changing CompId or MsgType changes the
            // key at once. Do not cache it.
            get { return new KeyInfo<KeyInfoDef>( new KeyInfoDef( CompId, MsgType ) ); }
        }

        /// <summary>
        /// Gets or sets the <b>CompId</b> column value.
        /// </summary>
        public int CompId
        {
            [DebuggerStepThrough]
            get { return m_compId; }
            [DebuggerStepThrough]
            set { m_compId = value; }
        }

        /// <summary>
        /// gets or sets the <b>MsgType</b> column value.
        /// </summary>
        public short MsgType
        {
            [DebuggerStepThrough]
            get { return m_msgType; }
            [DebuggerStepThrough]
            set { m_msgType = value; }
        }

        /// <summary>
        /// gets or sets the <b>Msg</b> column value.
        /// </summary>
        public string Message
        {
            [DebuggerStepThrough]
            get { return m_msg; }
            [DebuggerStepThrough]
            set { m_msg = value; }
        }

        /// <summary>
        /// gets or sets the <b>MsgF</b> column value.
        /// </summary>
        public string MessageFrench
        {
            [DebuggerStepThrough]
            get { return m_msgF; }
            [DebuggerStepThrough]
            set { m_msgF = value; }
        }

        #endregion

        #region Overriden Object methods

        /// <summary>
        /// Returns whether the contents of the passed object are the same as this object.
        /// </summary>
        /// <param name="o">CompMessageDHO object to compare with this one.</param>
        /// <returns>Whether the contents of the DHOs are the same.</returns>
        public override bool Equals( object o )
        {
            // The base comparison runs first; the field checks below only run once it has passed.
            if ( !base.Equals(o) )
            {
                return false;
            }

            CompMessageDHO dho = o as CompMessageDHO;

            // Every stored column is compared, including both message texts, so two records with
            // the same key but different text are not equal.
            if( (false == Object.Equals( m_compId, dho.m_compId ) ) ||
                (false == Object.Equals( m_msg, dho.m_msg ) ) ||
                (false == Object.Equals( m_msgF, dho.m_msgF ) ) ||
                (false == Object.Equals( m_msgType, dho.m_msgType ) ))
                return false;

            return true;

        }

        /// <summary>
        /// Gets the hash code for the CompMessageDHO object.
        /// </summary>
        /// <returns>The hash code for the current CompMessageDHO object.</returns>
        public override int GetHashCode()
        {
            // The hash comes only from the base, never from the fields here. Objects that are
            // equal already passed base.Equals, so they still hash alike even though every field
            // can be changed.
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns a shallow copy of this object
        /// </summary>
        /// <returns>A shallow copy of this CompMessageDHO.</returns>
        public override object Clone()
        {
            // The base copy is shallow; here the fields are ints, shorts and immutable strings, so
            // the copy shares no state that can change.
            CompMessageDHO dho = (CompMessageDHO) base.Clone();

            return dho;
        }
        #endregion

        /// <summary>
        /// Creates a new <see cref="Revision" /> object for this entity type.
        /// </summary>
        /// <returns>A new revision object.</returns>
        public override Revision CreateNewRevision()
        {
            // Each new revision for a company message is an audit stamp.
            return new AuditStampRevision();
        }
    }
}
