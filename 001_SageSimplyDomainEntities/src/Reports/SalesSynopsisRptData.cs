using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Sales summary row: item id, number, description, transaction count, quantity, unit and
    /// amount. The same shape holds item, freight, discount, tax and receivable lines.
    /// </summary>
    [Serializable]
    public class SalesSynopsisRptData : TransientEntity
    {
        #region Constructors
        /// <summary>
        /// Constructor to create a new empty object
        /// </summary>
        public SalesSynopsisRptData() : base()
        {
            // A fresh DHO means the properties never read through a null MyTransientDHO on a new
            // entity.
            SalesSynopsisRptDataDHO dho = new SalesSynopsisRptDataDHO();
            TransientDHO = dho;
        }


        /// <summary>
        /// Constructor called from DataList constructors only
        /// </summary>
        /// <param name="dho">DHO</param>
        public SalesSynopsisRptData(SalesSynopsisRptDataDHO dho) : base(dho) { }

        #endregion

        #region Public Properties

        public int InventId
        {
            get { return MyTransientDHO.lInventId; }
            set { MyTransientDHO.lInventId = value; }
        }

        public string ItemNo
        {
            get { return MyTransientDHO.sItemNo; }
            set { MyTransientDHO.sItemNo = value; }
        }

        public string Desc
        {
            get { return MyTransientDHO.sDesc; }
            set { MyTransientDHO.sDesc = value; }
        }

        public int NumTran
        {
            get { return MyTransientDHO.lNumTran; }
            set { MyTransientDHO.lNumTran = value; }
        }

        public double Qty
        {
            get { return MyTransientDHO.dQty; }
            set { MyTransientDHO.dQty = value; }
        }

        public string Unit
        {
            get { return MyTransientDHO.sUnit; }
            set { MyTransientDHO.sUnit = value; }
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
        public SalesSynopsisRptDataDHO MyTransientDHO
        {
            // Null for a DHO of another type, which makes every property throw
            // NullReferenceException.
            get { return this.TransientDHO as SalesSynopsisRptDataDHO; }
        }

        #endregion	// Public Props

    }	// End of class 
}	// End of namespace
