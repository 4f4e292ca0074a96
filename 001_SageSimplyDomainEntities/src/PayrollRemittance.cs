using System.Collections;
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{

   /// <summary>
   /// This PayrollRemittance class will load all deductions, user-defined expenses
   /// and the one user-defined benefit as "remittance lines" and provide the proper
   /// events for interacting with those remittance lines.
   /// </summary>
   public class PayrollRemittance
   {
      /// <summary>
      /// Remittance lines are built once here. Later changes to the settings do not add or remove
      /// lines.
      /// </summary>
      public PayrollRemittance( DeductPrlSettings deductPrlSettings, CompName compName, CompPayroll compPy2 )
      {
         // let's load all remittances (deductions, user-defined expenses, the one
         // user-defined benefit) back when this class is constructed

         // load deduction settings
         LoadRemittanceLines( deductPrlSettings, compName, compPy2 );
      }

      #region Grid Events


      /// <summary>
      /// Balance-forward cells are editable only for lines that have a pay authority (non-zero).
      /// </summary>
      public void BalFwdCols_Editable( object sender, GridValidEventArgs e )
      {
         e.Valid = true;
         RemittanceLine line = (RemittanceLine) e.SelectedLine;

         // if there is no corresponding pay authority, non-editable
         if ( line.PayrollAuthority == 0 ) { e.Valid = false; }
      }
      public void BalFwdDateCol_AfterEdit( object sender, GridValidEventArgs e )
      {
         DateTime? inputDate = (DateTime?) e.CurrentItem;

         RemittanceLine line = e.SelectedLine as RemittanceLine;

         //double check editable state
         e.Valid = true;
         // Lines without an authority leave the edit valid and store nothing.
         if ( line.PayrollAuthority == 0 ) { return; }

         // A balance forward that is already in use only raises a warning; the new date is still
         // checked and stored.
         if ( line.IsUsed )
         {
            SimplySystem.Instance.AlertInstance.StopAlert( new SimplyMessage( SimplyMessageId.SMAlert3, "Alert", "ALRTCHANGEBALFWDDATEAMT" ) );
         }

         DateTime? tempInputDate = inputDate;

         // An out-of-range date marks the edit invalid and keeps the old date.
         if ( !RemitCheckDate( tempInputDate ) )  // check validity once, maybe give an error message
         { e.Valid = false;  return;  }

         line.BalFwdDt = tempInputDate;
      }

      public void BalFwdAmtCol_AfterEdit( object sender, GridValidEventArgs e )
      {
         RemittanceLine line = e.SelectedLine as RemittanceLine;

         // The warning does not stop the edit; the amount is stored afterwards.
         if ( line.IsUsed )
         {
            SimplySystem.Instance.AlertInstance.StopAlert( new SimplyMessage( SimplyMessageId.SMAlert3, "Alert", "ALRTCHANGEBALFWDDATEAMT" ) );
         }

         line.BalFwd = (double) e.CurrentItem;
      }

      public void BalFwdDateCol_CellFormat( object sender, GridEventArgs e )
      {
         RemittanceLine line = e.SelectedLine as RemittanceLine;

         // Lines without an authority show blank balance-forward cells, matching their
         // non-editable state.
         if ( line.PayrollAuthority == 0 ) { e.CurrentItem = ""; }
      }

      public void BalFwdAmtCol_CellFormat( object sender, GridEventArgs e )
      {
         RemittanceLine line = e.SelectedLine as RemittanceLine;

         if ( line.PayrollAuthority == 0 ) { e.CurrentItem = ""; }
      }

      /////////////////////////////////END OF REMITTANCES /////////////////////////////////


      /**
       * RemitCheckDate helper function
       *
       * RemittanceForm helper function.  Called after inputting a date.  First this is
       * used to alert to inforce the rule, that the date must be within a year range
       * (currentCalendar..FY).  Secondly, this function is used to update the company
       * header balFwdDate during the Print Preview command.
       */
      private bool RemitCheckDate( DateTime? inputDate )
      {
         DateTime? startDate, latestTrans;

         // get the proper date values
         short lastFY = SimplyBaseDate.GetYearFromOffset(CompOther.Instance.CurrCalYear);

         // The range ends at the later of Dec 31 of the current calendar year and the latest
         // transaction date. In shared mode the fiscal end is used in place of the latest
         // transaction.
         DateTime? endDate = new DateTime(lastFY, 12, 31);
         if (SimplySystem.Instance.SharedMode)
         {
            latestTrans = Company.Instance.FiscalEnd;
         }
         else
         {
            latestTrans = SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);
         }

         endDate = SimplyBaseDate.MaxOf(endDate, latestTrans);

         // check for last year calendar..
         if (!CompOther.Instance.HaveLYCalendar)
         {
            // technically there really is no last year, nobody has done updates..
            startDate = new DateTime(lastFY, 1, 1);
         }
         else
         {
            // With a last-year calendar the range starts Jan 1 of the year before, so it covers
            // two calendar years; otherwise it starts Jan 1 of the current year.
            startDate = new DateTime(lastFY - 1, 1, 1);
         }

         // do a check in my function here
         if (SimplyBaseDate.IsLesserThan(inputDate, startDate) ||
             SimplyBaseDate.IsGreaterThan(inputDate, endDate))
         {
            // turn the date into strings
            string startDateString = new DateFormatScreen().FormatDate(startDate);
            string endDateString = new DateFormatScreen().FormatDate(endDate);

            // and put it into the only acceptable date range alert i have.
            string tempString = SimplyLanguage.Instance.GetString("Alert", "ALRTWRDATE");
            // The first format argument is left empty; the alert text takes the start and end
            // dates as its second and third arguments.
            tempString = string.Format(tempString, "", startDateString, endDateString);

            SimplySystem.Instance.AlertInstance.StopAlert( new SimplyMessage( SimplyMessageId.SMAlert1, tempString ) );

            // don't close..
            return false;
         }

         return true;
      }
      #endregion // Grid Events


      private IBasicList m_remittanceLines;

      private void LoadRemittanceLines( DeductPrlSettings deductPrlSettings, CompName compName, CompPayroll compPy2 )
      {
         m_remittanceLines = new BasicList<RemittanceLine>();

         // load deductions
         // we want to find the "PC_*" deductions that are not tax deductions
         //    - the UI layer can further filter based on setup status
         foreach ( DeductPrlSetting deductPrlSetting in deductPrlSettings.Settings )
         {
            // must have a corresponding paytype for this to be a remittance..

            AddLine( new DeductionRemittanceLine( deductPrlSetting ) );
         }

         // load user defined expense
         {
            IBasicList myUDExpenses = UserDefinedExpense.CreateExpenseCollection( compName, compPy2, LinkedAccounts.Instance );
            foreach ( UserDefinedExpense udExpense in myUDExpenses )
            {
               AddLine( new ExpenseRemittanceLine( udExpense ) );
            }

            // sort the remittance lines, and add additional lines if we had to (such as user-defined expenses and benefits)
            m_remittanceLines.Sort( new SortByPayrollLiabTypeTag() );
         }
      }

      private void AddLine( RemittanceLine line )
      {
         // note: checks for case in which the remittance may not exist (happens to deductions).

         // may have no name (never setup)
         if ( line.Name.Length <= 0 ) { return; }

         // Only lines linked to a liability account with a non-zero account ID are kept.
         if ( !AccountRanges.Instance.IsLiabilityAcct( line.LinkedAccount ) )
         {
            return;
         }
         if ( line.LinkedAccount.AcctNumAsID == 0 )
         {
            return;
         }


         m_remittanceLines.Add( line );
      }

      public IBasicList RemittanceCollection { get { return m_remittanceLines; } }


      private class SortByPayrollLiabTypeTag : IComparer
      {
         #region IComparer Members

         public int Compare( System.Object x, System.Object y )
         {
            RemittanceLine lineX = x as RemittanceLine;
            RemittanceLine lineY = y as RemittanceLine;
            // Negating the tag gives type*1000 + index, so the sort is ascending. For example 1005
            // sorts before 1009, and 1009 before 3001.
            int ptX = -1 * PayrollRemittanceUtil.GetPayLiabTypeTag( lineX.InternalId );
            int ptY = -1 * PayrollRemittanceUtil.GetPayLiabTypeTag( lineY.InternalId );
            if ( ptX < ptY )
            {
               return -1;
            }
            if ( ptX > ptY )
            {
               return 1;
            }
            return 0;
         }

         #endregion
      }

   }
}
