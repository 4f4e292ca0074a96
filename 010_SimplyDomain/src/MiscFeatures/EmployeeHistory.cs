/*
 * Reconciles employee payroll subledger totals against their linked general ledger accounts for
 * the employee module's history check. HistCheckAndGetDiff compares the total of employee advances
 * with the AdvancedReceivable income setting account, and cumulative holiday pay with the
 * AcNholOwe linked account. For each pair it returns the subledger total, the GL balance and their
 * difference through out parameters. GetHistAccountName then turns those differences into a label,
 * while ModuleString and IsReady supply the module's name and readiness flag.
 */
using System.Text;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;

namespace Simply.Domain.MiscFeatures
{
    /// <summary>
    /// Handles the history in an employee.
    /// </summary>
    public class EmployeeHistory : History
    {
        #region Properties

        /// <summary>
        /// Module name comes from the language resource table, section Compwind.
        /// </summary>
        protected override string ModuleString
        {
            get { return SimplyLanguage.Instance.GetString("Compwind", "COMPEMPL"); }
        }

        /// <summary>
        /// Readiness is taken from the company-wide ReadyMEN flag.
        /// </summary>
        protected override bool IsReady
        {
            get { return Company.Instance.ReadyMEN; }
        }

        #endregion

        #region General methods

        /// <summary>
        /// Two subledger-to-GL comparisons run in sequence, and both totals are trimmed by
        /// MiscDll.DiscardDecs to the home currency's decimal count before any subtraction.
        /// </summary>
        protected override void HistCheckAndGetDiff(out double diff1
            , out double diff2, out double pdSubBal1, out double pdGLBal1, out double pdSubBal2, out double pdGLBal2)
        {
            // GetTotalAdvance()
            double advSubDetailBal = MiscDll.DiscardDecs(EmployeeDataService.GetTotalAdvance()
                , Currencies.Instance.GetHomeCurrencyDec());
            // Created before the check so that pdGLBal1 can read a CurrentBalance even when no
            // account is linked; in that case it reads an Account that was never loaded.
            Account acctGL = new Account();
            if (IncomePrlSettings.Instance.AdvancedReceivable.IsValid())
            {
                acctGL = new Account();
                acctGL.Load(new AcctNum(IncomePrlSettings.Instance.AdvancedReceivable));
                // The difference is trimmed to the same decimal count as the subledger total, e.g.
                // subledger 150.00 and GL 120.00 give diff1 = 30.00.
                diff1 = MiscDll.DiscardDecs(advSubDetailBal - acctGL.CurrentBalance.Amount
                    , Currencies.Instance.GetHomeCurrencyDec());
            }
            else
            {
                // Without a linked account, the whole subledger total counts as the difference.
                diff1 = advSubDetailBal;
            }
            pdSubBal1 = advSubDetailBal;
            pdGLBal1 = acctGL.CurrentBalance.Amount;

            // GetTotalHolPayCum()
            advSubDetailBal = MiscDll.DiscardDecs(EmployeeDataService.GetTotalHolPayCum()
                , Currencies.Instance.GetHomeCurrencyDec());
            if (LinkedAccounts.Instance.AcNholOwe.IsValid())
            {
                acctGL = new Account();
                acctGL.Load(new AcctNum(LinkedAccounts.Instance.AcNholOwe));
                // Same rule as the advances pair, e.g. holiday pay owed 80.00 against a GL balance
                // of 80.00 gives diff2 = 0.
                diff2 = MiscDll.DiscardDecs(advSubDetailBal - acctGL.CurrentBalance.Amount
                    , Currencies.Instance.GetHomeCurrencyDec());
            }
            else
            {
                diff2 = advSubDetailBal;
            }
            pdSubBal2 = advSubDetailBal;
            pdGLBal2 = acctGL.CurrentBalance.Amount;
        }

        public override string GetHistAccountName(double diff1, double diff2)
        {
            // Exact comparison against zero relies on diff1 already being trimmed by DiscardDecs.
            // A nonzero advance difference wins even when diff2 is also nonzero, e.g. diff1 = 0
            // and diff2 = 12.50 return the SUPAYVACOWE string.
            if (diff1 != 0)
            {
                return SimplyLanguage.Instance.GetString("Setup", "SUPAYADVOWE");
            }
            else
            {
                return SimplyLanguage.Instance.GetString("Setup", "SUPAYVACOWE");
            }
        }

        #endregion
    }
}
