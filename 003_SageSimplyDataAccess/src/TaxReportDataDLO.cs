/*
 * Loads tax report rows in two ways, as taxable amounts or as other amounts (taxable adjustments,
 * non-taxable or exempt), and carries each row in TaxReportDataDHO. Each load method picks a
 * resource SQL template and builds its fragments: the tax-authority list through BuildTaxIdString,
 * vendor and customer codes, date strings, optional tax-code grouping, and sort and filter. It
 * then formats these in by position and passes the SQL text to LoadRange. FillDHOFromReader maps
 * 20 result columns by position onto the DHO that CreateDHO provides. The template SELECT order,
 * the placeholder order and the reader order must therefore all agree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Value object for one tax report row: 20 fields behind get/set properties. Equals compares
    /// all 20 fields and requires the exact same runtime type.
    /// </summary>
    public class TaxReportDataDHO : TransientDHO
    {
        #region private members
        /// <summary>
        /// Strings start empty, the amount fields explicitly start at 0 and m_bRefundable at false,
        /// so two freshly created objects compare equal.
        /// </summary>
        private string m_sComment = string.Empty;
        private int m_lId;
        private int m_lTaxAuth;
        private string m_sSource = string.Empty;
        private int m_lRecId;
        private short m_nModule;
        /// <summary>
        /// A row without a date keeps null, and Equals treats two null dates as equal.
        /// </summary>
        private DateTime? m_dtDate;
        private double m_taxableAmtExclTax = 0;
        private double m_taxes = 0;
        private double m_taxableAmtIncTax = 0;
        private double m_taxesOther = 0;
        private double m_totalAmtIncTax = 0;
        private double m_dRate;
        private int m_lJourId;
        private int m_lVersion;
        private short m_nReport;
        private short m_nStatus;
        private int m_lTaxCode;
        private int m_lTaxRev;
        /// <summary>
        /// FillDHOFromReader sets this from an integer column.
        /// </summary>
        private bool m_bRefundable = false;
        #endregion

        #region public members
        public int lId
        {
            set { m_lId = value; }
            get { return m_lId; }
        }
        public int lTaxAuth
        {
            set { m_lTaxAuth = value; }
            get { return m_lTaxAuth; }
        }
        public string sComment
        {
            set { m_sComment = value; }
            get { return m_sComment; }
        }
        public int lRecId
        {
            set { m_lRecId = value; }
            get { return m_lRecId; }
        }
        public short nModule
        {
            set { m_nModule = value; }
            get { return m_nModule; }
        }
        public string sSource
        {
            set { m_sSource = value; }
            get { return m_sSource; }
        }
        public DateTime? dtDate
        {
            set { m_dtDate = value; }
            get { return m_dtDate; }
        }
        public double taxableAmtExclTax
        {
            set { m_taxableAmtExclTax = value; }
            get { return m_taxableAmtExclTax; }
        }
        public double taxes
        {
            set { m_taxes = value; }
            get { return m_taxes; }
        }
        public double taxableAmtIncTax
        {
            set { m_taxableAmtIncTax = value; }
            get { return m_taxableAmtIncTax; }
        }
        public double taxesOther
        {
            set { m_taxesOther = value; }
            get { return m_taxesOther; }
        }
        public double totalAmtIncTax
        {
            set { m_totalAmtIncTax = value; }
            get { return m_totalAmtIncTax; }
        }
        public double dRate
        {
            set { m_dRate = value; }
            get { return m_dRate; }
        }
        public int lJourId
        {
            set { m_lJourId = value; }
            get { return m_lJourId; }
        }
        public int lVersion
        {
            set { m_lVersion = value; }
            get { return m_lVersion; }
        }
        public short nReport
        {
            set { m_nReport = value; }
            get { return m_nReport; }
        }
        public short nStatus
        {
            set { m_nStatus = value; }
            get { return m_nStatus; }
        }
        public int lTaxCode
        {
            set { m_lTaxCode = value; }
            get { return m_lTaxCode; }
        }
        public int lTaxRev
        {
            set { m_lTaxRev = value; }
            get { return m_lTaxRev; }
        }
        public bool bRefundable
        {
            set { m_bRefundable = value; }
            get { return m_bRefundable; }
        }
        #endregion

        /// <summary>
        /// The null, self-reference and exact-type checks come first, so a subclass instance
        /// holding the same values compares unequal.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null) return false;
            if (object.ReferenceEquals(this, o)) return true;
            if (GetType() != o.GetType()) return false;

            // Fields are compared with ==. The doubles must match exactly, so amounts that differ
            // only by rounding, such as 0.1+0.2 and 0.3, are unequal. Strings match
            // case-sensitively.
            TaxReportDataDHO taxReport = (TaxReportDataDHO)o;

            //comparing fields- whether they are equal or not
            if (m_lId == taxReport.m_lId &&
                m_lTaxAuth == taxReport.m_lTaxAuth &&
                m_sComment == taxReport.m_sComment &&
                m_lRecId == taxReport.m_lRecId &&
                m_nModule == taxReport.m_nModule &&
                m_sSource == taxReport.m_sSource &&
                m_dtDate == taxReport.m_dtDate &&
                m_taxableAmtExclTax == taxReport.m_taxableAmtExclTax &&
                m_taxes == taxReport.m_taxes &&
                m_taxableAmtIncTax == taxReport.m_taxableAmtIncTax &&
                m_taxesOther == taxReport.m_taxesOther &&
                m_totalAmtIncTax == taxReport.m_totalAmtIncTax &&
                m_dRate == taxReport.m_dRate &&
                m_lJourId == taxReport.m_lJourId &&
                m_lVersion == taxReport.m_lVersion &&
                m_nReport == taxReport.m_nReport &&
                m_nStatus == taxReport.m_nStatus &&
                m_lTaxCode == taxReport.m_lTaxCode &&
                m_lTaxRev == taxReport.m_lTaxRev &&
                m_bRefundable == taxReport.m_bRefundable)
                return true;

            return false;

        }


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class TaxReportDataDLO : TransientDLO
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public TaxReportDataDLO()
        {

        }
        #endregion

        /// <summary>
        /// Returns an empty string for an empty list. Otherwise it appends each id to the
        /// tax-authority fragment and joins every later pair with the OR fragment, so ids 3 and 7
        /// give fragment+"3", OR, fragment+"7". taxIdList must not be null, because Count is read
        /// without a check. The foreach unboxes each element to int, so an element of any other
        /// type throws.
        /// </summary>
        private string BuildTaxIdString(IBasicList taxIdList)
        {
            // Build WHERE clause adding where conditions for each of the tax code Id
            string sqlTaxIdList = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TAXRPTFLTR_TAXAUTH");
            string sqlWhere = string.Empty; 
            // bEmpty is true only before the first id, so the OR separator never starts the
            // string.
            bool bEmpty = true;
            if (taxIdList.Count > 0)
            {
                sqlWhere = sqlTaxIdList;
                foreach (int taxId in taxIdList)
                {
                    if (bEmpty)
                        sqlWhere += taxId.ToString();
                    else
                        sqlWhere += DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR") + sqlTaxIdList + taxId.ToString();
                    bEmpty = false;
                }
            }
            return sqlWhere;
 
        }

        /// <summary>
        /// Builds the taxable-amounts query. The template is the filtered one when filterCriteria
        /// has entries and the plain one otherwise. The format arguments are, by position: {0}
        /// select fields, {1} tax ids, {2} vendor, {3} customer, {4} start date, {5} end date, {6}
        /// tax-code fragment, {7} group by, {8} sort and {9} filter.
        /// </summary>
        public List<TransientDHO> LoadTaxableTaxDetails(DbOperationContext operation, bool summary, bool loadVen, bool loadCen, bool byTaxCode, DateTime? startDate, DateTime? endDate, IBasicList taxIdList, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // Build SQL string 
            string sql = string.Empty;

            // SELECT and FROM
            string sqlJournals = DALResourceManager.GetSQLString("NET_sbl_sql", (filterCriteria != null && filterCriteria.Count > 0) ? "SBL_SQLSELECT_TAXRPTFLTR_TAXABLE" : "SBL_SQLSELECT_TAXREPORT_TAXABLE"); 
           
            // returned fields from select clause
            string sqlSelectFields = DALResourceManager.GetSQLString("NET_sbl_sql", summary ? "SBL_SQLSELECT_TAXSUMMARY_FIELDS" : "SBL_SQLSELECT_TAXDETAIL_FIELDS");

            // Group by fields
            string sqlGroupBy = summary ? DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TAXSUMMARY_TAXABLE_GROUPING") : string.Empty;


            // BUILD SORT CLAUSE
            string sqlOrderBy = string.Empty;
            // Sort and filter stay empty when their criteria lists are null or empty; the filter
            // builder receives true here, while the recurring-entries load passes false.
            if (sortCriteria != null && sortCriteria.Count > 0)
                sqlOrderBy = SortFilterSQLBuilder.BuildSortString(sortCriteria);

            // BUILD FILTER CLAUSE
            string sqlFilter = string.Empty;
            if (filterCriteria != null && filterCriteria.Count > 0)
                sqlFilter = SortFilterSQLBuilder.BuildFilterString(filterCriteria, true);
            
            // WHERE CLAUSE for the date range filter
            //we do this to take out the time come with the DateTime objects.
            string startDateString = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateString = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            
            // WHERE CLAUSE for the tax ids
            string sqlWhere = BuildTaxIdString(taxIdList);
           
            // WHERE CLAUSE for tax code - whether vendor or customer
            short vendor = (short)(loadVen ? 1 : 2);
            // The two flags map to the report codes for {2} and {3}. Both true gives 1 and 2, only
            // loadVen gives 1 and 1, only loadCen gives 2 and 2, and neither gives 2 and 1.
            short customer = (short)(loadCen ? 2 : 1);

            // WHERE CLAUSE for by tax code group
            string sqlByTaxCodeWhere = string.Empty;
            // With byTaxCode the tax-code field goes into three places. It becomes the {6}
            // fragment ending in a comma. It is added after the ORDER BY fragment in the sort. It
            // is appended to the GROUP BY, but only in summary mode, since detail mode leaves
            // sqlGroupBy empty.
            if (byTaxCode)
            {
                string sqlByTaxCodeFld = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TAXRPTFLTR_TAXCODE");
                // String.Replace changes every occurrence, so a sort of K + " Name" becomes K + "
                // " + field + "," + " Name". An empty sort string stays empty, and then the tax
                // code is not added to the ordering.
                string sqlOrder = DALResourceManager.GetSQLString("NET_sbl_filter", "ORDERBY");
                sqlByTaxCodeWhere = sqlByTaxCodeFld + ",";

                // ADD Tax code to order by
                sqlOrderBy = sqlOrderBy.Replace(sqlOrder, sqlOrder + " " + sqlByTaxCodeFld + ",");
                        
                // ADD TAX CODE TO GROUP BY
                if (sqlGroupBy.Length > 0)
                    sqlGroupBy = sqlGroupBy + ", " + sqlByTaxCodeFld; // add comma 
            }

            // If the chosen template refers to an index beyond these ten arguments, string.Format
            // throws FormatException. A template that places them in a different order produces
            // wrong SQL without any error.
            sql = string.Format(sqlJournals, 
                                    sqlSelectFields, 
                                    sqlWhere, 
                                    vendor, 
                                    customer, 
                                    startDateString, 
                                    endDateString, 
                                    sqlByTaxCodeWhere, 
                                    sqlGroupBy, 
                                    sqlOrderBy, 
                                    sqlFilter);

            //Finally execute the query
            return LoadRange(sql, operation);
        }

        /// <summary>
        /// Loads a list of Tax Report DHO where tax adjust, taxable or exempt boolean parameter is set to true
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        public List<TransientDHO> LoadOtherTaxDetails(DbOperationContext operation, bool summary, bool loadVen, bool loadCen, bool byTaxCode, bool showTaxable, bool showNonTaxable, bool showExempt, DateTime? startDate, DateTime? endDate, IBasicList taxIdList, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // Build SQL string 
            string sql = string.Empty;

            // SELECT and FROM
           string sqlJournals = DALResourceManager.GetSQLString("NET_sbl_sql", (filterCriteria != null && filterCriteria.Count > 0) ? "SBL_SQLSELECT_TAXRPTFLTR_OTHER" : "SBL_SQLSELECT_TAXREPORT_OTHER"); 

            // returned fields from select clause
            string sqlSelectFields = DALResourceManager.GetSQLString("NET_sbl_sql", summary ? "SBL_SQLSELECT_TAXSUMMARY_FIELDS" : "SBL_SQLSELECT_TAXDETAIL_FIELDS");

            // Group by fields
            string sqlGroupBy = summary ? DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TAXSUMMARY_OTHER_GROUPING") : string.Empty;


            // BUILD SORT CLAUSE
            string sqlOrderBy = string.Empty;
            // Builds the other-amounts query. Its arguments {0} to {5} match the taxable query,
            // but then {6} is the category condition, {7} the tax-code fragment, {8} group by, {9}
            // sort and {10} filter. Sort, filter, dates and tax ids are built as in
            // LoadTaxableTaxDetails.
            if (sortCriteria != null && sortCriteria.Count > 0)
                sqlOrderBy = SortFilterSQLBuilder.BuildSortString(sortCriteria);

            // BUILD FILTER CLAUSE
            string sqlFilter = string.Empty;
            if (filterCriteria != null && filterCriteria.Count > 0)
                sqlFilter = SortFilterSQLBuilder.BuildFilterString(filterCriteria, true);


            // WHERE CLAUSE for the date range filter
            //we do this to take out the time come with the DateTime objects.
            string startDateString = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateString = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);


            // WHERE CLAUSE for the tax ids  (same as for taxable)
             string sqlWhere = BuildTaxIdString(taxIdList);
            

            // WHERE CLAUSE for tax code - whether vendor or customer
            short vendor = (short)(loadVen ? 1 : 2);
            // Same flag-to-code mapping as the taxable query: for example, only loadCen gives 2
            // and 2.
            short customer = (short)(loadCen ? 2 : 1);

            // WHERE CLAUSE for by tax code group
            string sqlByTaxCodeWhere = string.Empty;
            if (byTaxCode)
            {
                string sqlByTaxCodeFld = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TAXRPTFLTR_TAXCODE");
                string sqlOrder = DALResourceManager.GetSQLString("NET_sbl_filter", "ORDERBY");

                // Unlike in the taxable query, this tax-code fragment has a leading comma and
                // space rather than a trailing comma.
                sqlByTaxCodeWhere = ", " + sqlByTaxCodeFld;

                // ADD Tax code to order by
                sqlOrderBy = sqlOrderBy.Replace(sqlOrder, sqlOrder + " " + sqlByTaxCodeFld + ",");
                          

                // ADD TAX CODE TO GROUP BY
                if (sqlGroupBy.Length > 0)
                    sqlGroupBy = sqlGroupBy + ", " + sqlByTaxCodeFld; // add comma 
            }

            // ADD TAXABLE AND NONTAXABLE AND EXEMPT CLAUSE
            string sqlTaxable = string.Empty;
            // The OR fragment goes only between chosen categories. Taxable alone gives the
            // adjustment fragment. Non-taxable plus exempt gives status field "=1", OR, status
            // field "=2". These status values are the same codes that are read into nStatus.
            if (showTaxable)
                sqlTaxable = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TAXRPTFLTR_TAXABLEADJ");
            if (showNonTaxable)
                sqlTaxable += (sqlTaxable.Length > 0 ? DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR") : string.Empty) +
                                DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TAXRPTFLTR_STATUS") + "=1";
            if (showExempt)
                sqlTaxable += (sqlTaxable.Length > 0 ? DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR") : string.Empty) + 
                                DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TAXRPTFLTR_STATUS") + "=2";
            // The parentheses keep the ORs from mixing with the template's other AND conditions.
            // If no category is chosen no rows can match, so an empty list is returned.
            if (sqlTaxable.Length == 0)
                return new List<TransientDHO>();
            sqlTaxable = string.Format("({0})", sqlTaxable);  // add parentheses


            // BUILD SQLSTRING
           sql = string.Format(sqlJournals,
                                    sqlSelectFields,
                                    sqlWhere,
                                    vendor,
                                    customer,
                                    startDateString,
                                    endDateString,
                                    sqlTaxable, 
                                    sqlByTaxCodeWhere,  
                                    sqlGroupBy, 
                                    sqlOrderBy, 
                                    sqlFilter); 

          
            //Finally execute the query
            return LoadRange(sql, operation);
        }

        #region TransientDLO abstract implementation
        /// <summary>
        /// Reads 20 columns strictly by position. Both the summary and the detail field lists must
        /// produce this column order, so any change to either list needs a matching change here.
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int ordinal = 0;  // must be the same order as the LOAD_RANGE_SQL. 
            TaxReportDataDHO dho = (TaxReportDataDHO)baseDHO;  

            dho.lId = GetInt32(record, ordinal++);
            dho.lTaxAuth = GetInt32(record, ordinal++);
            dho.sComment = GetString(record, ordinal++, string.Empty);
            dho.lRecId = GetInt32(record, ordinal++);
            dho.nModule = GetInt16(record, ordinal++);
            dho.sSource = GetString(record, ordinal++, string.Empty);
            dho.dtDate = GetNullableDateTime(record, ordinal++);
            dho.taxableAmtExclTax = GetDouble(record, ordinal++);
            dho.taxes = GetDouble(record, ordinal++);
            dho.taxableAmtIncTax = GetDouble(record, ordinal++);
            dho.taxesOther = GetDouble(record, ordinal++);
            dho.totalAmtIncTax = GetDouble(record, ordinal++);
            dho.dRate = GetDouble(record, ordinal++);            
            dho.lJourId = GetInt32(record, ordinal++);
            dho.lVersion = GetInt32(record, ordinal++);
            dho.nReport = GetInt16(record, ordinal++);  // vendor is 1 and customer is 2
            dho.nStatus = GetInt16(record, ordinal++); // taxable is 0, nontaxable is 1 and exempt is 2
            dho.lTaxCode = GetInt32(record, ordinal++);
            dho.lTaxRev = GetInt32(record, ordinal++);
            // Any non-zero integer, positive or negative, becomes true; only 0 gives false.
            dho.bRefundable = GetInt32(record, ordinal++) == 0 ? false : true;

        }

        /// <summary>
        /// Supplies the type that FillDHOFromReader casts to; returning any other type would make
        /// that cast throw InvalidCastException.
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new TaxReportDataDHO();
        }
        #endregion
    }
}
