/*
 * Holds one transaction line for the customer product analysis report. It exposes journal header
 * values such as dates, amounts, discount terms and currency, alongside line values such as item,
 * account, quantity, price, cost and revenue. Every property reads and writes straight through to
 * a CustProdAnalysisTransRptDataDHO. The entity keeps no state of its own, so the base Equals and
 * Clone cover it fully. Rows come from the empty constructor or from the partner list wrapping
 * each loaded DHO.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Report-only entity. All values live in the DHO passed at construction.
    /// </summary>
    public class CustProdAnalysisTransRptData : TransientEntity
    {
        #region Constructors
        /// <summary>
        /// Constructor to create a new empty object
        /// </summary>
        public CustProdAnalysisTransRptData() : base()
        {
            // The empty constructor creates its own DHO so that the mapped properties have
            // something to dereference.
            CustProdAnalysisTransRptDataDHO dho = new CustProdAnalysisTransRptDataDHO();
            // Must be set before any property access, or MyTransientDHO returns null.
            TransientDHO = dho;
        }


        /// <summary>
        /// Constructor called from DataList constructors only
        /// </summary>
        /// <param name="dho">DHO</param>
        public CustProdAnalysisTransRptData(CustProdAnalysisTransRptDataDHO dho) : base(dho) { }

        #endregion



        #region Public Properties

        /// <summary>
        /// Like every property here, a direct pass-through with no conversion or validation of the
        /// stored value.
        /// </summary>
        public int Id
        {
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }

        public int VenCusId
        {
            get { return MyTransientDHO.lVenCusId; }
            set { MyTransientDHO.lVenCusId = value; }
        }

        public int JourId
        {
            get { return MyTransientDHO.lJourId; }
            set { MyTransientDHO.lJourId = value; }
        }

        public short Journal
        {
            get { return MyTransientDHO.nJournal; }
            set { MyTransientDHO.nJournal = value; }
        }

        /// <summary>
        /// The property name differs from the field it maps to. JournalDate wraps dtJournal and may
        /// be null.
        /// </summary>
        public Nullable<DateTime> JournalDate
        {
            get { return MyTransientDHO.dtJournal; }
            set { MyTransientDHO.dtJournal = value; }
        }

        public double Freight
        {
            get { return MyTransientDHO.dFreight; }
            set { MyTransientDHO.dFreight = value; }
        }

        public double InvAmt
        {
            get { return MyTransientDHO.dInvAmt; }
            set { MyTransientDHO.dInvAmt = value; }
        }

        /// <summary>
        /// DiscPer reads the DHO's fDiscPer field as a double.
        /// </summary>
        public double DiscPer
        {
            get { return MyTransientDHO.fDiscPer; }
            set { MyTransientDHO.fDiscPer = value; }
        }

        public short DiscDay
        {
            get { return MyTransientDHO.nDiscDay; }
            set { MyTransientDHO.nDiscDay = value; }
        }

        public short NetDay
        {
            get { return MyTransientDHO.nNetDay; }
            set { MyTransientDHO.nNetDay = value; }
        }

        public double DiscAmt
        {
            get { return MyTransientDHO.dDiscAmt; }
            set { MyTransientDHO.dDiscAmt = value; }
        }

        public bool UseMCurr
        {
            get { return MyTransientDHO.bUseMCurr; }
            set { MyTransientDHO.bUseMCurr = value; }
        }

        /// <summary>
        /// CurrIdUsed maps to the DHO field lcurIdUsed, whose lowercase c differs from the property
        /// name.
        /// </summary>
        public int CurrIdUsed
        {
            get { return MyTransientDHO.lcurIdUsed; }
            set { MyTransientDHO.lcurIdUsed = value; }
        }

        public double ExchRate
        {
            get { return MyTransientDHO.dExchRate; }
            set { MyTransientDHO.dExchRate = value; }
        }

        /// <summary>
        /// InvLocId and InvLocId1 map to two separate fields, lInvLocId and lInvLocId1, and are set
        /// independently.
        /// </summary>
        public int InvLocId
        {
            get { return MyTransientDHO.lInvLocId; }
            set { MyTransientDHO.lInvLocId = value; }
        }

        public int ITRecId
        {
            get { return MyTransientDHO.lITRecId; }
            set { MyTransientDHO.lITRecId = value; }
        }

        public short LineNum
        {
            get { return MyTransientDHO.nLineNum; }
            set { MyTransientDHO.nLineNum = value; }
        }

        public string Source
        {
            get { return MyTransientDHO.sSource; }
            set { MyTransientDHO.sSource = value; }
        }

        public int InventId
        {
            get { return MyTransientDHO.lInventId; }
            set { MyTransientDHO.lInventId = value; }
        }

        public int AcctId
        {
            get { return MyTransientDHO.lAcctId; }
            set { MyTransientDHO.lAcctId = value; }
        }

        public double Qty
        {
            get { return MyTransientDHO.dQty; }
            set { MyTransientDHO.dQty = value; }
        }

        public double Price
        {
            get { return MyTransientDHO.dPrice; }
            set { MyTransientDHO.dPrice = value; }
        }

        public double Amt
        {
            get { return MyTransientDHO.dAmt; }
            set { MyTransientDHO.dAmt = value; }
        }

        public double Cost
        {
            get { return MyTransientDHO.dCost; }
            set { MyTransientDHO.dCost = value; }
        }

        public double Rev
        {
            get { return MyTransientDHO.dRev; }
            set { MyTransientDHO.dRev = value; }
        }

        /// <summary>
        /// The property name differs from the field it maps to. TransferIn reads and writes bTsfIn.
        /// </summary>
        public bool TransferIn
        {
            get { return MyTransientDHO.bTsfIn; }
            set { MyTransientDHO.bTsfIn = value; }
        }

        public bool VarLine
        {
            get { return MyTransientDHO.bVarLine; }
            set { MyTransientDHO.bVarLine = value; }
        }

        public bool Service
        {
            get { return MyTransientDHO.bService; }
            set { MyTransientDHO.bService = value; }
        }

        /// <summary>
        /// InvLocId1 is backed by lInvLocId1 and is separate from InvLocId.
        /// </summary>
        public int InvLocId1
        {
            get { return MyTransientDHO.lInvLocId1; }
            set { MyTransientDHO.lInvLocId1 = value; }
        }

        public int PrcListId
        {
            get { return MyTransientDHO.lPrcListId; }
            set { MyTransientDHO.lPrcListId = value; }
        }

        public double BasePrice
        {
            get { return MyTransientDHO.dBasePrice; }
            set { MyTransientDHO.dBasePrice = value; }
        }

        public double LineDisc
        {
            get { return MyTransientDHO.dLineDisc; }
            set { MyTransientDHO.dLineDisc = value; }
        }

        public bool DefBsPric
        {
            get { return MyTransientDHO.bDefBsPric; }
            set { MyTransientDHO.bDefBsPric = value; }
        }


        /// <summary>
        /// Utility method give direct access to the TransientDHO property<br/>as its concrete DHO type.
        /// </summary>
        /// <example>This method saves you from having to recast the TransientDHO property like this: <code>((MyDHO)this.TransientDHO).MyPropertyOrMethod</code>
        /// With this method you can simply write: <code>this.MyTransientDHO.MyPropertyOrMethod</code></example>
        public CustProdAnalysisTransRptDataDHO MyTransientDHO
        {
            // A TransientDHO of another type makes this null. All mapped properties then throw
            // NullReferenceException.
            get { return this.TransientDHO as CustProdAnalysisTransRptDataDHO; }
        }

        #endregion	// Public Props

    }	// End of class CustProdAnalysisTransRptData
}	// End of namespace
