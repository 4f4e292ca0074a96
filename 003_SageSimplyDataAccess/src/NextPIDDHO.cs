using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	#region NextPIDDHO class

	[Serializable]
	public class NextPIDDHO : SimplyDHO
    {
        /// <summary>
        /// Primary key value (lId) of the tNxtPIds row; Key wraps it as KeyInfo&lt;int&gt;.
        /// </summary>
        private int m_id;
        private int m_nextId;

		public NextPIDDHO() : base()
		{
		}

		public NextPIDDHO( int id ) : this()
		{
			m_id = id;
		}

        public int Id
        {
            [DebuggerStepThrough]
            set { m_id = value; }
            [DebuggerStepThrough]
            get { return m_id; }
        }

        public int NextId
        {
            [DebuggerStepThrough]
            set { m_nextId = value; }
            [DebuggerStepThrough]
            get { return m_nextId; }
        }

        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<int>( Id );
            }
        }

        /// <summary>
        /// The base comparison runs first; after it passes, Id and NextId must both match.
        /// </summary>
        public override bool Equals(object o)
        {
            if ( !base.Equals(o) )
            {
                return false;
            }

            NextPIDDHO target = (NextPIDDHO) o;
            if ( !Object.Equals( m_id, target.m_id ) ||
                 !Object.Equals( m_nextId, target.m_nextId ) )
            {
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Hashing uses only base state. This stays consistent with Equals, because equal objects
        /// must already be equal in the base.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            NextPIDDHO clone = (NextPIDDHO) base.Clone();
            return clone;
        }

        /// <summary>
        /// Create a revision appropriate for use with this DHO.
        /// e.g. the return value should always be castable to the type
        /// for the revision: "this.Revision as type".
        /// This method will be used to create revisions on entities
        /// as they are needed.  Users may not override the return
        /// type, but may augment the revision type with additional
        /// info. The revision type may not be sealed so users can subclass it. 
        /// This method should have no side effects to the DHO or to the DB.
        /// </summary>
        /// <returns></returns>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }

    }

	#endregion
}
