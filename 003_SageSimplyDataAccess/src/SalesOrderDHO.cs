using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;


namespace Sage.Simply.DataAccess
{

	/// <summary>
	/// Data Access Object for working with tsoNum records.
	/// </summary>
	[Serializable()]
	public class SalesOrderDHO : OrderQuotesDHO
	{
		// Member Variables
		private string			m_comment = string.Empty;
		/// <summary>
		/// String fields start as empty strings rather than null, so a new object compares equal to
		/// one loaded with empty text.
		/// </summary>
		private bool			m_etran;
		private int				m_soldBy;
		private string			m_soldBy1 = string.Empty;
		private string			m_chqNum = string.Empty;
		private bool			m_dSProc;
		private int				m_addrId;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SalesOrderDHO() : base() {}

		/// <summary>
		/// Non-default contructor
		/// </summary>
		/// <param name="id">Order Id</param>
		public SalesOrderDHO(int id) : base() { ID = id; }

		#region Properties

		/// <summary>
		/// Comment										   
		/// </summary>
		public string Comment
		{
			get { return this.m_comment; }
			set { this.m_comment = value; }
		}
		/// <summary>
		/// Etran										   
		/// </summary>
		public bool Etran
		{
			get { return this.m_etran; }
			set { this.m_etran = value; }
		}
		/// <summary>
		/// Sold By										   
		/// </summary>
		public int SoldBy
		{
			get { return this.m_soldBy; }
			set { this.m_soldBy = value; }
		}
		/// <summary>
		/// Sold By (Text)								   
		/// </summary>
		public string SoldBy1
		{
			get { return this.m_soldBy1; }
			set { this.m_soldBy1 = value; }
		}
		/// <summary>
		/// Check Number								   
		/// </summary>
		public string ChqNum
		{
			get { return this.m_chqNum; }
			set { this.m_chqNum = value; }
		}
		/// <summary>
		/// DSProc
		/// </summary>
		public bool DSProc
		{
			get { return this.m_dSProc; }
			set { this.m_dSProc = value; }
		}
		/// <summary>
		/// AddrId
		/// </summary>
		public int AddrId
		{
			get { return this.m_addrId; }
			set { this.m_addrId = value; }
		}
		#endregion
		#region KeyBase Implementation Methods


		/// <summary>
		/// Key info
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// The key is the inherited ID alone, with no other field.
				return new KeyInfo<int>(ID);
			}
		}
							
		//DHO equals method used to determine if two DHOs have the same
		//data vales.  This is used by the CompareCollection class 
		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="o">The Object to compare with the current Object. </param>
		/// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
		public override bool Equals(object o)
		{
			// The base comparison covers the inherited order fields and must reject non-matching
			// types before the cast below.
			if (!base.Equals(o))
			{
				return false;
			}

			SalesOrderDHO other = (SalesOrderDHO)o;
			// Object.Equals treats two null strings as equal, so a null Comment equals another
			// null Comment but not an empty one.
			if (!Object.Equals(this.m_comment, other.m_comment)){ return false; }
			if (!Object.Equals(this.m_etran, other.m_etran)){ return false; }
			if (!Object.Equals(this.m_soldBy, other.m_soldBy)){ return false; }
			if (!Object.Equals(this.m_soldBy1, other.m_soldBy1)){ return false; }
			if (!Object.Equals(this.m_chqNum, other.m_chqNum)){ return false; }
			if (!Object.Equals(this.m_dSProc, other.m_dSProc)){ return false; }
			if (!Object.Equals(this.m_addrId, other.m_addrId)){ return false; }

			return true;
		}

		//Hashcode override.
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current Object.</returns>
		
		public override int GetHashCode() { return base.GetHashCode(); }

		//Clone method, used to make a copy of this DHO.
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public override object Clone()
		{
			SalesOrderDHO ndho = (SalesOrderDHO)base.Clone();
			return ndho;
		}
		/// <summary>
		/// Creates a new revision object that can be stored in this data object
		/// </summary>
		/// <returns>A new revision object of the type that this data object supports.
		/// A null return value indicates that this data object config does not support revision.
		/// </returns>
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			// Each call returns a new audit-stamp revision, so this type supports revisions,
			// unlike types that return null here.
			return new AuditStampRevision();
		}
		#endregion
	}
}
