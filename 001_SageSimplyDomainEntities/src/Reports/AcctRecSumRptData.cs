/*
 * Wraps rows of debit and credit totals with two flags, DrPostRec and CrPostRec, and loads them
 * through six queries. AcctRecSumRptData holds no state of its own: each property forwards to one
 * field of its AcctRecSumRptDataDHO. AcctRecSumRptDataList has one method per AcctRecSumRptDataDLO
 * query. Each method builds a fresh DLO, runs it on ConnectionManager.Instance.GlobalOperation and
 * passes the result to TransformDHOList, with TransformDHO wrapping each record. Five of the
 * methods share their names and parameter lists with the loaders in AcctRecDetRptDataList, and
 * LoadAccountRecTrPostReconTrans is the extra one.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.Domain.Entities.Reports
{
    [Serializable]
    public class AcctRecSumRptData : TransientEntity, IPropValLookup
    {
        #region Constructor

        public AcctRecSumRptData()
        {
            // Gives the entity a record of the right type, so the setters have somewhere to write.
            AcctRecSumRptDataDHO dho = new Sage.Simply.DataAccess.Reports.AcctRecSumRptDataDHO();
            TransientDHO = dho;
        }
        /// <summary>
        /// Wraps a loaded record without copying fields here. TransformDHO uses this constructor.
        /// </summary>
        public AcctRecSumRptData(AcctRecSumRptDataDHO dho) : base(dho)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Debits and Credits read dDebits and dCredits, unlike the detail row, whose equivalents
        /// read dDr and dCr.
        /// </summary>
        public double Debits 
        {
            get { return MyTransientDHO.dDebits; }
            set { MyTransientDHO.dDebits = value; }
        }
        public double Credits 
        {
            get { return MyTransientDHO.dCredits; }
            set { MyTransientDHO.dCredits = value; }  }
        /// <summary>
        /// This boolean flag is stored as bDrPostRec and is returned boxed by GetPropertyValue.
        /// </summary>
        public bool DrPostRec 
        {
            get { return MyTransientDHO.bDrPostRec; }
            set { MyTransientDHO.bDrPostRec = value; }
        }
        public bool CrPostRec 
        {
            get { return MyTransientDHO.bCrPostRec; }
            set { MyTransientDHO.bCrPostRec = value; } 
        }
        #endregion
        #region Lookup
        /// <summary>
        /// This is an as cast: a mismatched record gives null, and each property above then throws
        /// NullReferenceException.
        /// </summary>
        public AcctRecSumRptDataDHO MyTransientDHO
        {
            get { return TransientDHO as AcctRecSumRptDataDHO; }
        }
        /// <summary>
        /// Only five names are matched, case-sensitively. Anything else goes to
        /// PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert with this entity.
        /// </summary>
        public object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Debits": return Debits;
                case "Credits": return Credits;
                case "DrPostRec": return DrPostRec;
                case "CrPostRec": return CrPostRec;
                case "MyTransientDHO": return MyTransientDHO;
                default: return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion
     }

    public class AcctRecSumRptDataList : TransientEntityList<AcctRecSumRptData>
    {
        #region Load Methods
        /// <summary>
        /// Takes no account number: only the summary id and the optional date range reach the DLO.
        /// </summary>
        public void LoadAccountRecTransByStatus(int brSummId, 
                                                DateTime? startDate, 
                                                DateTime? endDate)
        {
            AcctRecSumRptDataDLO dlo = new AcctRecSumRptDataDLO();
            // The shared global operation is passed first to every DLO call in this list, so all
            // queries go through that one operation object.
            TransformDHOList(dlo.LoadAccountRecTransByStatus(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                  brSummId,
                                                  startDate,
                                                  endDate));
        }


        /// <summary>
        /// posted is forwarded between brSummId and the dates. Swapping the bool and date positions
        /// would not compile, but reordering acctNum and brSummId would, since both are int.
        /// </summary>
        public void LoadAccountRecTrOStdAfterPost(int acctNum, 
                                                  int brSummId, 
                                                  bool posted, 
                                                  DateTime? startDate, 
                                                  DateTime? endDate)
        {
            AcctRecSumRptDataDLO dlo = new AcctRecSumRptDataDLO();
            TransformDHOList(dlo.LoadAccountRecTrOStdAfterPost(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                               acctNum,
                                                               brSummId,
                                                               posted,
                                                               startDate,
                                                               endDate));
        }

        /// <summary>
        /// beforeStart is forwarded last, after the dates, matching the DLO parameter order.
        /// </summary>
        public void LoadAccountRecTrOStdAtPost(int acctNum, 
                                               int brSummId, 
                                               bool posted, 
                                               DateTime? startDate, 
                                               DateTime? endDate, 
                                               bool beforeStart)
        {
            AcctRecSumRptDataDLO dlo = new AcctRecSumRptDataDLO();
            TransformDHOList(dlo.LoadAccountRecTrOStdAtPost(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                            acctNum,
                                                            brSummId,
                                                            posted,
                                                            startDate,
                                                            endDate,
                                                            beforeStart));
        }
      
        /// <summary>
        /// skipDisCorr is passed through unread.
        /// </summary>
        public void LoadAccountRecTrByAcctAndDate(int acctNum, 
                                                  int brSummId,
                                                  DateTime? startDate, 
                                                  DateTime? endDate, 
                                                  bool skipDisCorr)
        {
            // A fresh DLO is made per call, and nothing is cached between loads.
            AcctRecSumRptDataDLO dlo = new AcctRecSumRptDataDLO();
            TransformDHOList(dlo.LoadAccountRecTrByAcctAndDate(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                               acctNum, 
                                                               brSummId,
                                                               startDate, 
                                                               endDate, 
                                                               skipDisCorr));
        }
        public void LoadAccountRecTrAtPost(int acctNum, 
                                           int brSummId, 
                                           DateTime? startDate, 
                                           DateTime? endDate, 
                                           bool skipDisCorr)
        {
            AcctRecSumRptDataDLO dlo = new AcctRecSumRptDataDLO();
            TransformDHOList(dlo.LoadAccountRecTrAtPost(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                        acctNum, 
                                                        brSummId,
                                                        startDate, 
                                                        endDate,
                                                        skipDisCorr));
        }
        /// <summary>
        /// This is the only list method without a counterpart in the detail list. It forwards the
        /// account, the summary id and the two dates, and its Int32 parameters are the same type as
        /// the int ones used elsewhere.
        /// </summary>
        public void LoadAccountRecTrPostReconTrans(Int32 acctNum ,
                                                          Int32 brSummId ,
                                                          DateTime? startDate,
                                                          DateTime? endDate)
        {
            AcctRecSumRptDataDLO dlo = new AcctRecSumRptDataDLO();
            TransformDHOList(dlo.LoadAccountRecTrPostReconTrans(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                   acctNum,
                                                   brSummId,
                                                   startDate,
                                                   endDate));
        }

        #endregion
        #region Clone
        /// <summary>
        /// Returns a new AcctRecSumRptDataList filled by the base CopyTo, typed as object.
        /// </summary>
        public override object Clone()
        {
            AcctRecSumRptDataList list = new AcctRecSumRptDataList();
            CopyTo(list);
            return list;
        }

        #endregion
        #region TransformDHO
        protected override AcctRecSumRptData TransformDHO(TransientDHO dho)
        {
            // This is a direct cast, so it throws InvalidCastException for any other DHO type.
            AcctRecSumRptDataDHO myDHO = (AcctRecSumRptDataDHO)dho;
            AcctRecSumRptData obj = new AcctRecSumRptData(myDHO);
            return obj;
        }

        #endregion
    }
}
