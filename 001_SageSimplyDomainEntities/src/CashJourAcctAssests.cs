/*
 * Loads journal-line rows for one account into entities and exposes each row's columns as typed
 * properties. CashJourAcctAssestsList.Load creates a data-layer object and queries through the
 * global connection operation with an asset range and an account id. It hands the returned DHO
 * list to TransformDHOList, and the TransformDHO override wraps each DHO in a CashJourAcctAssests.
 * Every entity property reads and writes straight through MyTransientDHO, so the entity keeps no
 * column state of its own.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
namespace Sage.Simply.Domain.Entities
{
    public class CashJourAcctAssestsList : TransientEntityList<CashJourAcctAssests>
    {
        /// <summary>
        /// The three arguments go unchanged to the data-layer Load along with
        /// ConnectionManager.Instance.GlobalOperation. No range check is made here, so any rule on
        /// assetStart and assetEnd is whatever the data layer applies.
        /// </summary>
        public void Load(int assetStart, int assetEnd, int acctId)
        {
            CashJourAcctAssestsDLO dlo = new CashJourAcctAssestsDLO();
            TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, assetStart, assetEnd, acctId));
        }

        protected override CashJourAcctAssests TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            // The direct cast throws InvalidCastException if a DHO of any other type reaches this
            // list.
            CashJourAcctAssestsDHO myDHO = (CashJourAcctAssestsDHO)dho;

            return new CashJourAcctAssests(myDHO);
        }
    }

    public class CashJourAcctAssests : TransientEntity
    {
        /// <summary>
        /// Dataobject with no parameters instantiates a new journal line data object and assigns it to this BSI
        /// </summary>
        public CashJourAcctAssests()
        {
            TransientDHO = new CashJourAcctAssestsDHO();
        }

        /// <summary>
        /// Dataobject with parameters assigns it to this BSI
        /// </summary>
        public CashJourAcctAssests(CashJourAcctAssestsDHO dho)
            : base(dho)
        {
        }


        #region Table Columns
        public int JEntId
        {
            get { return MyTransientDHO.lJEntId; }
            set { MyTransientDHO.lJEntId = value; }
        }

        public Int16 LineNum
        {
            get { return MyTransientDHO.nLineNum; }
            set { MyTransientDHO.nLineNum = value; }
        }

        public int AcctId
        {
            get { return MyTransientDHO.lAcctId; }
            set { MyTransientDHO.lAcctId = value; }
        }

        public int PerPaid
        {
            get { return MyTransientDHO.lPerPaid; }
            set { MyTransientDHO.lPerPaid = value; }
        }

        public double Amount
        {
            get { return MyTransientDHO.dAmount; }
            set { MyTransientDHO.dAmount = value; }
        }

        public double AmountFor
        {
            get { return MyTransientDHO.dAmountFor; }
            set { MyTransientDHO.dAmountFor = value; }
        }

        public string Comment
        {
            get { return MyTransientDHO.szComment; }
            set { MyTransientDHO.szComment = value; }
        }

        public Int32 AcctDptId
        {
            get { return MyTransientDHO.lAcctDptId; }
            set { MyTransientDHO.lAcctDptId = value; }
        }

        public Int32 CompId
        {
            get { return MyTransientDHO.lCompId; }
            set { MyTransientDHO.lCompId = value; }
        }
        #endregion //Table Columns

        /// <summary>
        /// Uses as rather than a cast, so if TransientDHO is null or of another type this returns
        /// null, and every column property above then throws NullReferenceException.
        /// </summary>
        public CashJourAcctAssestsDHO MyTransientDHO
        {
            get { return TransientDHO as CashJourAcctAssestsDHO; }
        }
    }
}
