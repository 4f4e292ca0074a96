/*
 * Loads a light list of inventory items for a report. InvListRptLiteDLO.Load takes one select from
 * the SQL resources and lets SortFilterSQLBuilder place the caller's filter and sort criteria into
 * it before handing it to LoadRange. The CreateDHO and FillDHOFromReader overrides make each
 * result row an InvListRptLiteDHO. Its eight fields are read by column position: id, both names,
 * part code, both stock units, price and inactive flag.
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
	/// One inventory item row. The names and stock units each come in two columns, a plain one and
	/// an F-suffixed one, and all eight are stored as read.
	/// </summary>
	public class InvListRptLiteDHO : TransientDHO
	{
            #region Public Properties

            public int lId
            {
                get { return m_lId; }
                set { m_lId = value; }
            }

            public string sName
            {
                get { return m_sName; }
                set { m_sName = value; }
            }
  
            public string sNameF
            {
                get { return m_sNameF; }
                set { m_sNameF = value; }
            }
  
            public string sPartCode
            {
                get { return m_sPartCode; }
                set { m_sPartCode = value; }
            }
  
            public string sStockUnit
            {
                get { return m_sStockUnit; }
                set { m_sStockUnit = value; }
            }

            public string sStockUntF
            {
                get { return m_sStockUntF; }
                set { m_sStockUntF = value; }
            }

            public double dPrice
            {
                get { return m_dPrice; }
                set { m_dPrice = value; }
            }

            public bool bInactive
            {
                get { return m_bInactive; }
                set { m_bInactive = value; }
            }

            #endregion
            #region Public methods
            /// <summary>
            /// Value equality over all eight fields after an exact runtime type check. Price is
            /// compared with plain double !=, so two prices must be bit-for-bit the same double to
            /// match.
            /// </summary>
            public override bool Equals(object o)
            {
                if (o == null) return false;

                if (Object.ReferenceEquals(this, o)) return true;

                if (this.GetType() != o.GetType()) return false;

                InvListRptLiteDHO other = o as InvListRptLiteDHO;

                if (this.m_lId != other.m_lId ||
                    this.m_sName != other.m_sName ||
                    this.m_sNameF != other.m_sNameF ||
                    this.m_sPartCode != other.m_sPartCode ||
                    this.m_sStockUnit != other.m_sStockUnit ||
                    this.m_sStockUntF != other.m_sStockUntF ||
                    this.m_dPrice != other.m_dPrice ||
                    this.m_bInactive != other.m_bInactive)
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

			#region Private  members

			/// <summary>
			/// Defaults of 0, String.Empty, 0.0 and false mean an unfilled row has no null strings.
			/// </summary>
			private int m_lId = 0;
  
		    private string m_sName = String.Empty;
   
		    private string m_sNameF = String.Empty;
  
            private string m_sPartCode = String.Empty;
  
		    private string m_sStockUnit = String.Empty;

            private string m_sStockUntF = String.Empty;

            private double m_dPrice = 0.0;
            
            private bool m_bInactive = false;

		#endregion
	}

    /// <summary>
    /// InvListRptLiteDLO class used to load all the detail item in the inventory item list
    /// to be shown in the report.
    /// </summary>
    public class InvListRptLiteDLO : TransientDLO
    {
        #region	Public Methods

        #region Constructors

        public InvListRptLiteDLO() { }

        #endregion

        public List<TransientDHO> Load(DbOperationContext operation,IBasicList sortCriteria,IBasicList filterCriteria)
        {
            // The select comes from the "sbl_sql" resource table; the customer list uses
            // "NET_sbl_sql" instead.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ALLINV_LITE");
            // The builder is called with filterCriteria before sortCriteria, the reverse of this
            // method's own parameter order.
            sql = SortFilterSQLBuilder.FormatWithSortFilterStrings(sql, filterCriteria,sortCriteria);

            return LoadRange(sql, operation);
        }
        #endregion

        #region Protected Methods

        protected override void FillDHOFromReader(System.Data.IDataRecord record, TransientDHO baseDHO)
        {
            // Index walks columns 0 to 7 in select-list order; any change to the SQL's column
            // order has to be made here too.
            int index = 0;
            InvListRptLiteDHO dho = (InvListRptLiteDHO)baseDHO;

            dho.lId = GetInt32(record, index++, 0);
            dho.sName = GetString(record, index++, String.Empty);
            dho.sNameF = GetString(record, index++, String.Empty);
            dho.sPartCode = GetString(record, index++, String.Empty);
            dho.sStockUnit = GetString(record, index++, String.Empty);
            dho.sStockUntF = GetString(record, index++, String.Empty);
            // Price is read as a double, with 0 when the column yields no value.
            dho.dPrice = GetDouble(record, index++, 0);
            // The inactive flag comes from a byte column; false is the default passed in.
            dho.bInactive = GetBooleanByte(record, index++, false);
        }

        protected override TransientDHO CreateDHO()
        {
            return new InvListRptLiteDHO();
        }

        #endregion
        }
}
