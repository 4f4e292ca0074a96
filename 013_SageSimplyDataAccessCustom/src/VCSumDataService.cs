/*
 * Builds per-user SQL views for vendor and customer overdue and aged summary reports. It fills SQL
 * templates fetched from resource strings and runs them through GenericDLO on the global
 * connection operation. The abstract base holds the template properties, a department filter
 * builder and the view drop. Two abstract branches each implement CreateView for one report
 * layout, and the four concrete classes only pick resource keys. CreateView creates a transaction
 * view, a total view and one view per age band, then nests a left-join string over those bands and
 * creates the summary view from it.
 */
using System;
using System.Globalization;
using System.Resources;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// Each template property is filled with string.Format by its caller, so the numbered
    /// placeholders in a template's text must match the arguments passed for it.
    /// </summary>
    public abstract class VCSumDataService
    {
        protected abstract string CreateViewSQL_Trans { get; }
        protected abstract string CreateViewSQL_AgeColumn { get; }
        protected abstract string CreateViewSQL_TotalColumn { get; }
        protected abstract string CreateViewSQL_LeftJoin { get; }
        protected abstract string CreateViewSQL_TotalViewName { get; }
        /// <summary>
        /// Filled with userID, showForeign, homeCurrID and the nested left-join string, in that
        /// order.
        /// </summary>
        protected abstract string CreateViewSQL { get; }
        protected abstract string DropViewSQL { get; }

        /// <summary>
        /// Maps a department ID to a filter fragment: any ID of 0 or more fills the
        /// single-department template, -1 fills the other-department template with -1 as its
        /// argument, and -2 gives the always-true " 1 ". The three cases do not overlap; any value
        /// below -2 falls through all of them and returns the empty string.
        /// </summary>
        protected string BuildDeptIdFilter(int deptID)
        {
            string filter = "";
            if (deptID >= 0)
            {
                filter = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_DEPTID");
                filter = string.Format(CultureInfo.InvariantCulture, filter, deptID) + " ";
            }

            if (deptID == -1)
            {
                filter = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_OTHERDEPTID");
                filter = string.Format(CultureInfo.InvariantCulture, filter, deptID) + " ";
            }

            //[All] department id
            if (deptID == -2)
            {
                filter = " 1 ";
            }
            return filter;
        }


        /// <summary>
        /// The drop template gets only userID, the same value CreateView passes as the first
        /// argument of its summary template.
        /// </summary>
        public void DropView(int userID)
        {
            string dropViewSql = DropViewSQL;
            dropViewSql = String.Format(CultureInfo.InvariantCulture, dropViewSql, userID);

            // Any exception from the drop is caught and discarded, so a failed drop is never
            // reported to the caller.
            try
            {
                GenericDLO.Instance.RunNonQuery(dropViewSql, ConnectionManager.Instance.GlobalOperation);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Adds two type-check fragments: the first goes into band 0 and the second into every later
    /// band.
    /// </summary>
    public abstract class VCOverdueSumDataService : VCSumDataService
    {
        protected abstract string CreateViewSQL_TypeCheck1 { get; }
        protected abstract string CreateViewSQL_TypeCheck2 { get; }

        public VCOverdueSumDataService()
        {
        }

        /// <summary>
        /// Runs its statements one by one without a transaction or catch. If one fails, views
        /// already created stay in place and the exception reaches the caller. A null AgePeriods
        /// throws only after the first two views exist.
        /// </summary>
        public bool CreateView(DateTime? dateAsAt, int[] AgePeriods, bool showForeign, int homeCurrID, int userID)
        {
            string dateAsAtString = SimplyDLOUtilities.ConvertDateToSQLStr(dateAsAt);

            //Create view for undisputed forex amount
            string createViewSql = CreateViewSQL_Trans;
            // This branch passes the currency type first and the date second; the aged branch
            // passes a third argument, so the two Trans templates are not interchangeable.
            createViewSql = string.Format(CultureInfo.InvariantCulture, createViewSql,
                VYDTYPE.FORTYPE_UNDIAGTAMT, dateAsAtString);

            GenericDLO.Instance.RunNonQuery(createViewSql, ConnectionManager.Instance.GlobalOperation);

            //Create view for total forex amount
            createViewSql = CreateViewSQL_TotalColumn;
            createViewSql = string.Format(CultureInfo.InvariantCulture, createViewSql,
                VYDTYPE.FORTYPE_UNDIAGTAMT, dateAsAtString);

            GenericDLO.Instance.RunNonQuery(createViewSql, ConnectionManager.Instance.GlobalOperation);

            //create view for total group such as transactions before a certail period
            string verMinDate = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_MINDATE");
            string verMaxDate = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_MAXDATE");
            // Both type checks are formatted once, with the sale-order type code cast to int, and
            // reused on each loop pass.
            string typeCheck1 = string.Format(CultureInfo.InvariantCulture, CreateViewSQL_TypeCheck1, (int)VYDTYPE.CTYP_SALEORDER);
            string typeCheck2 = string.Format(CultureInfo.InvariantCulture, CreateViewSQL_TypeCheck2, (int)VYDTYPE.CTYP_SALEORDER);


            // The loops below run totalCols + 1 times, so an empty array still creates band 0, and
            // that same pass also takes the last-band values.
            int totalCols = AgePeriods.Length;
            //0 index to create a view only having total items, such as items before a certian date/today
            for (int cols = 0; cols <= totalCols; cols++)
            {
                createViewSql = CreateViewSQL_AgeColumn;
                // Example with AgePeriods {30,60,90}: band 0 gets verMaxDate, 1, date, 0 and
                // typeCheck1; band 1 gets date, 1, date, 30; band 2 gets date, 31, date, 60; band
                // 3 gets date, 61, verMinDate, 0. Index cols - 2 and cols - 1 read only up to
                // AgePeriods[Length - 2], so the last entry (90 here) is not read. With one entry,
                // band 1 gets 1, verMinDate and 0.
                createViewSql = string.Format(CultureInfo.InvariantCulture, createViewSql,
                    cols,                                           //view name
                    cols,                                           //view age
                    cols,                                           //do we include unapplied exp...
                    cols == 0 ? verMaxDate : dateAsAtString,        //from date
                    cols == 1 ? 1 : cols == 0 ? 1 : AgePeriods[(cols - 2)] + 1,
                    cols == totalCols ? verMinDate : dateAsAtString,//to date
                    cols == 0 || cols == totalCols ? 0 : AgePeriods[(cols - 1)],
                    cols == 0 ? typeCheck1 : typeCheck2             //the type check for the invoices
                    );

                GenericDLO.Instance.RunNonQuery(createViewSql, ConnectionManager.Instance.GlobalOperation);
            }
            // The join string is built over the same 0..totalCols range used to create the age
            // views above.
            string leftJoinSql = CreateViewSQL_LeftJoin;
            string orignViewName = CreateViewSQL_TotalViewName;

            string leftJoinSqlString = string.Empty;

            //Create left joined string
            for (int cols = 0; cols <= totalCols; cols++)
            {
                // Each pass puts the previous result into {0}, so the string nests. With three
                // periods, the total view name is wrapped four times, once for each index 0 to 3.
                leftJoinSqlString = string.Format(CultureInfo.InvariantCulture, leftJoinSql,
                    orignViewName,                  //first view name to be combined.  On first loop, it holds the total ageview. 
                    cols, cols
                    );
                // Without this reassignment, each pass would wrap only the total view name, and
                // the summary would join just the last band.
                orignViewName = leftJoinSqlString; //pass the view name to the next level.
            }

            //Create summary view
            createViewSql = CreateViewSQL;
            // showForeign is a bool, so it enters the SQL as the text True or False.
            createViewSql = string.Format(CultureInfo.InvariantCulture, createViewSql,
                userID,
                showForeign,
                homeCurrID,
                leftJoinSqlString);

            GenericDLO.Instance.RunNonQuery(createViewSql, ConnectionManager.Instance.GlobalOperation);
            // Every path that returns gives true; failures arrive as exceptions from RunNonQuery,
            // not as false.
            return true;
        }
    }

    /// <summary>
    /// Only resource keys differ from the customer variant. Each getter fetches its string again on
    /// every access.
    /// </summary>
    public class VendOverdueSumDataService : VCOverdueSumDataService
    {
        protected override string CreateViewSQL_TypeCheck1 { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VENOVERSUM_TYPECHECK1"); } }
        protected override string CreateViewSQL_TypeCheck2 { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VENOVERSUM_TYPECHECK2"); } }
        protected override string CreateViewSQL_Trans { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_VENOSTRANS"); } }
        protected override string CreateViewSQL_AgeColumn { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_VENOVERSUM_AGECOL"); } }
        protected override string CreateViewSQL_TotalColumn { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_VENOVERSUM_TOTALCOL"); } }
        protected override string CreateViewSQL { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_VENOVERSUM"); } }
        protected override string CreateViewSQL_LeftJoin { get { return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_VENOSLEFTJOIN"); } }
        protected override string CreateViewSQL_TotalViewName { get { return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_VENOSAGESUM_VIEWTOTAL"); } }
        protected override string DropViewSQL { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDROPVIEW_VENOVERSUM"); } }

    }

    /// <summary>
    /// Same structure as the vendor variant, with customer resource keys.
    /// </summary>
    public class CustOverdueSumDataService : VCOverdueSumDataService
    {
        protected override string CreateViewSQL_TypeCheck1 { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CUSOVERSUM_TYPECHECK1"); } }
        protected override string CreateViewSQL_TypeCheck2 { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CUSOVERSUM_TYPECHECK2"); } }
        protected override string CreateViewSQL_Trans { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_CUSOSTRANS"); } }
        protected override string CreateViewSQL_AgeColumn { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_CUSOVERSUM_AGECOL"); } }
        protected override string CreateViewSQL_TotalColumn { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_CUSOVERSUM_TOTALCOL"); } }
        protected override string CreateViewSQL { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_CUSOVERSUM"); } }
        protected override string CreateViewSQL_LeftJoin { get { return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_CUSOSLEFTJOIN"); } }
        protected override string CreateViewSQL_TotalViewName { get { return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_CUSOSAGESUM_VIEWTOTAL"); } }
        protected override string DropViewSQL { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDROPVIEW_CUSOVERSUM"); } }

    }

    /// <summary>
    /// Unlike the overdue branch, it uses no type-check fragments and no max-date bound. Each band
    /// is bounded by consecutive AgePeriods entries.
    /// </summary>
    public abstract class VCAgedSumDataService : VCSumDataService
    {
        public VCAgedSumDataService()
        {
        }

        /// <summary>
        /// The call order, error behaviour and join nesting are the same as in the overdue
        /// CreateView.
        /// </summary>
        public bool CreateView(DateTime? dateAsAt, int[] AgePeriods, bool showForeign, int homeCurrID, int userID)
        {
            string dateAsAtString = SimplyDLOUtilities.ConvertDateToSQLStr(dateAsAt);

            //Create view for undisputed forex amount
            string createViewSql = CreateViewSQL_Trans;
            // The date string is passed both before and after the currency type, as {0} and {2}.
            createViewSql = string.Format(CultureInfo.InvariantCulture, createViewSql,
                dateAsAtString, VYDTYPE.FORTYPE_UNDIAGTAMT, dateAsAtString);

            GenericDLO.Instance.RunNonQuery(createViewSql, ConnectionManager.Instance.GlobalOperation);

            //Create view for total forex amount
            createViewSql = CreateViewSQL_TotalColumn;
            createViewSql = string.Format(CultureInfo.InvariantCulture, createViewSql,
                VYDTYPE.FORTYPE_UNDIAGTAMT, dateAsAtString);

            GenericDLO.Instance.RunNonQuery(createViewSql, ConnectionManager.Instance.GlobalOperation);

            string verMinDate = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_MINDATE");
            // With an empty array, only band 0 is created, and it takes 0, verMinDate and 0.
            int totalCols = AgePeriods.Length;
            //0 index to create a view only having total items, such as items before a certian date/today
            for (int cols = 0; cols <= totalCols; cols++)
            {
                createViewSql = CreateViewSQL_AgeColumn;
                // Example with AgePeriods {30,60,90}: band 0 gets 0 to 30; band 1 gets 31 to 60;
                // band 2 gets 61 to 90; band 3 gets 91, verMinDate and 0. Every entry is read, and
                // the band after the last period is open-ended through verMinDate.
                createViewSql = string.Format(CultureInfo.InvariantCulture, createViewSql,
                    cols,                                            //view name
                    cols,                                            //view age
                    cols,                                            //do we include unapplied exp...
                    dateAsAtString,                                  //to date
                    cols == 0 ? 0 : AgePeriods[(cols - 1)] + 1,      //from date
                    cols == totalCols ? verMinDate : dateAsAtString, //from date
                    cols == totalCols ? 0 : AgePeriods[cols]
                    );

                GenericDLO.Instance.RunNonQuery(createViewSql, ConnectionManager.Instance.GlobalOperation);
            }

            string leftJoinSql = CreateViewSQL_LeftJoin;
            string orignViewName = CreateViewSQL_TotalViewName;

            string leftJoinSqlString = string.Empty;

            //Create left joined string
            for (int cols = 0; cols <= totalCols; cols++)
            {
                // Same nesting as the overdue branch: each result becomes {0} of the next pass,
                // starting from the total view name.
                leftJoinSqlString = string.Format(CultureInfo.InvariantCulture, leftJoinSql,
                    orignViewName,                  //first view name to be combined.  On first loop, it holds the total ageview. 
                    cols, cols
                    );
                orignViewName = leftJoinSqlString; //pass the view name to the next level.
            }

            //Create summary view
            createViewSql = CreateViewSQL;
            createViewSql = string.Format(CultureInfo.InvariantCulture, createViewSql,
                userID,
                showForeign,
                homeCurrID,
                leftJoinSqlString);

            // The summary view is created last because its text contains the join string, which
            // names the age views.
            GenericDLO.Instance.RunNonQuery(createViewSql, ConnectionManager.Instance.GlobalOperation);
            return true;
        }
    }

    /// <summary>
    /// Supplies the vendor aged templates; the type-check properties do not exist on this branch.
    /// </summary>
    public class VendAgedSumDataService : VCAgedSumDataService
    {
        protected override string CreateViewSQL_Trans { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_VENTRANS"); } }
        protected override string CreateViewSQL_AgeColumn { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_VENAGESUM_AGECOL"); } }
        protected override string CreateViewSQL_TotalColumn { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_VENAGESUM_TOTALCOL"); } }
        protected override string CreateViewSQL { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_VENAGESUM"); } }
        protected override string CreateViewSQL_LeftJoin { get { return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_VENLEFTJOIN"); } }
        protected override string CreateViewSQL_TotalViewName { get { return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_VENAGESUM_VIEWTOTAL"); } }
        protected override string DropViewSQL { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDROPVIEW_VENAGESUM"); } }
    }

    /// <summary>
    /// Customer counterpart of the vendor aged service, differing only in resource keys.
    /// </summary>
    public class CustAgedSumDataService : VCAgedSumDataService
    {
        protected override string CreateViewSQL_Trans { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_CUSTRANS"); } }
        protected override string CreateViewSQL_AgeColumn { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_CUSAGESUM_AGECOL"); } }
        protected override string CreateViewSQL_TotalColumn { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_CUSAGESUM_TOTALCOL"); } }
        protected override string CreateViewSQL { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLCREATEVIEW_CUSAGESUM"); } }
        protected override string CreateViewSQL_LeftJoin { get { return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_CUSLEFTJOIN"); } }
        protected override string CreateViewSQL_TotalViewName { get { return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_CUSAGESUM_VIEWTOTAL"); } }
        protected override string DropViewSQL { get { return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDROPVIEW_CUSAGESUM"); } }
    }
}
