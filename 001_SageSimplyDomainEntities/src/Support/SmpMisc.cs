using System;
using global::Simply.Domain.Utility;
using global::Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Support
{
	/// <summary>
	/// This class contains static helper methods.
	/// </summary>
	public class SmpMisc
	{
		/// <summary>
		/// Check that an integer value lies between the passed bounds
		/// </summary>
		public static bool    CheckBounds( long number, long lowerbound, long upperbound, int numdecs, string strID, string strFile )
		{

			// Stays true unless the range test below fails; the caller gets false only after the
			// user has been alerted.
			bool CheckBounds = true;
			string LowerValStr = lowerbound.ToString();
			string UpperValStr = upperbound.ToString();

			// Both bounds are inclusive, so a number equal to lowerbound or upperbound passes
			// without any alert.
			if( (number < lowerbound) || (number > upperbound) ) 
			{
				//If number not within range WARN USER AND RETURN FALSE

				LowerValStr = SimplyFormat.FormatFloat( lowerbound, numdecs, ( uint ) NumericFormatOptions.NONE );
				// Bounds are reformatted with numdecs only on failure, so the raw ToString values
				// above are never shown in the alert.
				UpperValStr = SimplyFormat.FormatFloat( upperbound, numdecs, ( uint ) NumericFormatOptions.NONE );

				// A "-" is prefixed whenever a bound is negative, so the alert depends on
				// FormatFloat leaving the sign off.
				if( lowerbound < 0 ) LowerValStr = "-" + LowerValStr;

				if( upperbound < 0 ) UpperValStr = "-" + UpperValStr;

				// The OUTOFBOUNDS pattern takes the field caption as {0}, the lower bound as {1}
				// and the upper bound as {2}.
				string theFormatString = SimplyLanguage.Instance.GetString( "Alert", "OUTOFBOUNDS" );
				string theFormatParam = SimplyLanguage.Instance.GetString( strFile, strID );

				string theAlert= string.Format( theFormatString, theFormatParam, LowerValStr, UpperValStr );

				// StopAlert is raised as a side effect of the check, so callers must not raise
				// their own alert when false comes back.
				SimplySystem.Instance.AlertInstance.StopAlert( new SimplyMessage( SimplyMessageId.SYSERROR, theAlert ) );
				CheckBounds = false;         

			}    

			return CheckBounds;

		}

        /// <summary>
        /// Check that an integer value lies between the passed bounds.  This is for checking enty dates after the year end.
        /// </summary>
        public static bool CheckBoundsAftYrEnd(long number, long lowerbound, long upperbound, int numdecs)
        {

            // Same range test as CheckBounds, but the alert takes no field caption, and it is
            // raised as ERROR with a help id, not SYSERROR.
            bool CheckBounds = true;
            string LowerValStr = lowerbound.ToString();
            string UpperValStr = upperbound.ToString();

            if ((number < lowerbound) || (number > upperbound))
            {
                //If number not within range WARN USER AND RETURN FALSE

                LowerValStr = SimplyFormat.FormatFloat(lowerbound, numdecs, (uint)NumericFormatOptions.NONE);
                UpperValStr = SimplyFormat.FormatFloat(upperbound, numdecs, (uint)NumericFormatOptions.NONE);

                if (lowerbound < 0) LowerValStr = "-" + LowerValStr;

                if (upperbound < 0) UpperValStr = "-" + UpperValStr;

                // This pattern takes only the two bounds, {0} lower and {1} upper, with no field
                // caption.
                string theFormatString = SimplyLanguage.Instance.GetString("NET_Alert", "ENTRYAFTYRENDOUTOFBOUNDS");

                string theAlert = string.Format(theFormatString, LowerValStr, UpperValStr);

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERROR, theAlert, (int)Sage.Simply.Entities.Support.SimplyHelpId.BUDGET_YEARBEYONDYREND));
                CheckBounds = false;

            }

            return CheckBounds;

        }

        /// <summary>
        /// Check that a float value lies between the passed bounds
        /// </summary>
        public static bool CheckFltBounds( double number, double lowerbound, double upperbound, int numdecs, string strID, string strFile )
        {
            // Passing a null field name sends this through the caption lookup by strFile and
            // strID.
            return CheckFltBounds(number, lowerbound, upperbound, numdecs, strID, strFile, null);
        }


        public static bool CheckFltBounds( Money toCheck, double lowerbound, double upperbound, string strID, string strFile )
        {
            // The decimal count comes from the amount's currency, so the bounds are shown with
            // that currency's precision.
            return CheckFltBounds( toCheck.Amount, lowerbound, upperbound, ( toCheck.Currency.DecPlace ), strID, strFile, null );
        }

        /// <summary>
        /// Check that a float value lies between the passed bounds, and when out of bounds error message should
        /// use the supplied fieldName in the message (this is for external parameters).
        /// </summary>
        public static bool CheckFltBounds( double number, double lowerbound, double upperbound, int numdecs, String fieldName )
        {
            // Null strID and strFile mean the field name itself becomes the caption.
            return CheckFltBounds( number, lowerbound, upperbound, numdecs, null, null, fieldName );
        }

        /// <summary>
        /// Check that a float value lies between the passed bounds.
        /// </summary>
        public static bool CheckFltBounds( double number, double lowerbound, double upperbound, int numdecs, String strID, String strFile, String fieldNameStr )
        {
            String theFormatString = "";
            String theFormatParam = "";
            String LowerValStr = "";
            String UpperValStr = "";

            // Both bounds are inclusive. A NaN number fails both comparisons, so it passes without
            // an alert.
            if( (number < lowerbound) || (number > upperbound) ) 
            {
                //If number not within range WARN USER AND RETURN FALSE

                theFormatString = SimplyLanguage.Instance.GetString("Alert", "OUTOFBOUNDS");

                // With no field name, the caption is read by strFile and strID only.
                if (fieldNameStr == null || fieldNameStr.Length == 0)
                {
                    theFormatParam = SimplyLanguage.Instance.GetString(strFile, strID);
                }
                else
                {
                    // Append field name if (i) no id supplied, or (ii) appears to specify message format pattern (starting '{0').
                    if (strID != null && strID.Length > 0)
                    {
                        // With both an id and a field name, the looked-up text serves as a pattern
                        // and the field name fills its {0}.
                        theFormatParam = SimplyLanguage.Instance.GetString(strFile, strID);
                        theFormatParam = String.Format(theFormatParam, fieldNameStr);
                    }
                    else
                    {
                        // With a field name and no id, the field name is used directly as the
                        // caption.
                        theFormatParam = fieldNameStr;
                    }
                }

                LowerValStr = SimplyFormat.FormatFloat(lowerbound, numdecs, (uint)NumericFormatOptions.NONE);
                UpperValStr = SimplyFormat.FormatFloat(upperbound, numdecs, (uint)NumericFormatOptions.NONE);

                if( lowerbound < 0 )
                {
                    LowerValStr = "-" + LowerValStr;
                }
                if( upperbound < 0 )
                {
                    UpperValStr = "-" + UpperValStr;
                }

                // The alert pattern is overwritten in place by the finished message.
                theFormatString = String.Format( theFormatString, theFormatParam, LowerValStr, UpperValStr );

                SimplySystem.Instance.AlertInstance.StopAlert( new SimplyMessage( SimplyMessageId.SYSERROR, theFormatString ) );
                return false;
            }
            
            return true;
        }

    }
}
