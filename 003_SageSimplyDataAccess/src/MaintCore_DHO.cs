using System;
using System.Data.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
	// <summary>
	//	This is the derived Header table DHO class for the RcEntryGJDHO entity. 
	// </summary>
	[Serializable]
	public class RcEntryGJDHO : RcEntryHeaderDHO
	{
		// ------------------------------------------------------------------
		// private member variables. 
		// ------------------------------------------------------------------
		private string m_comment = string.Empty;
		private string m_source = string.Empty;
		private bool m_useFCurr = false;
		private int m_currncyId = 0;
		private double m_exchRate = 0;
		private bool m_alocToAll = false;
		private EntityDHOList m_accountLines;
		private EntityDHOList m_taxLines;
		// ------------------------------------------------------------------ 
		// public member variables. Properties that mirror the persistent form. 
		// ------------------------------------------------------------------

		#region Table Columns

		public string Comment
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_comment; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_comment = value; }
		}
		public string Source
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_source; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_source = value; }
		}
		public bool ForeignCurrency
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_useFCurr; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_useFCurr = value; }
		}
		public int CurrencyUsed
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_currncyId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_currncyId = value; }
		}
		public double ExchRate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_exchRate; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_exchRate = value; }
		}
		public bool AlocToAll
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_alocToAll; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_alocToAll = value; }
		}
		#endregion

		#region Child Collections
		/// <summary>
		/// True once AccountLines has been read, even if it has loaded no rows; it never triggers
		/// the load itself.
		/// </summary>
		public bool HasAccountLinesBeenLoaded { get { return (null != m_accountLines); } }

		public EntityDHOList AccountLines
		{
			get
			{
				if (m_accountLines == null)
				{
					// The data source captures this entry's ID at the moment of first access, so
					// lines read for an unsaved entry (ID 0) come back empty and stay cached after
					// the ID is later assigned.
					m_accountLines = new EntityDHOList(new RcEntryGJAccountDHODataSource(this));
				}
				return m_accountLines;
			}
		}

		public bool HasTaxLinesBeenLoaded { get { return (null != m_taxLines); } }

		public EntityDHOList TaxLines
		{
			get
			{
				if (m_taxLines == null)
				{
					// Same lazy pattern as AccountLines: the tax line data source is bound to this
					// entry on first access and reused until the object is discarded.
					m_taxLines = new EntityDHOList(new RcEntryGJTaxDHODataSource(this));
				}
				return m_taxLines;
			}
		}
		#endregion

		// ------------------------------------------------------------------
		// Constructors. 
		// ------------------------------------------------------------------
		public RcEntryGJDHO()
		{
		}

		/// <summary>
		/// The id argument is stored as ID.
		/// </summary>
		public RcEntryGJDHO(int id)
		{
			ID = id;
		}

		/// <summary>
		/// This property will return a KeyInfo structure containing the 
		/// fields for a primary key on the associated DDO Class. 
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// The primary key is the header ID alone, overriding the base header key, which
				// always reports zero.
				return new KeyInfo<int>(base.ID);
			}
		}

		#region Additional Code

		/// <summary>
		/// Equality compares the header fields through the base class, then this type's columns,
		/// then the child lists by reference or their own Equals. A list that has been loaded on
		/// one side but not on the other makes two otherwise equal entries compare unequal.
		/// </summary>
		public override bool Equals(object o)
		{
			if(!base.Equals(o))
			{
				return false;
			}
			// The cast succeeds because base.Equals returned true; otherwise a non-matching type
			// would throw here.
			RcEntryGJDHO ro = (RcEntryGJDHO) o;
			// These are properties that we've mirrored and stored privately. 
			// Compare them one by one. 

			#region Primitive type property comparisons
			if(!object.Equals(m_comment, ro.m_comment)
				|| !object.Equals(m_source, ro.m_source)
				|| !object.Equals(m_useFCurr, ro.m_useFCurr)
				|| !object.Equals(m_currncyId, ro.m_currncyId)
				|| !object.Equals(m_exchRate, ro.m_exchRate)
				|| !object.Equals(m_alocToAll, ro.m_alocToAll))
				return false;
			#endregion

			#region Child list comparisons
			if (!object.Equals(m_accountLines, ro.m_accountLines))
				return false;
			if (!object.Equals(m_taxLines, ro.m_taxLines))
				return false;
			#endregion

			// if they all matched, then they're equal. 
			return true;
		}

		/// <summary>
		/// The hash comes only from the base, so equal objects still share a hash even though
		/// Equals checks more fields.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Child lists are cloned only when already loaded; an unloaded list stays null in the copy
		/// and loads lazily from its own data source later.
		/// </summary>
		public override object Clone()
		{
			RcEntryGJDHO newObject = (RcEntryGJDHO) base.Clone();
			if (m_accountLines != null)
			{
				newObject.m_accountLines = (EntityDHOList)m_accountLines.Clone();
			}
			if (m_taxLines != null)
			{
				newObject.m_taxLines = (EntityDHOList)m_taxLines.Clone();
			}
			return newObject;
		}

		public override Revision CreateNewRevision()
		{
			// Every revision of this entity is an audit stamp revision.
			return new AuditStampRevision();
		}
		#endregion
	} // End of RcEntryGJDHO class definition 

	// <summary>
	//	This is the header DHO (Derived Header Object) for the RcEntryHeader table. 
	// </summary>
	[Serializable]
	public abstract class RcEntryHeaderDHO : RcEntryBaseDHO
	{
		// ------------------------------------------------------------------ 
		// private member variables. 
		// ------------------------------------------------------------------
		private int m_id = 0;
		private DateTime? m_nextDue = null;
		private string m_rCName = string.Empty;
		private DateTime? m_lastPost = null;
		private bool m_endMonth = false;
		private RC_FREQUENCY_TYPES m_frequency;

		// ------------------------------------------------------------------
		// public member variables. Properties that mirror the persistent form. 
		// ------------------------------------------------------------------

		#region Table Columns

		public int ID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_id; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_id = value; }
		}
		public DateTime? NextDue
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_nextDue; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_nextDue = value; }
		}
		public string RcEntryName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_rCName; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_rCName = value; }
		}
		public DateTime? LastPosted
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_lastPost; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_lastPost = value; }
		}
		public bool EndOfMonth
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_endMonth; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_endMonth = value; }
		}
		public RC_FREQUENCY_TYPES Frequency
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_frequency; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_frequency = value; }
		}
		#endregion

		// ------------------------------------------------------------------
		// Constructors. 
		// ------------------------------------------------------------------

		public RcEntryHeaderDHO()
		{
		}

		/// <summary>
		/// This property will return a KeyInfo structure containing the 
		/// fields for a primary key on the associated DDO Class. 
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// Always zero; derived classes supply the real key, as RcEntryGJDHO does with ID.
				return new KeyInfo<uint>(0);
			}
		}

		#region Additional Code

		/// <summary>
		/// Compares the schedule fields; the nullable dates compare equal when both are null.
		/// </summary>
		public override bool Equals(object o)
		{
			if(!base.Equals(o))
			{
				return false;
			}
			RcEntryHeaderDHO ro = (RcEntryHeaderDHO) o;
			// These are properties that we've mirrored and stored privately. 
			// Compare them one by one. 

			#region Primitive type property comparisons
			if(!object.Equals(m_id, ro.m_id)
				|| !object.Equals(m_nextDue, ro.m_nextDue)
				|| !object.Equals(m_rCName, ro.m_rCName)
				|| !object.Equals(m_lastPost, ro.m_lastPost)
				|| !object.Equals(m_endMonth, ro.m_endMonth)
				|| !object.Equals(m_frequency, ro.m_frequency))
				return false;
			#endregion

			// if they all matched, then they're equal. 
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override object Clone()
		{
			RcEntryHeaderDHO newObject = (RcEntryHeaderDHO) base.Clone();
			return newObject;
		}
		#endregion
	} // End of RcEntryHeaderDHO class definition 

	// <summary>
	//	This is the DHO (Derived Header Object) for the RcEntryGJAccount table. 
	// </summary>
	[Serializable]
	public class RcEntryGJAccountDHO : RcEntryBaseDHO
	{
		// ------------------------------------------------------------------ 
		// private member variables. 
		// ------------------------------------------------------------------
		private int m_rCGenId = 0;
		private short m_lineNum = 0;
		private int m_acctId = 0;
		private double m_amt = 0;
		private string m_comment = string.Empty;
		private int m_acctDptId = 0;
		private EntityDHOList m_projectLines;

		// ------------------------------------------------------------------
		// public member variables. Properties that mirror the persistent form. 
		// ------------------------------------------------------------------

		#region Table Columns

		public int RCGenId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_rCGenId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_rCGenId = value; }
		}
		public short LineNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_lineNum; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_lineNum = value; }
		}
		public int AcctId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_acctId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_acctId = value; }
		}
		public double Amt
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_amt; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_amt = value; }
		}
		public string Comment
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_comment; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_comment = value; }
		}
		public int AcctDptId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_acctDptId; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_acctDptId = value; }
		}
		#endregion

		#region Child Collections
		public bool HasProjectLinesBeenLoaded { get { return (null != m_projectLines); } }

		public EntityDHOList ProjectLines
		{
			get
			{
				if (m_projectLines == null)
				{
					// Project lines load lazily per account line, with the data source built from
					// this line on first access.
					m_projectLines = new EntityDHOList(new RcEntryGJProjectDHODataSource(this));
				}
				return m_projectLines;
			}
		}
		#endregion
		// ------------------------------------------------------------------
		// Constructors. 
		// ------------------------------------------------------------------

		public RcEntryGJAccountDHO()
		{
		}

		/// <summary>
		/// The arguments are stored as RCGenId and LineNum.
		/// </summary>
		public RcEntryGJAccountDHO(int rCGenId, short lineNum)
		{
			m_rCGenId = rCGenId;
			m_lineNum = lineNum;
		}

		/// <summary>
		/// This property will return a KeyInfo structure containing the 
		/// fields for a primary key on the associated DDO Class. 
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// The key is composite: the parent entry ID plus the line number, so line numbers
				// need only be unique within one entry.
				return new KeyInfo<RCGenLKey>(new RCGenLKey(this.RCGenId, this.LineNum));
			}
		}

		#region Additional Code

		public override bool Equals(object o)
		{
			if(!base.Equals(o))
			{
				return false;
			}
			RcEntryGJAccountDHO ro = (RcEntryGJAccountDHO) o;
			// These are properties that we've mirrored and stored privately. 
			// Compare them one by one. 

			#region Primitive type property comparisons
			if(!object.Equals(m_rCGenId, ro.m_rCGenId)
				|| !object.Equals(m_lineNum, ro.m_lineNum)
				|| !object.Equals(m_acctId, ro.m_acctId)
				|| !object.Equals(m_amt, ro.m_amt)
				|| !object.Equals(m_comment, ro.m_comment)
				|| !object.Equals(m_acctDptId, ro.m_acctDptId))
				return false;
			#endregion

			#region Child list comparisons
			// As with the header, a loaded list on only one side makes the lines compare unequal.
			if (!object.Equals(m_projectLines, ro.m_projectLines))
				return false;
			#endregion

			// if they all matched, then they're equal. 
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override object Clone()
		{
			RcEntryGJAccountDHO newObject = (RcEntryGJAccountDHO) base.Clone();
			if (m_projectLines != null)
			{
				// Clones the project lines only when loaded, leaving the copy to load them lazily
				// otherwise.
				newObject.m_projectLines = (EntityDHOList)m_projectLines.Clone();
			}
			return newObject;
		}
		#endregion
	} // End of RcEntryGJAccountDHO class definition 
} // End of namespace 
