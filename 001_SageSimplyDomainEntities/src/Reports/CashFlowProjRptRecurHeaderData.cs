/*
 * Holds one recurring transaction header for the cash flow projection report: next due date,
 * header ID, an end-of-month flag, a name and a frequency. Values are kept in a
 * CashFlowProjRptRecurHeaderDataDHO held as TransientDHO, and the setter on MyTransientDHO allows
 * the whole holder to be replaced at once.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities.Reports
{
    [Serializable]
    public class CashFlowProjRptRecurHeaderData : TransientEntity
    {
        #region Constructor
        public CashFlowProjRptRecurHeaderData() : base()
        {
            CashFlowProjRptRecurHeaderDataDHO dho = new CashFlowProjRptRecurHeaderDataDHO();
            TransientDHO = dho;
        }


        public CashFlowProjRptRecurHeaderData(CashFlowProjRptRecurHeaderDataDHO dho) : base(dho)
        {
        }
        #endregion

        #region Method
        /// <summary>
        /// Nullable; a header may have no next due date, so readers must check for null.
        /// </summary>
        public DateTime? NextDueDate
        {
            get { return MyTransientDHO.NextDueDate; }
            set { MyTransientDHO.NextDueDate = value; }
        }
        public Int32 HeaderId
        {
            get { return MyTransientDHO.HeaderId; }
            set { MyTransientDHO.HeaderId = value; }
        }
        public Boolean IsEndMonth
        {
            get { return MyTransientDHO.IsEndMonth; }
            set { MyTransientDHO.IsEndMonth = value; }
        }
        public String RCName
        {
            get { return MyTransientDHO.RCName; }
            set { MyTransientDHO.RCName = value; }
        }
        /// <summary>
        /// Frequency is stored as a plain integer and is not checked or interpreted here.
        /// </summary>
        public Int32 Frequency
        {
            get { return MyTransientDHO.Frequency; }
            set { MyTransientDHO.Frequency = value; }
        }

        /// <summary>
        /// Gets or sets the DHO.
        /// </summary>
        public new CashFlowProjRptRecurHeaderDataDHO MyTransientDHO
        {
            // Returns null if TransientDHO holds some other type.
            get { return TransientDHO as CashFlowProjRptRecurHeaderDataDHO; }
            // Assigning a new holder changes what every property returns, since none of them keeps
            // a copy.
            set { TransientDHO = value; }
        }
        #endregion              
    }
}
