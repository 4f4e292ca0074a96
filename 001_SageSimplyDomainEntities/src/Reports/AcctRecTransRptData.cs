/*
 * Wraps transaction rows for one bank account (journal date and id, source, comment, debit,
 * credit, deposit slip text, status codes, module, type and currency id) and loads them with a set
 * of status filters. AcctRecTransRptData forwards each property to a field of its
 * AcctRecTransRptDataDHO. Unlike the AcctRecDet, AcctRecSumInfo, AcctRecSumJE and AcctRecSum row
 * classes, it does not implement IPropValLookup and has no GetPropertyValue.
 * AcctRecTransRptDataList.Load runs one AcctRecTransRptDataDLO query on the global operation and
 * converts the records through TransformDHOList and TransformDHO.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
    [Serializable]
    public class AcctRecTransRptData : TransientEntity
    {
        #region Constructor

        public AcctRecTransRptData()
        {
            // Creates an empty record for a hand-built entity, so its setters have a target.
            AcctRecTransRptDataDHO dho = new Sage.Simply.DataAccess.Reports.AcctRecTransRptDataDHO();
            TransientDHO = dho;
        }
        public AcctRecTransRptData(AcctRecTransRptDataDHO dho) : base(dho)
        {
        }

        #endregion

        #region Public Properties

        public DateTime? JourDate 
        {
            get { return MyTransientDHO.dtJourDate; }
            set { MyTransientDHO.dtJourDate = value; }
        }
        public int JourId 
        {
            get { return MyTransientDHO.lJourId; }
            set { MyTransientDHO.lJourId = value; }
        }
        public string Source 
        {
            get { return MyTransientDHO.sSource; }
            set { MyTransientDHO.sSource = value; }
        }
        public string Comment
        {
            get { return MyTransientDHO.sComment; }
            set { MyTransientDHO.sComment = value; } 
        }
        public double Dr 
        {
            get { return MyTransientDHO.dDr; }
            set { MyTransientDHO.dDr = value; } 
        }
        public double Cr 
        {
            get { return MyTransientDHO.dCr; }
            set { MyTransientDHO.dCr = value; }
        }
        /// <summary>
        /// Reads and writes sAddSource. The property name differs from the field, so a search for
        /// the field name will not find this property.
        /// </summary>
        public string DepositSlipString
        {
            get { return MyTransientDHO.sAddSource; }
            set { MyTransientDHO.sAddSource = value; } 
        }
        public Int16 Status 
        {
            get { return MyTransientDHO.nStatus; }
            set { MyTransientDHO.nStatus = value; } 
        }
        public Int16 SessStat 
        {
            get { return MyTransientDHO.nSessStat; }
            set { MyTransientDHO.nSessStat = value; } 
        }
        /// <summary>
        /// Module maps to nByModule, the field that the detail row exposes as ByModule.
        /// </summary>
        public Int16 Module 
        {
            get { return MyTransientDHO.nByModule; }
            set { MyTransientDHO.nByModule = value; } 
        }
        public Int16 TranType 
        {
            get { return MyTransientDHO.nTranType; }
            set { MyTransientDHO.nTranType = value; } 
        }
        /// <summary>
        /// CurrId reads lCurrId, a field that the other report rows do not expose.
        /// </summary>
        public int CurrId 
        {
            get { return MyTransientDHO.lCurrId; }
            set { MyTransientDHO.lCurrId = value; } 
        }
        
        #endregion
        #region Lookup
        /// <summary>
        /// This is an as cast: another record type yields null, and the properties then throw
        /// NullReferenceException.
        /// </summary>
        public AcctRecTransRptDataDHO MyTransientDHO
        {
            get { return TransientDHO as AcctRecTransRptDataDHO; }
        }
        #endregion

     }

    public class AcctRecTransRptDataList : TransientEntityList<AcctRecTransRptData>
    {
        #region Load Methods
        /// <summary>
        /// All fourteen arguments are forwarded positionally, in the same order, to the DLO. The
        /// eight status flags are adjacent bools, so a reordering on either side still compiles but
        /// silently changes which statuses are selected. addSource and additionalSource are passed
        /// through as a pair, and this method does not check one against the other.
        /// </summary>
        public void Load(Int32 bankAcct,
                                            DateTime? startDate,
                                            DateTime? endDate,
                                            bool addSource,
                                            string additionalSource,
                                            bool statCleared,
                                            bool statNSF,
                                            bool statDepositErr,
                                            bool statPaymentErr,
                                            bool statVoid,
                                            bool statAdjustment,
                                            bool statReversed,
                                            bool statUnresolved,
                                            bool statPrevCleared)
        {
            AcctRecTransRptDataDLO dlo = new AcctRecTransRptDataDLO();

            TransformDHOList(dlo.Load(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                  bankAcct, 
                                                  startDate,
                                                  endDate, 
                                                  addSource,
                                                  additionalSource,
                                                  statCleared, 
                                                  statNSF,
                                                  statDepositErr, 
                                                  statPaymentErr,
                                                  statVoid,
                                                  statAdjustment, 
                                                  statReversed,
                                                  statUnresolved, 
                                                  statPrevCleared));
        }

        #endregion
        #region Clone
        /// <summary>
        /// Returns a new AcctRecTransRptDataList filled by the base CopyTo and returned as object.
        /// </summary>
        public override object Clone()
        {
            AcctRecTransRptDataList list = new AcctRecTransRptDataList();
            CopyTo(list);
            return list;
        }
        #endregion
        #region TransformDHO
        protected override AcctRecTransRptData TransformDHO(TransientDHO dho)
        {
            // This is a direct cast, so a record of another DHO type throws InvalidCastException.
            AcctRecTransRptDataDHO myDHO = (AcctRecTransRptDataDHO)dho;
            AcctRecTransRptData obj = new AcctRecTransRptData(myDHO);
            return obj;
        }

        #endregion
    }
}
