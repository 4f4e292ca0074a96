/*
 * Wraps per-transaction report rows (account, journal entry, debit and credit amounts, status and
 * type codes, source text) and loads them in bulk. Each AcctRecDetRptData holds no values of its
 * own: every property reads or writes a field of the one AcctRecDetRptDataDHO record kept as its
 * TransientDHO. AcctRecDetRptDataList has five load methods. Each one builds a fresh
 * AcctRecDetRptDataDLO, runs one query on ConnectionManager.Instance.GlobalOperation and hands the
 * returned records to TransformDHOList, while the TransformDHO override wraps a single record in
 * an entity. Report code can then read fields by name through GetPropertyValue.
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
    public class AcctRecDetRptData : TransientEntity, IPropValLookup
    {
        #region Constructor

        public AcctRecDetRptData()
        {
            // A blank record is created here so that every property accessor, which dereferences
            // MyTransientDHO, has a record of the matching type to read and write. The values
            // start at whatever the DHO's own constructor sets.
            AcctRecDetRptDataDHO dho = new Sage.Simply.DataAccess.Reports.AcctRecDetRptDataDHO();
            TransientDHO = dho;
        }
        /// <summary>
        /// TransformDHO uses this constructor. The loaded record itself is handed to the base
        /// constructor, and nothing here copies its fields.
        /// </summary>
        public AcctRecDetRptData(AcctRecDetRptDataDHO dho) : base(dho)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Each property below passes straight through to one DHO field, so two entities wrapping
        /// the same record see each other's writes. The property names do not always match the
        /// field names: Debits reads dDr and Credits reads dCr.
        /// </summary>
        public int BRTrId 
        {
            get { return MyTransientDHO.lBRTrId; }
            set { MyTransientDHO.lBRTrId = value; }
        }
        public int BRSumId 
        {
            get { return MyTransientDHO.lBRSumId; }
            set { MyTransientDHO.lBRSumId = value; }
        }
        public int AcctId 
        {
            get { return MyTransientDHO.lAcctId; }
            set { MyTransientDHO.lAcctId = value; } 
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
        public Int16 ByModule 
        {
            get { return MyTransientDHO.nByModule; }
            set { MyTransientDHO.nByModule = value; } 
        }
        public string AddSource
        {
            get { return MyTransientDHO.sAddSource; }
            set { MyTransientDHO.sAddSource = value; } 
        }
        public Int16 TranType 
        {
            get { return MyTransientDHO.nTranType; }
            set { MyTransientDHO.nTranType = value; } 
        }
        public string Comment
        {
            get { return MyTransientDHO.sComment; }
            set { MyTransientDHO.sComment = value; } 
        }
        /// <summary>
        /// This is nullable: a row without a journal date yields null here, and GetPropertyValue
        /// then returns a null reference rather than a boxed value.
        /// </summary>
        public DateTime? JourDate 
        {
            get { return MyTransientDHO.dtJourDate; }
            set { MyTransientDHO.dtJourDate = value; } 
        }
        public double Debits 
        {
            get { return MyTransientDHO.dDr; }
            set { MyTransientDHO.dDr = value; } 
        }
        public double Credits 
        {
            get { return MyTransientDHO.dCr; }
            set { MyTransientDHO.dCr = value; } 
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
        public int PostId 
        {
            get { return MyTransientDHO.lPostId; }
            set { MyTransientDHO.lPostId = value; } 
        }
        #endregion
        #region Lookup
        /// <summary>
        /// This uses an as cast. If TransientDHO were ever set to a record of another type, this
        /// returns null and every property accessor above would throw NullReferenceException.
        /// </summary>
        public AcctRecDetRptDataDHO MyTransientDHO
        {
            get { return TransientDHO as AcctRecDetRptDataDHO; }
        }
        /// <summary>
        /// Name-based lookup: the switch matches names exactly and case-sensitively. Value-typed
        /// results are boxed, so AcctId returns a boxed int and Status returns a boxed Int16, not
        /// an int.
        /// </summary>
        public object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "BRSumId": return BRSumId;
                case "AcctId": return AcctId;
                case "Status": return Status;
                case "SessStat": return SessStat;
                case "ByModule": return ByModule;
                case "AddSource": return AddSource;
                case "TranType": return TranType;
                case "Comment": return Comment;
                case "JourDate": return JourDate;
                case "Debits": return Debits;
                case "Credits": return Credits;
                case "JourId": return JourId;
                case "Source": return Source;
                case "PostId": return PostId; 
                case "MyTransientDHO": return MyTransientDHO;
                // Any name not listed, including a wrongly cased one such as "acctid", is passed
                // with this entity to
                // PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert, and its result
                // is returned as is.
                default: return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion
     }

    /// <summary>
    /// Collection of the transaction rows. The load methods differ only in which
    /// AcctRecDetRptDataDLO query they run and which filters they forward, and each hands its
    /// result straight to TransformDHOList.
    /// </summary>
    public class AcctRecDetRptDataList : TransientEntityList<AcctRecDetRptData>
    {
        #region Load Methods
        public void LoadAccountRecTransByStatus(int brSummId, 
                                                DateTime? startDate, 
                                                DateTime? endDate)
        {
            AcctRecDetRptDataDLO dlo = new AcctRecDetRptDataDLO();
            // Arguments are forwarded positionally after the global operation, so their order must
            // stay in step with the DLO method's signature. Null start or end dates are passed on
            // unchanged for the DLO to interpret.
            TransformDHOList(dlo.LoadAccountRecTransByStatus(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                  brSummId,
                                                  startDate,
                                                  endDate));
        }

        public void LoadAccountRecTrOStdAfterPost(int acctNum, 
                                                  int brSummId, 
                                                  bool posted, 
                                                  DateTime? startDate, 
                                                  DateTime? endDate)
        {
            AcctRecDetRptDataDLO dlo = new AcctRecDetRptDataDLO();
            TransformDHOList(dlo.LoadAccountRecTrOStdAfterPost(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                               acctNum,
                                                               brSummId,
                                                               posted,
                                                               startDate,
                                                               endDate));
        }

        /// <summary>
        /// This has the same shape as the after-post loader plus beforeStart, which is forwarded
        /// last.
        /// </summary>
        public void LoadAccountRecTrOStdAtPost(int acctNum, 
                                               int brSummId, 
                                               bool posted, 
                                               DateTime? startDate, 
                                               DateTime? endDate, 
                                               bool beforeStart)
        {
            AcctRecDetRptDataDLO dlo = new AcctRecDetRptDataDLO();
            TransformDHOList(dlo.LoadAccountRecTrOStdAtPost(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                            acctNum,
                                                            brSummId,
                                                            posted,
                                                            startDate,
                                                            endDate,
                                                            beforeStart));
        }
      
        /// <summary>
        /// skipDisCorr is only passed through, and this class never reads it.
        /// </summary>
        public void LoadAccountRecTrByAcctAndDate(int acctNum, 
                                                  int brSummId,
                                                  DateTime? startDate, 
                                                  DateTime? endDate, 
                                                  bool skipDisCorr)
        {
            AcctRecDetRptDataDLO dlo = new AcctRecDetRptDataDLO();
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
            AcctRecDetRptDataDLO dlo = new AcctRecDetRptDataDLO();
            TransformDHOList(dlo.LoadAccountRecTrAtPost(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                        acctNum, 
                                                        brSummId,
                                                        startDate, 
                                                        endDate,
                                                        skipDisCorr));
        }

        #endregion
        #region Clone
        /// <summary>
        /// Creates an empty list of the same concrete type and lets the base CopyTo fill it. The
        /// list is returned as object, so callers must cast back to AcctRecDetRptDataList.
        /// </summary>
        public override object Clone()
        {
            AcctRecDetRptDataList list = new AcctRecDetRptDataList();
            CopyTo(list);
            return list;
        }

        #endregion
        #region TransformDHO
        protected override AcctRecDetRptData TransformDHO(TransientDHO dho)
        {
            // This is a direct cast, so a record of any other DHO type throws InvalidCastException
            // here instead of producing an entity whose properties would fail later.
            AcctRecDetRptDataDHO myDHO = (AcctRecDetRptDataDHO)dho;
            AcctRecDetRptData obj = new AcctRecDetRptData(myDHO);
            return obj;
        }

        #endregion
    }
}
