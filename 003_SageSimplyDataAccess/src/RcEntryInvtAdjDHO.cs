/*
 * Holds an RcEntryHeaderDHO extended with comment, source, two location IDs, two flags and a list
 * of adjustment account lines, and is the item type of RcEntryInvtAdjDHODataSource. The line list
 * is created only on the first read of AdjAccountLines, around an RcEntryInvtAdjLineDHODataSource
 * given this header, and HasAdjAccountLinesBeenLoaded reports whether that has happened without
 * causing it. Equality and cloning take the list into account only when it exists, and the key is
 * the header ID alone.
 */
namespace Sage.Simply.DataAccess
{
	using System;

	using Sage.Simply.Common.DataAccess;
	using Sage.Simply.DataAccess.Collections;
	using Sage.Simply.DataTypes.PropertyEnums;
	
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

	[Serializable]
	public class RcEntryInvtAdjDHO : RcEntryHeaderDHO
	{
		// Fields
		private String m_comment = string.Empty;
		private String m_source = string.Empty;
		private Boolean m_alocToAll;
		private Boolean m_invAdj;
		private Int32 m_invLocId;
		private Int32 m_locIdTO;
		/// <summary>
		/// Stays null until AdjAccountLines is first read; HasAdjAccountLinesBeenLoaded, Equals and
		/// Clone inspect it without creating it.
		/// </summary>
		private EntityDHOList m_adjAccountLines;

		// Constructors
		public RcEntryInvtAdjDHO()
			: base()
		{
		}
		/// <summary>
		/// The id argument is stored as the header's ID.
		/// </summary>
		public RcEntryInvtAdjDHO( Int32 id )
			: base()
		{
			ID = id;
		}

		// Properties
		public String Comment
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_comment;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_comment = value;
			}
		}
		public String Source
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_source;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_source = value;
			}
		}
		public Boolean AlocToAll
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_alocToAll;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_alocToAll = value;
			}
		}
		public Boolean InvAdj
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_invAdj;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_invAdj = value;
			}
		}
		public Int32 InvLocId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_invLocId;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_invLocId = value;
			}
		}
		public Int32 LocIdTO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_locIdTO;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_locIdTO = value;
			}
		}
        public Boolean HasAdjAccountLinesBeenLoaded
        {
			get
			{
				// Reading this does not create the list, unlike reading AdjAccountLines.
				return m_adjAccountLines != null;
			}
        }
		public EntityDHOList AdjAccountLines
		{
			get
			{
				if ( m_adjAccountLines == null )
				{
					// The data source receives this header, and the list is built once, with the
					// same instance returned on every later read.
					m_adjAccountLines = new EntityDHOList( new Sage.Simply.DataAccess.Collections.RcEntryInvtAdjLineDHODataSource(this));
				}
				return m_adjAccountLines;
			}
		}

        public override KeyInfoBase Key
        {
			get
			{
				// The key is the ID only, so an ID of 42 gives KeyInfo<Int32>(42).
				return new KeyInfo<Int32>(ID);
			}
		}

		// Methods
		public override Boolean Equals( Object o )
		{
			if ( !base.Equals( o ) )
			{
				return false;
			}

			// Reached only after the base comparison succeeds, and the cast throws if o is of
			// another type.
			RcEntryInvtAdjDHO other = (RcEntryInvtAdjDHO) o;
			if ( !Object.Equals( m_comment, other.m_comment ) ||
				!Object.Equals( m_source, other.m_source ) ||
				!Object.Equals( m_alocToAll, other.m_alocToAll ) ||
				!Object.Equals( m_invAdj, other.m_invAdj ) ||
				!Object.Equals( m_invLocId, other.m_invLocId ) ||
				!Object.Equals( m_locIdTO, other.m_locIdTO ) )
			{
				return false;
			}

			// Children
			if ( !Object.Equals( m_adjAccountLines, other.m_adjAccountLines ))
			{
				return false;
			}
			return true;
		}
		public override Int32 GetHashCode()
		{
			// The added fields and the line list take no part in the hash.
			return base.GetHashCode();
		}

		public override Object Clone()
		{
			RcEntryInvtAdjDHO dho = (RcEntryInvtAdjDHO) base.Clone();

			// Children
			if ( m_adjAccountLines != null )
			{
				// The clone gets its own copy of an existing list; an unloaded list is not copied,
				// and the clone creates one on its first read of AdjAccountLines.
				dho.m_adjAccountLines = (EntityDHOList) m_adjAccountLines.Clone();
			}
			return dho;
		}

		public override Revision CreateNewRevision()
		{
			// Each call returns a new AuditStampRevision.
			return new AuditStampRevision();
		}
	}
}
