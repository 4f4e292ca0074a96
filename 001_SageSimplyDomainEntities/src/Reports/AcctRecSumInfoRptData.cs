/*
 * Wraps per-period summary rows for an account (statement end, posting date, forward, ending and
 * posted balances, version) and loads them as a list. AcctRecSumInfoRptData keeps no fields of its
 * own: each property forwards to one field of the AcctRecSumInfoRptDataDHO held as TransientDHO.
 * AcctRecSumInfoRptDataList.Load runs a single AcctRecSumInfoRptDataDLO query on the global
 * operation and converts the records through TransformDHOList and the TransformDHO override. After
 * that, GetPropertyValue serves the values by name.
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
    public class AcctRecSumInfoRptData : TransientEntity, IPropValLookup
    {
        #region Constructor

        public AcctRecSumInfoRptData()
        {
            // Gives a newly constructed entity its own empty record, so property access works
            // before anything is loaded.
            AcctRecSumInfoRptDataDHO dho = new Sage.Simply.DataAccess.Reports.AcctRecSumInfoRptDataDHO();
            TransientDHO = dho;
        }
        public AcctRecSumInfoRptData(AcctRecSumInfoRptDataDHO dho) : base(dho)
        {
        }

        #endregion

        #region Public Properties

        public int Id 
        {
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }
        public int AcctId 
        {
            get { return MyTransientDHO.lAcctId; }
            set { MyTransientDHO.lAcctId = value; }
        }
        public DateTime? StatEnd 
        {
            get { return MyTransientDHO.dtStatEnd; }
            set { MyTransientDHO.dtStatEnd = value; }
        }
        /// <summary>
        /// DatePosted maps to dtPosted, not to a field named after the property, so a search for
        /// the field must use the DHO name.
        /// </summary>
        public DateTime? DatePosted 
        {
            get { return MyTransientDHO.dtPosted; }
            set { MyTransientDHO.dtPosted = value; }
        }
        public DateTime? LastRC 
        {
            get { return MyTransientDHO.dtLastRC; }
            set { MyTransientDHO.dtLastRC= value;}
        }
        public double BalFwd 
        {
            get { return MyTransientDHO.dBalFwd; }
            set { MyTransientDHO.dBalFwd = value; }
        }
        public double EndBal 
        {
            get { return MyTransientDHO.dEndBal; }
            set { MyTransientDHO.dEndBal = value; }
        }
        /// <summary>
        /// BookBal is typed DateTime? and reads dtBookBal, unlike the double-valued balance
        /// properties around it, so callers get a date or null from it.
        /// </summary>
        public DateTime? BookBal 
        {
            get { return MyTransientDHO.dtBookBal; }
            set { MyTransientDHO.dtBookBal = value; }
        }

        public double BalOnPost 
        {
            get { return MyTransientDHO.dBalOnPost; }
            set { MyTransientDHO.dBalOnPost = value; }
        }
        public bool Posted 
        {
            get { return MyTransientDHO.bPosted; }
            set { MyTransientDHO.bPosted = value; }
        }
        public double GLBalFw 
        {
            get { return MyTransientDHO.dGLBalFw; }
            set { MyTransientDHO.dGLBalFw = value; }
        }
        public int Version 
        {
            get { return MyTransientDHO.lVersion; }
            set { MyTransientDHO.lVersion = value; }
        }
        #endregion
        #region Lookup
        /// <summary>
        /// Returns null rather than throwing if the stored record is not an
        /// AcctRecSumInfoRptDataDHO. That null then surfaces as a NullReferenceException in the
        /// properties.
        /// </summary>
        public AcctRecSumInfoRptDataDHO MyTransientDHO
        {
            get { return TransientDHO as AcctRecSumInfoRptDataDHO; }
        }
        /// <summary>
        /// Names are matched exactly and case-sensitively. Nullable dates without a value come back
        /// as null, while doubles and bools come back boxed.
        /// </summary>
        public object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Id": return Id;
                case "AcctId": return AcctId;
                case "StatEnd": return StatEnd;
                case "DatePosted": return DatePosted;
                case "LastRC": return LastRC;
                case "BalFwd": return BalFwd;
                case "EndBal": return EndBal;
                case "BookBal": return BookBal;
                case "BalOnPost": return BalOnPost;
                case "Posted": return Posted;
                case "GLBalFw": return GLBalFw;
                case "Version": return Version;
                case "MyTransientDHO": return MyTransientDHO;
                default: return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion
     }

    public class AcctRecSumInfoRptDataList : TransientEntityList<AcctRecSumInfoRptData>
    {
        #region Load Methods
        /// <summary>
        /// byPostDate and sortStatEnd are forwarded untouched after the dates. The filtering and
        /// ordering they select happen in the DLO, not here.
        /// </summary>
        public void Load(int acctId, 
                         DateTime? startDate, 
                         DateTime? endDate, 
                         bool byPostDate,
                         bool sortStatEnd)
        {
            AcctRecSumInfoRptDataDLO dlo = new AcctRecSumInfoRptDataDLO();
            TransformDHOList(dlo.Load(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                      acctId, 
                                      startDate,
                                      endDate, 
                                      byPostDate,
                                      sortStatEnd));
        }
        #endregion

        #region Clone
        /// <summary>
        /// Uses the same clone pattern as the other report lists: a new AcctRecSumInfoRptDataList
        /// filled by the base CopyTo.
        /// </summary>
        public override object Clone()
        {
            AcctRecSumInfoRptDataList list = new AcctRecSumInfoRptDataList();
            CopyTo(list);
            return list;
        }
        #endregion
        #region TransformDHO
        protected override AcctRecSumInfoRptData TransformDHO(TransientDHO dho)
        {
            // Throws InvalidCastException for a record of another DHO type.
            AcctRecSumInfoRptDataDHO myDHO = (AcctRecSumInfoRptDataDHO)dho;
            AcctRecSumInfoRptData obj = new AcctRecSumInfoRptData(myDHO);
            return obj;
        }

 
        #endregion
    }
}
