using System;
using Sage.Simply.Common.Interfaces;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Builds SQL filter strings for boolean, inventory type and cheque type report filters
    /// </summary>
    public class FilterTypeDataService
    {
        public static string GetBoolFilterString(IFilterCriteria criteria, string fieldSQL, string Operator, string val)
        {
            // Yes and no words come from localized resources in both English and French and are
            // lower-cased, so "YES", "Oui" and " no " all match after the trim below.
            string yes = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_YES").ToLower();
            string no = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_NO").ToLower();
            string yesFr = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_FRENCH_YES").ToLower();
            string noFr = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_FRENCH_NO").ToLower();

            string tempVal = val.Trim().ToLower();

            // May be yes or yes in French
            if (tempVal == yes || tempVal == yesFr)
            {
                // A yes value becomes the field compared with 1 using the caller's operator, e.g.
                // field "x", operator "=" gives "x=1"; no spaces are added, so the operator must
                // carry any it needs.
                return fieldSQL + Operator + "1";
            }
            // May be no or no in French
            else if (tempVal == no || tempVal == noFr)
            {
                return fieldSQL + Operator + "0";
            }

            // An unrecognized value returns an empty string, so the caller gets no condition
            // rather than an error.
            return "";
        }

        public static string GetInvFilterString(IFilterCriteria criteria, string fieldSQL, string Operator, string val)
        {
            // Field-to-field matching is not meaningful for item type, so the operator is replaced
            // with the localized equal operator.
            if (criteria.MatchingCriteria == Sage.Simply.DataTypes.FilterMatchingCriteria.EqualToField ||
                criteria.MatchingCriteria == Sage.Simply.DataTypes.FilterMatchingCriteria.NotEqualToField)
            {
                Operator = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_CRITERIA_EQUAL");
            }

            string ACTIVITY = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_INV_SERVICEACT");
            string SERVICE = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_INV_SERVICE");
            string INTERNAL_SERVICE = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_INV_INTERNAL");

            string sndService = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_SERVICE").ToLower();
            string sndInventory = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_INVENTORY").ToLower();
            
            // May be Activity or Activite(French)
            string sndServiceAct = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_ACTIVITY").ToLower();
            // May be Internal Service or service interne(French)
            string sndInternalService = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_INTERNALSERV").ToLower();

            string strTrue = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_TRUE");
            string strFalse = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_FALSE");

            // Only lower-cased here, not trimmed, so surrounding spaces make the value match no
            // known type.
            val = val.ToLower();
 
            // Get the boolean to compare against
            bool bService;
            //Invpart is selected if nothing else is selected
            bService = sndService == val? true : false;

            // Internal service and activity are checked first and each tests its own flag for
            // true.
            if (sndInternalService == val) { return INTERNAL_SERVICE + " " + Operator + " " + strTrue + " "; }
            if (sndServiceAct == val) { return ACTIVITY + " " + Operator + " " + strTrue + " "; }
            else {
                // Any other value, including inventory or unknown text, falls to the service flag:
                // true only for the service word, otherwise false, so unknown text filters as
                // inventory.
                return SERVICE + " " + Operator + " " + (bService == true ? strTrue : strFalse) + " ";
            }
        }
        /// <summary>
        /// Get the SQL filter string for a cheque type
        /// </summary>
        /// <param name="criteria">The filter criterial</param>
        /// <param name="fieldSQL">The field used for the cheque type</param>
        /// <param name="Operator">The opertator</param>
        /// <param name="val">The value</param>
        /// <returns>The limited SQL filter string</returns>
        public static string GetChequeTypeFilterString(IFilterCriteria criteria, string fieldSQL, string Operator, string val)
        {
            Sage.Simply.DataTypes.FilterMatchingCriteria matchingCriteria = criteria.MatchingCriteria;
            if (matchingCriteria == Sage.Simply.DataTypes.FilterMatchingCriteria.EqualToField ||
                matchingCriteria == Sage.Simply.DataTypes.FilterMatchingCriteria.NotEqualToField)
            {
                // Field-to-field matching is treated as plain "equal to" for cheque types.
                matchingCriteria = Sage.Simply.DataTypes.FilterMatchingCriteria.EqualTo;
            }

            // Trim and all requests are in lower case
            val = val.Trim().ToLower();

            // Need to compare against locale defined payment and payroll values
            string paymentString = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_PAYMENT").ToLower();
            string payrollString = DALResourceManager.GetSQLString("sbl_misc", "SBL_MISC_PAYROLL").ToLower();
            string paymentStringFR = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_MISC_PAYMENT_FR").ToLower();
            string payrollStringFR = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_MISC_PAYROLL_FR").ToLower();

            // May be payroll or payment or payment or payroll in French
            if ( val == paymentString || val == payrollString 
                || val == paymentStringFR || val == payrollStringFR)
            {
                // Payroll with "equal", or payment with "not equal", both select rows where the
                // field is 0; every other combination of a known value selects nonzero.
                if (((val == payrollString || val == payrollStringFR) && matchingCriteria == Sage.Simply.DataTypes.FilterMatchingCriteria.EqualTo) ||
                    ((val == paymentString || val == paymentStringFR) && matchingCriteria == Sage.Simply.DataTypes.FilterMatchingCriteria.NotEqualTo))
                {
                    return fieldSQL + " = 0";
                }
                else
                {
                    return fieldSQL + " <> 0";
                }
            }

            // Values outside the four payment and payroll words yield an empty string, adding no
            // condition.
            return "";
        }
    }

}
