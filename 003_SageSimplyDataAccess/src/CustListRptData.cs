/*
 * Loads the ship-to address rows shown on the customer list report, one row object per address.
 * CustListRptShipToDLO.Load takes a SQL resource, adds one name column that depends on the
 * language flag, and passes the text to the inherited LoadRange. The CreateDHO and
 * FillDHOFromReader overrides give that base loader the row type to create and the column order to
 * read. Each row is a CustListRptShipToDHO. Its sixteen properties are filled by position, so the
 * select list and the reader must stay in the same order.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply;
using Sage.Simply.DataAccess.Reports;
using System.Collections.Generic;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{

	/// <summary>
	/// One ship-to address row. Each property just reads or writes its private field, and
	/// FillDHOFromReader sets them in the order of the select list.
	/// </summary>
	[Serializable()]
	public class CustListRptShipToDHO : TransientDHO {

		#region Public Properties

		public int lCustId
		{
			get { return m_lCustId; }
			set { m_lCustId = value; }
		}

		public int lId
		{
			get { return m_lId; }
			set { m_lId = value; }
		}

		public string sAddrName
		{
			get { return m_sAddrName; }
			set { m_sAddrName = value; }
		}

		public string sAddrNameF
		{
			get { return m_sAddrNameF; }
			set { m_sAddrNameF = value; }
		}

		public string sShipCntc
		{
			get { return m_sShipCntc; }
			set { m_sShipCntc = value; }
		}

		public string sShipStrt1
		{
			get { return m_sShipStrt1; }
			set { m_sShipStrt1 = value; }
		}

		public string sShipStrt2
		{
			get { return m_sShipStrt2; }
			set { m_sShipStrt2 = value; }
		}

		public string sShipCity
		{
			get { return m_sShipCity; }
			set { m_sShipCity = value; }
		}
  
		public string sShipPrvSt
		{
			get { return m_sShipPrvSt; }
			set { m_sShipPrvSt = value; }
		}
  
		public string sShipCnty
		{
			get { return m_sShipCnty; }
			set { m_sShipCnty = value; }
		}
  
		public string sShipPstZp
		{
			get { return m_sShipPstZp; }
			set { m_sShipPstZp = value; }
		}
  
		public string sShipPhn1
		{
			get { return m_sShipPhn1; }
			set { m_sShipPhn1 = value; }
		}
  
		public string sShipPhn2
		{
			get { return m_sShipPhn2; }
			set { m_sShipPhn2 = value; }
		}
  
		public string sShipFax
		{
			get { return m_sShipFax; }
			set { m_sShipFax = value; }
		}
  
		public string sShipEmail
		{
			get { return m_sShipEmail; }
			set { m_sShipEmail = value; }
		}

		/// <summary>
		/// Read from a byte column through GetBooleanByte, with false as the default passed in.
		/// </summary>
		public bool bDefAddr
		{
			get { return m_bDefAddr; }
			set { m_bDefAddr = value; }
		}

        #endregion
        #region Public methods
        /// <summary>
        /// Value equality over all sixteen fields. Two rows loaded separately for the same address
        /// compare equal when every column matched, and a change in any single field makes them
        /// unequal.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null) return false;

            if (Object.ReferenceEquals(this, o)) return true;

            // Requires the exact same runtime type, so a derived instance never equals a base
            // instance. This also guarantees the as-cast below is not null.
            if (this.GetType() != o.GetType()) return false;

            CustListRptShipToDHO other = o as CustListRptShipToDHO;

            // String fields compare with the string operator, which compares by value, so
            // separately read strings with the same text match.
            if (this.m_lCustId != other.m_lCustId ||
            this.m_lId != other.m_lId ||
            this.m_sAddrName != other.m_sAddrName ||
            this.m_sAddrNameF != other.m_sAddrNameF ||
            this.m_sShipCntc != other.m_sShipCntc ||
            this.m_sShipStrt1 != other.m_sShipStrt1 ||
            this.m_sShipStrt2 != other.m_sShipStrt2 ||
            this.m_sShipCity != other.m_sShipCity ||
            this.m_sShipPrvSt != other.m_sShipPrvSt ||
            this.m_sShipCnty != other.m_sShipCnty ||
            this.m_sShipPstZp != other.m_sShipPstZp ||
            this.m_sShipPhn1 != other.m_sShipPhn1 ||
            this.m_sShipPhn2 != other.m_sShipPhn2 ||
            this.m_sShipFax != other.m_sShipFax ||
            this.m_sShipEmail != other.m_sShipEmail ||
            this.m_bDefAddr != other.m_bDefAddr)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

		#endregion

		#region Private Members

		private int m_lCustId = 0;

		private int m_lId = 0;

		/// <summary>
		/// String fields start as String.Empty instead of null, so two rows that were never filled
		/// compare equal and the getters never return null.
		/// </summary>
		private string m_sAddrName = String.Empty;

		private string m_sAddrNameF = String.Empty;

		private string m_sShipCntc = String.Empty;

		private string m_sShipStrt1 = String.Empty;

		private string m_sShipStrt2 = String.Empty;

		private string m_sShipCity = String.Empty;
  
		private string m_sShipPrvSt = String.Empty;
 
		private string m_sShipCnty = String.Empty;
   
		private string m_sShipPstZp = String.Empty;
   
		private string m_sShipPhn1 = String.Empty;
  
		private string m_sShipPhn2 = String.Empty;

		private string m_sShipFax = String.Empty;

		private string m_sShipEmail = String.Empty;

		private bool m_bDefAddr = false;
            
		#endregion


	}

    /// <summary>
    /// CustListRptShipToDLO class used to load the shipping information to be displayed
    /// in the customer list report
    /// </summary>
	public class CustListRptShipToDLO : TransientDLO
	{
		#region Public Methods

		#region Constructors

		public CustListRptShipToDLO() { }

		#endregion

        /// <summary>
        /// Load all shipping addresses for the Customer List Report to be used when
        /// setting the shipping information fields.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="english"></param>
        /// <returns></returns>
		public List<TransientDHO> Load(DbOperationContext operation, bool english)
		{
			// The resource text is used as-is apart from one appended column, so it must end where
			// a comma and another column name can follow.
			string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_CUSTLISTRPT_SHIPTO");
            // With english true, ", sAddrName" goes on the end; otherwise ", sAddrNameF" does.
            // Both name columns are still read into every row by FillDHOFromReader.
            if (english)
            {
                sql = sql + ", sAddrName";
	    	}
            else
            {
                sql = sql + ", sAddrNameF";
            }
			
			return LoadRange(sql, operation);
		}

		#endregion

		#region Protected Methods

		protected override void FillDHOFromReader(System.Data.IDataRecord record, TransientDHO baseDHO)
		{
			// Columns are read by position, not by name. Index runs 0 to 15, so adding or
			// reordering a column in the SQL means changing this sequence to match.
			int index = 0;
			CustListRptShipToDHO dho = (CustListRptShipToDHO)baseDHO;

			dho.lCustId			=	GetInt32  (record, index++, 0);
			dho.lId				=	GetInt32  (record, index++, 0);
			dho.sAddrName		=	GetString (record, index++, String.Empty);
			dho.sAddrNameF		=	GetString (record, index++, String.Empty);
			dho.sShipCntc		=	GetString (record, index++, String.Empty);
			dho.sShipStrt1		=	GetString (record, index++, String.Empty);
			dho.sShipStrt2		=	GetString (record, index++, String.Empty);
			dho.sShipCity		=	GetString (record, index++, String.Empty);
			dho.sShipPrvSt		=	GetString (record, index++, String.Empty);
			dho.sShipCnty		=	GetString (record, index++, String.Empty);
			dho.sShipPstZp		=	GetString (record, index++, String.Empty);
			dho.sShipPhn1		=	GetString (record, index++, String.Empty);
			dho.sShipPhn2		=	GetString (record, index++, String.Empty);
			dho.sShipFax		=	GetString (record, index++, String.Empty);
			dho.sShipEmail		=	GetString (record, index++, String.Empty);
			// Index 15 is the last column, a byte turned into a bool; false is the default passed
			// in.
			dho.bDefAddr		=	GetBooleanByte (record, index++, false);
		}

		/// <summary>
		/// Gives the base loader a new, empty row object for FillDHOFromReader to fill, which is
		/// why the cast there succeeds.
		/// </summary>
		protected override TransientDHO CreateDHO()
		{
			return new CustListRptShipToDHO();
		}
		#endregion
	}
}
