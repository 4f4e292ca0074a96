/*
 * Time slip activity rows for a customer, each a TimeSlipActivityData entity whose properties read
 * and write a TimeSlipActivityDataDHO. Unlike the other entities alongside it, the audit stamp is
 * read-only and cached: it is built from the four AS properties the first time it is read and then
 * reused. TimeSlipActivityDataList.Load forwards a customer id, an optional date range, a record
 * id and a non-billable switch to TimeSlipActivityDataDLO over the global operation. TransformDHO
 * wraps each DHO that comes back.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.Domain.Entities
{
    public class TimeSlipActivityData : TransientEntity
    {
        #region Constructors
        /// <summary>
        /// A new entity gets a new DHO as storage. The DHO constructor instead wraps an existing
        /// one, which is how TransformDHO builds rows.
        /// </summary>
        public TimeSlipActivityData()
        {
            this.TransientDHO = new TimeSlipActivityDataDHO();
        }

        public TimeSlipActivityData(TimeSlipActivityDataDHO dho) : base(dho)
        {
        }
        #endregion

        #region MyTransientDHO
        /// <summary>
        /// Uses as, so a TransientDHO of another type gives null, and every property below then
        /// throws NullReferenceException.
        /// </summary>
        public TimeSlipActivityDataDHO MyTransientDHO
        {
            get { return this.TransientDHO as TimeSlipActivityDataDHO; }
        }
        #endregion

        #region Transient properties
        public int TSRecId
        {
            set { MyTransientDHO.lTSRecId = value; }
            get { return MyTransientDHO.lTSRecId; }
        }

        public int TSLineId
        {
            set { MyTransientDHO.lTSLineId = value; }
            get { return MyTransientDHO.lTSLineId; }
        }

        public short LineNum
        {
            set { MyTransientDHO.nLineNum = value; }
            get { return MyTransientDHO.nLineNum; }
        }

        /// <summary>
        /// Holds the stamp after its first read. It is null until then, and no member of this class
        /// resets it.
        /// </summary>
        private AuditStamp m_auditStamp;
        /// <summary>
        /// On first read, builds an AuditStamp from ASDate, ASTime, ASUserId and ASOrgId and keeps
        /// it. Setting those four properties afterwards does not change the stamp already built,
        /// and there is no setter to replace it.
        /// </summary>
        public AuditStamp AuditStamp
        {
            get {
                if (m_auditStamp == null) {
                    m_auditStamp = new AuditStamp(this.ASDate,
                                                    this.ASTime,
                                                    this.ASUserId,
                                                    this.ASOrgId);
                }
                return m_auditStamp;
            }
        }

        /// <summary>
        /// Writes go straight to the DHO. If AuditStamp has already been read, its cached object
        /// keeps the old value. The same holds for ASTime, ASUserId and ASOrgId.
        /// </summary>
        public DateTime? ASDate
        {
            set { MyTransientDHO.dtASDate = value; }
            get { return MyTransientDHO.dtASDate; }
        }

        public DateTime? ASTime
        {
            set { MyTransientDHO.tmASTime = value; }
            get { return MyTransientDHO.tmASTime; }
        }

        public string ASUserId
        {
            set { MyTransientDHO.sASUserId = value; }
            get { return MyTransientDHO.sASUserId; }
        }

        public string ASOrgId
        {
            set { MyTransientDHO.sASOrgId = value; }
            get { return MyTransientDHO.sASOrgId; }
        }

        public int CustId
        {
            set { MyTransientDHO.lCustId = value; }
            get { return MyTransientDHO.lCustId; }
        }

        public int CurrId
        {
            set { MyTransientDHO.lCurrId = value; }
            get { return MyTransientDHO.lCurrId; }
        }

        public DateTime? Date
        {
            set { MyTransientDHO.dtDate = value; }
            get { return MyTransientDHO.dtDate; }
        }

        public string PartCode
        {
            set { MyTransientDHO.sPartCode = value; }
            get { return MyTransientDHO.sPartCode; }
        }

        public int InventId
        {
            set { MyTransientDHO.lInventId = value; }
            get { return MyTransientDHO.lInventId; }
        }

        public int BillTime
        {
            set { MyTransientDHO.lBillTime = value; }
            get { return MyTransientDHO.lBillTime; }
        }

        public string Desc
        {
            set { MyTransientDHO.sDesc = value; }
            get { return MyTransientDHO.sDesc; }
        }

        public double Price
        {
            set { MyTransientDHO.dPrice = value; }
            get { return MyTransientDHO.dPrice; }
        }

        public double FlatFee
        {
            set { MyTransientDHO.dFlatFee = value; }
            get { return MyTransientDHO.dFlatFee; }
        }

        public double Amount
        {
            set { MyTransientDHO.dAmount = value; }
            get { return MyTransientDHO.dAmount; }
        }

        public short InvType
        {
            set { MyTransientDHO.nInvType = value; }
            get { return MyTransientDHO.nInvType; }
        }

        public bool CanCharge
        {
            set { MyTransientDHO.bCanCharge = value; }
            get { return MyTransientDHO.bCanCharge; }
        }

        public short Status
        {
            set { MyTransientDHO.nStatus = value; }
            get { return MyTransientDHO.nStatus; }
        }

        public bool OnInv
        {
            set { MyTransientDHO.bOnInv = value; }
            get { return MyTransientDHO.bOnInv; }
        }

        public int EmpId
        {
            set { MyTransientDHO.lEmpId = value; }
            get { return MyTransientDHO.lEmpId; }
        }

        public string Source
        {
            set { MyTransientDHO.sSource = value; }
            get { return MyTransientDHO.sSource; }
        }

        public int ITRecId
        {
            set { MyTransientDHO.lITRecId = value; }
            get { return MyTransientDHO.lITRecId; }
        }

        public bool Disted
        {
            set { MyTransientDHO.bDisted = value; }
            get { return MyTransientDHO.bDisted; }
        }
        #endregion
    }

    public class TimeSlipActivityDataList : TransientEntityList<TimeSlipActivityData>
    {
        #region Transient Methods

        #region Load
        /// <summary>
        /// start and end are nullable. Like customerId, itRecordID and includeNonBillable, they are
        /// passed to the DLO unchanged, and this method does no filtering of its own.
        /// </summary>
        public void Load(int customerId, DateTime? start, DateTime? end, int itRecordID, bool includeNonBillable)
        {
            TimeSlipActivityDataDLO dlo = new TimeSlipActivityDataDLO();
            this.TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, customerId, start, end, itRecordID, includeNonBillable));
        }
        #endregion

        #region TransformDHO
        /// <summary>
        /// Casts and wraps one DHO. Any other DHO type makes the cast throw InvalidCastException.
        /// </summary>
        protected override TimeSlipActivityData TransformDHO(TransientDHO dho)
        {
            TimeSlipActivityDataDHO myDHO = (TimeSlipActivityDataDHO)dho;
            return new TimeSlipActivityData(myDHO);
        }
        #endregion

        #endregion
    }
}
