using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
    /// <summary>
    /// Data builder for consolidated financial statement report
    /// Handles consolidated and/or parent/sub-companies scenarios     
    /// </summary>
    public class ConsdFinancialStmtDataBuilder : FinancialStateDataBuilder
    {
        #region Constructor
        /// <summary>
        /// numOfBalances is handed to the base builder, which sizes the balance columns.
        /// </summary>
        public ConsdFinancialStmtDataBuilder(
                    FinancialStateDataBuilderUtil reportTypeUtil,
                    int numOfBalances)
            : base(reportTypeUtil, numOfBalances)
        {
        }
        #endregion

        #region Public Methods

        public void BuildConsolidatedParentBalances(ConsdFinancialStmtDataBuilderOptions dataBuilderOptions)
        {            
            // Company id 1 is the consolidated company; the util loads its start balances and
            // journal totals through the base, non-split paths.
            dataBuilderOptions.CurrentCompId = 1; 
            
            BuildOneSetOfBalances(dataBuilderOptions);
        }

        public void BuildParentBalances(ConsdFinancialStmtDataBuilderOptions dataBuilderOptions)
        {
            // Company id 2 makes the util load the parent's own start balance data, not the
            // consolidated one.
            dataBuilderOptions.CurrentCompId = 2;
            
            BuildOneSetOfBalances(dataBuilderOptions);
        }        
                
        /// <summary>
        /// Any other id is taken as one sub-company's id by the util.
        /// </summary>
        public virtual void BuildCompBalances(ConsdFinancialStmtDataBuilderOptions dataBuilderOptions, int compId)
        {
            dataBuilderOptions.CurrentCompId = compId;

            BuildOneSetOfBalances(dataBuilderOptions); 
        }

        /// <summary>
        /// Associate a given list of company id's together and fill 
        /// that part of the underlying data structure for them
        /// </summary>
        /// <param name="dataBuilderOptions">The options for this report</param>
        /// <param name="startCompIndex">The lower bound in the list</param>
        /// <param name="endCompIndex">The upper bound in the list</param>
        public virtual void BuildOtherCompBalances(ConsdFinancialStmtDataBuilderOptions dataBuilderOptions, 
                                                   int startCompIndex, 
                                                   int endCompIndex)
        {        
            //Because the underlying data is a ref-type, need to modify the existing objects here
            dataBuilderOptions.CurrentCompId = 0;

            // Must run before the loop, since the loop subtracts from the column this call fills.
            BuildOneSetOfBalances(dataBuilderOptions); 

            foreach (FinancialStateRptLine rptLine in ReportDataLines)
            {                                    
                // Both bounds are included, and those columns must already be filled by earlier
                // company builds. For example all subs 900, with columns i holding 300 and 200,
                // leaves 400 for the remaining companies.
                for (int i = startCompIndex; i <= endCompIndex; i++)
                    rptLine.Balances[dataBuilderOptions.CurrentBalanceIndex] -= rptLine.Balances[i];
            }
        }
        #endregion
        #region Protected Methods

        /// <summary>
        /// Uses the current balance only for the consolidated company
        /// </summary>
        protected 
        override 
        bool UseCurrentBalance()
        {
            ConsdFinancialStmtDataBuilderOptions options = 
                DataBuilderOptions as ConsdFinancialStmtDataBuilderOptions;

            // Current balances hold consolidated totals, so any other company id has to be built
            // from start balances and journal totals.
            return options.CurrentCompId == 1 && base.UseCurrentBalance();
        }
        #endregion
    }
}
