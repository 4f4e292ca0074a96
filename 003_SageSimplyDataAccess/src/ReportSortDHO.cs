using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data Access Object for working with tRptSort records.
	/// </summary>
	[Serializable ()]
	public class ReportSortDHO : SimplyDHO
	{
		// Member Variables
		private int m_userId;
		private int m_reportId;
		private bool m_useDfind;
		/// <summary>
		/// Sort columns are declared and handled in the order 1, 2, 4, 3 throughout this type and
		/// its DLO; the reader, insert and update lists all follow that same order, so a reorder
		/// must be made in every list at once.
		/// </summary>
		private short m_sort1;
		private short m_sort2;
		private short m_sort4;
		private short m_sort3;
		private bool m_descend1;
		private bool m_descend2;
		private bool m_descend3;
		private bool m_descend4;
		private int m_rptOptId;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ReportSortDHO() : base() {}

		/// <summary>
		/// Non-default contructor
		/// </summary>
		/// <param name="userId">User Id</param>
		/// <param name="reportId">Report Id</param>
		/// <param name="rptOptId">Report Options Id</param>
		/// <remarks>All arguments needed to assure key uniqueness</remarks>
		public ReportSortDHO (int userId, int reportId, int rptOptId) : base()
		{
			// User, report and report-options ids together form the RptSortKey, so all three must
			// be set before Key is used for lookups.
			this.m_userId = userId;
			this.m_reportId = reportId;
			this.m_rptOptId = rptOptId;
		}

		#region Properties

		/// <summary>
		/// User Id - Example Value: 80
		/// </summary>
		public int UserId
		{
			get { return this.m_userId; }
			set { this.m_userId = value; }
		}
		/// <summary>
		/// Report Id - Example Value: 2
		/// </summary>
		public int ReportId
		{
			get { return this.m_reportId; }
			set { this.m_reportId = value; }
		}
		/// <summary>
		/// Whether or not to use the Data Find results - Example Value: False
		/// </summary>
		public bool UserDefined
		{
			// The field and column are named for Data Find, but the public property is
			// UserDefined; both names refer to the same bUseDfind value.
			get { return this.m_useDfind; }
			set { this.m_useDfind = value; }
		}
		/// <summary>
		/// First Sort - Example Value: 1
		/// </summary>
		public short Sort1
		{
			get { return this.m_sort1; }
			set { this.m_sort1 = value; }
		}
		/// <summary>
		/// Second Sort - Example Value: 1
		/// </summary>
		public short Sort2
		{
			get { return this.m_sort2; }
			set { this.m_sort2 = value; }
		}
		/// <summary>
		/// Fourth Sort - Example Value: 0
		/// </summary>
		public short Sort4
		{
			get { return this.m_sort4; }
			set { this.m_sort4 = value; }
		}
		/// <summary>
		/// Third Sort - Example Value: 1
		/// </summary>
		public short Sort3
		{
			get { return this.m_sort3; }
			set { this.m_sort3 = value; }
		}
		/// <summary>
		/// Whether or not the first sort should be in descending order - Example Value: False
		/// </summary>
		public bool Descend1
		{
			get { return this.m_descend1; }
			set { this.m_descend1 = value; }
		}
		/// <summary>
		/// Whether or not the second sort should be in descending order - Example Value: False
		/// </summary>
		public bool Descend2
		{
			get { return this.m_descend2; }
			set { this.m_descend2 = value; }
		}
		/// <summary>
		/// Whether or not the third sort should be in descending order - Example Value: False
		/// </summary>
		public bool Descend3
		{
			get { return this.m_descend3; }
			set { this.m_descend3 = value; }
		}
		/// <summary>
		/// Whether or not the fourth sort should be in descending order - Example Value: False
		/// </summary>
		public bool Descend4
		{
			get { return this.m_descend4; }
			set { this.m_descend4 = value; }
		}
		/// <summary>
		/// Report Options Id - Example Value: 0
		/// </summary>
		public int ReportOptionsID
		{
			get { return this.m_rptOptId; }
			set { this.m_rptOptId = value; }
		}

		#endregion
		#region Other Required Methods

		/// <summary>
		/// Key info
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// A new key object is built on each call from the current ids, so changing UserId,
				// ReportId or ReportOptionsID after the object is stored changes its key.
				return new KeyInfo<RptSortKey>(new RptSortKey (UserId, ReportId, ReportOptionsID));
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
			// The base comparison runs first; the cast below relies on it having already rejected
			// anything that is not a matching DHO.
			if (!base.Equals(o))
			{
				return false;
			}

			ReportSortDHO other = (ReportSortDHO)o;
			// Every field is compared, including the key fields, so two records with the same key
			// but different sort settings are not equal.
			if (!Object.Equals(this.m_userId, other.m_userId)){ return false; }
			if (!Object.Equals(this.m_reportId, other.m_reportId)){ return false; }
			if (!Object.Equals(this.m_useDfind, other.m_useDfind)){ return false; }
			if (!Object.Equals(this.m_sort1, other.m_sort1)){ return false; }
			if (!Object.Equals(this.m_sort2, other.m_sort2)){ return false; }
			if (!Object.Equals(this.m_sort4, other.m_sort4)){ return false; }
			if (!Object.Equals(this.m_sort3, other.m_sort3)){ return false; }
			if (!Object.Equals(this.m_descend1, other.m_descend1)){ return false; }
			if (!Object.Equals(this.m_descend2, other.m_descend2)){ return false; }
			if (!Object.Equals(this.m_descend3, other.m_descend3)){ return false; }
			if (!Object.Equals(this.m_descend4, other.m_descend4)){ return false; }
			if (!Object.Equals(this.m_rptOptId, other.m_rptOptId)){ return false; }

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
			// All fields are value types, so the base copy needs no further deep copying here.
			ReportSortDHO rthd = (ReportSortDHO)base.Clone();
			return rthd;
		}
		#endregion
	}
}
