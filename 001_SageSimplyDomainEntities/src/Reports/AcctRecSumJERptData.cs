/*
 * Wraps journal-entry rows linked to one summary id (amount, posting date, source, comment,
 * journal id, type code, name) and groups them by type code. AcctRecSumJERptData forwards every
 * property to its AcctRecSumJERptDataDHO. AcctRecSumJERptDataList.Load fetches the rows for a
 * brSummId through AcctRecSumJERptDataDLO. GetSumJEByType then filters the loaded list in memory,
 * so Load must be called first for the filter to find anything.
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
    public class AcctRecSumJERptData : TransientEntity, IPropValLookup
    {
        #region Constructor

        public AcctRecSumJERptData()
        {
            // Creates a fresh record so a hand-built entity can be filled through its setters.
            AcctRecSumJERptDataDHO dho = new Sage.Simply.DataAccess.Reports.AcctRecSumJERptDataDHO();
            TransientDHO = dho;
        }
        public AcctRecSumJERptData(AcctRecSumJERptDataDHO dho) : base(dho)
        {
        }

        #endregion

        #region Public Properties
        public double Amt 
        {
            get { return MyTransientDHO.dAmt; }
            set { MyTransientDHO.dAmt = value; }  
        }
        public DateTime? Posted 
        {
            get { return MyTransientDHO.dtPosted; }
            set { MyTransientDHO.dtPosted = value; }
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
        public int JourId 
        {
            get { return MyTransientDHO.lJourId; }
            set { MyTransientDHO.lJourId = value; }   
        }
        /// <summary>
        /// This is the Int16 type code that GetSumJEByType compares against.
        /// </summary>
        public Int16 BRTrTyp 
        {
            get { return MyTransientDHO.nBRTrTyp; }
            set { MyTransientDHO.nBRTrTyp = value; }  
        }
        public string Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; } 
        }
        #endregion
        #region Lookup
        public AcctRecSumJERptDataDHO MyTransientDHO
        {
            get { return TransientDHO as AcctRecSumJERptDataDHO; }
        }
        /// <summary>
        /// Matches exact names only. Posted returns null for a missing date, and Amt returns a
        /// boxed double.
        /// </summary>
        public object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Amt": return Amt;
                case "Posted": return Posted;
                case "Source": return Source;
                case "Comment": return Comment;
                case "JourId": return JourId;
                case "BRTrTyp": return BRTrTyp;
                case "Name": return Name;
                case "MyTransientDHO": return MyTransientDHO;
                default: return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion
     }

    public class AcctRecSumJERptDataList : TransientEntityList<AcctRecSumJERptData>
    {
        #region Load Methods
        /// <summary>
        /// The summary id is the only filter passed to the DLO.
        /// </summary>
        public void Load(int brSummId)
        {
            AcctRecSumJERptDataDLO dlo = new AcctRecSumJERptDataDLO();
            TransformDHOList(dlo.Load(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation,
                                                  brSummId));
        }
        #endregion

        #region Clone
        /// <summary>
        /// Creates a new list of the same type, filled by the base CopyTo and returned as object.
        /// </summary>
        public override object Clone()
        {
            AcctRecSumJERptDataList list = new AcctRecSumJERptDataList();
            CopyTo(list);
            return list;
        }
        #endregion
        #region GetSumJEByType
        /// <summary>
        /// Builds a new list holding the same entity instances, not copies, in their original
        /// order. For items with BRTrTyp 1, 2, 1 and a type of 1, the result holds the first and
        /// third items. No match gives an empty list, never null, and this list is left unchanged.
        /// </summary>
        public AcctRecSumJERptDataList GetSumJEByType(Int16 type)
        {
            AcctRecSumJERptDataList list = new AcctRecSumJERptDataList();
            foreach (AcctRecSumJERptData item in this)
                if (item.BRTrTyp == type)
                    list.Add(item);
            return list;
        }

        #endregion
        #region TransformDHO
        protected override AcctRecSumJERptData TransformDHO(TransientDHO dho)
        {
            // This is a direct cast, so another DHO type throws InvalidCastException.
            AcctRecSumJERptDataDHO myDHO = (AcctRecSumJERptDataDHO)dho;
            AcctRecSumJERptData obj = new AcctRecSumJERptData(myDHO);
            return obj;
        }


        #endregion
    }
}
