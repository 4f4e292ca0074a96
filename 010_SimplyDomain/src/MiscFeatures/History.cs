/*
 * Builds report text saying whether a ledger's history balances against its linked accounts.
 * Derived classes supply HistCheckAndGetDiff, which yields two differences and four balances.
 * HistCalcDiff keeps only the two differences, and the report builders turn them into localized
 * messages: one fixed message when both are zero, otherwise one naming the account, whether the
 * amount exceeds or falls short, and the difference. SubAmount holds a subledger total that
 * derived classes can set while computing the differences.
 */
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.MiscFeatures
{
    public abstract class History
    {
        /// <summary>
        /// Starts at 0; VendCustHistory overwrites it on each HistCheckAndGetDiff call that gets
        /// past its IsReady check.
        /// </summary>
        private double m_subAmt;
        
        #region Abstract properties and functions
        protected abstract string ModuleString
        {
            get;
        }

        protected abstract void HistCheckAndGetDiff(out double diff1, out double diff2, 
                                                out double pdSubBal1, 
                                                out double pdGLBal1,
                                                out double pdSubBal2,
                                                out double pdGLBal2);

        protected abstract bool IsReady
        {
            get;
        }

        public abstract string GetHistAccountName(double diff1, double diff2);
        #endregion //Abstract properties and functions

        public History()
        {
            m_subAmt = 0;
        }

        public double SubAmount
        {
            get
            {
                return m_subAmt;
            }
            set
            {
                m_subAmt = value;
            }
        }

        /// <summary>
        /// The four balance outputs are required by the abstract signature but are discarded here.
        /// </summary>
        public void HistCalcDiff(out double diff1, out double diff2)
        {
            //pdSubBal1, pdGLBal1, pdSubBal2, and pdGLBal2 are the subbal values
            //and the gl account values.  We don't really use those values here.
            double pdSubBal1, pdGLBal1, pdSubBal2, pdGLBal2;
            HistCheckAndGetDiff(out diff1, out diff2, out  pdSubBal1,
                                out  pdGLBal1, out  pdSubBal2, out  pdGLBal2);
        }

        public string HistBuildDiffStringForReport(double diff1, double diff2)
        {
            string rtn;
            if (diff1 == 0 && diff2 == 0)
            {
                string defaultMessage = SimplyLanguage.Instance.GetString("Misc", "MISCHISTBAL"); 
                rtn = string.Format(defaultMessage, ModuleString);
            }
            else
            {
                // diff1 wins when nonzero. With diff1 = 0 and diff2 = -12.5, diff is -12.5, so the
                // SUISLESS wording is chosen.
                double diff = diff1 != 0 ? diff1 : diff2;

                string strDiff = SimplyFormat.FormatFloat(diff, 2, 12);
                
                string acctName = this.GetHistAccountName(diff1, diff2);
                
                string greaterLess = diff > 0 ? SimplyLanguage.Instance.GetString("Setup", "SUEXCEEDS") :
                                                SimplyLanguage.Instance.GetString("Setup", "SUISLESS");

                string balancedMessage = SimplyLanguage.Instance.GetString("Misc", "MISCHISTNOTBAL");

                // The not-balanced template is filled with the account name, then the exceeds/less
                // wording, then the formatted amount.
                rtn = string.Format(balancedMessage, acctName, greaterLess, strDiff);
            }

            return rtn;
        }

        /// <summary>
        /// Returns a single message, so when both differences are nonzero only diff1 is reported.
        /// </summary>
        public string BuildHistDiffStringForReport()
        {
            double diff1, diff2;
            HistCalcDiff(out diff1, out diff2);

            if (diff1 != 0)
            {
                return this.HistBuildDiffStringForReport(diff1, 0);
            }
            else if (diff2 != 0)
            {
                return this.HistBuildDiffStringForReport(0, diff2);
            }

            //Show this if both are zero.
            return this.HistBuildDiffStringForReport(0, 0);
        }

        /// <summary>
        /// Build a list of the diff strings for the cumbersome history report.
        /// </summary>
        /// <returns></returns>
        public List<string> BuildHistDiffStringListForReport()
        {
            // Unlike the single-string version, this adds one entry per nonzero difference, so
            // two, and the balanced message only when both are zero.
            List<string> histDiffList = new List<string>();
            double diff1, diff2;
            HistCalcDiff(out diff1, out diff2);

            if (diff1 != 0)
            {
                histDiffList.Add(HistBuildDiffStringForReport(diff1, 0));
            }

            if (diff2 != 0)
            {
                histDiffList.Add(HistBuildDiffStringForReport(0, diff2));
            }

            if (diff1 == 0 && diff2 == 0)
            {
                histDiffList.Add(HistBuildDiffStringForReport(0, 0));
            }

            return histDiffList;
        }
    }
}
