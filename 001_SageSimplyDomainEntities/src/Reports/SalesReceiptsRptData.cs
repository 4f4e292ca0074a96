using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Summary row of receipts: the count and amount for one payment type, plus a card name where
    /// there is one.
    /// </summary>
    [Serializable]
    public class SalesReceiptsRptData : TransientEntity
    {
        #region Constructors
        /// <summary>
        /// Constructor to create a new empty object
        /// </summary>
        public SalesReceiptsRptData() : base()
        {
            // Starts with an empty DHO so the accessors below work on a new entity.
            SalesReceiptsRptDataDHO dho = new SalesReceiptsRptDataDHO();
            TransientDHO = dho;
        }


        /// <summary>
        /// Constructor called from DataList constructors only
        /// </summary>
        /// <param name="dho">DHO</param>
        public SalesReceiptsRptData(SalesReceiptsRptDataDHO dho) : base(dho) { }

        #endregion

        #region Public Properties

        public int Type
        {
            get { return MyTransientDHO.lType; }
            set { MyTransientDHO.lType = value; }
        }

        public string CCName
        {
            get { return MyTransientDHO.sCCName; }
            set { MyTransientDHO.sCCName = value; }
        }

        public int NumTran
        {
            get { return MyTransientDHO.lNumTran; }
            set { MyTransientDHO.lNumTran = value; }
        }

        public double Amt
        {
            get { return MyTransientDHO.dAmt; }
            set { MyTransientDHO.dAmt = value; }
        }

        /// <summary>
        /// Utility method give direct access to the TransientDHO property<br/>as its concrete DHO type.
        /// </summary>
        /// <example>This method saves you from having to recast the TransientDHO property like this: <code>((MyDHO)this.TransientDHO).MyPropertyOrMethod</code>
        /// With this method you can simply write: <code>this.MyTransientDHO.MyPropertyOrMethod</code></example>
        public SalesReceiptsRptDataDHO MyTransientDHO
        {
            // An "as" cast that gives null for a DHO of another type.
            get { return this.TransientDHO as SalesReceiptsRptDataDHO; }
        }

        #endregion	// Public Props

    }	// End of class 
}	// End of namespace
