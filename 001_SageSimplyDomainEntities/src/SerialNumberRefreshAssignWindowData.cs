/*
 * Rows that pair a serial number with its inventory lot, loaded for a list of serial number ids
 * and stored in a SerialNumberRefreshAssignWindowDHO. Lot fields (item, location, lot id, unit
 * cost, entry date) and serial fields sit side by side. The audit stamp is kept as four separate
 * DHO fields. ConvertToSerialNumberAndInvLotObjs splits one row back into a new InvSerialNumber
 * and a new InvLot. The list's Load fetches rows through SerialNumberRefreshAssignWindowDLO over
 * ConnectionManager.Instance.GlobalOperation.
 */
using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Collections;


namespace Sage.Simply.Domain.Entities
{
    public class SerialNumberRefreshAssignWindowData : TransientEntity
    {
        #region Constructors
        public SerialNumberRefreshAssignWindowData()
        {
            // A new entity gets a new DHO. The DHO constructor instead wraps an existing one,
            // which is how TransformDHO builds rows.
            this.TransientDHO = new SerialNumberRefreshAssignWindowDHO();
        }

        public SerialNumberRefreshAssignWindowData(SerialNumberRefreshAssignWindowDHO dho)
            : base(dho)
        {
        }
        #endregion

        #region MyTransientDHO
        /// <summary>
        /// Uses as, so a TransientDHO of another type yields null, and every property below then
        /// throws NullReferenceException.
        /// </summary>
        public SerialNumberRefreshAssignWindowDHO MyTransientDHO
        {
            get { return this.TransientDHO as SerialNumberRefreshAssignWindowDHO; }
        }
        #endregion

        #region Transient properties
        public int InventId
        {
            set { MyTransientDHO.InventId = value; }
            get { return MyTransientDHO.InventId; }
        }

        /// <summary>
        /// Named InvLocationId here but stored in the DHO's InvLocId field, the same name the
        /// conversion below sets on InvLot.
        /// </summary>
        public int InvLocationId
        {
            set { MyTransientDHO.InvLocId = value; }
            get { return MyTransientDHO.InvLocId; }
        }

        public int InvLotId
        {
            set { MyTransientDHO.InvLotId = value; }
            get { return MyTransientDHO.InvLotId; }
        }

        public double UnitCost
        {
            set { MyTransientDHO.UnitCost = value; }
            get { return MyTransientDHO.UnitCost; }
        }

        public DateTime? EntDate
        {
            set { MyTransientDHO.EntDate = value; }
            get { return MyTransientDHO.EntDate; }
        }

        public int SerialNumId
        {
            set { MyTransientDHO.SerialNumId = value; }
            get { return MyTransientDHO.SerialNumId; }
        }

        /// <summary>
        /// A separate field from InvLotId. The conversion below puts this value into
        /// InvSerialNumber.InvLotId and puts InvLotId into InvLot.Id, each read on its own.
        /// </summary>
        public int SerialNumInvLotId
        {
            set { MyTransientDHO.SerialNumInvLotId = value; }
            get { return MyTransientDHO.SerialNumInvLotId; }
        }

        /// <summary>
        /// Rebuilt from the four DHO fields on every read, so edits to the returned object are lost
        /// unless the object is assigned back. Assigning null throws NullReferenceException.
        /// </summary>
        public AuditStamp AuditStamp
        {
            get
            {
                AuditStamp auditStamp = new AuditStamp(MyTransientDHO.AuditStampDate,
                                                        MyTransientDHO.AuditStampTime,
                                                        MyTransientDHO.AuditStampUser,
                                                        MyTransientDHO.AuditStampOrigUser);
                return auditStamp;
            }
            set
            {
                MyTransientDHO.AuditStampDate = value.Date;
                MyTransientDHO.AuditStampTime = value.Time;
                MyTransientDHO.AuditStampUser = value.UserId;
                MyTransientDHO.AuditStampOrigUser = value.OrgId;
            }
        }

        public string SerialNumStr
        {
            set { MyTransientDHO.SerialNumStr = value; }
            get { return MyTransientDHO.SerialNumStr; }
        }

        public short SerialNumStatus
        {
            set { MyTransientDHO.SerialNumStatus = value; }
            get { return MyTransientDHO.SerialNumStatus; }
        }

        public short SerialNumITJour
        {
            set { MyTransientDHO.SerialNumITJour = value; }
            get { return MyTransientDHO.SerialNumITJour; }
        }

        public string SerialNumSource
        {
            set { MyTransientDHO.SerialNumSource = value; }
            get { return MyTransientDHO.SerialNumSource; }
        }

        public bool SerialNumTrfLoc
        {
            set { MyTransientDHO.SerialNumTrfLoc = value; }
            get { return MyTransientDHO.SerialNumTrfLoc; }
        }
        #endregion

        #region Utility methods
        /// <summary>
        /// Both outputs are always new objects. Unlike ConvertToSerialNumberObj on
        /// SelectAllSerialNumberTransacData, this copies the audit stamp to the serial number, and
        /// EntDate goes to the lot rather than to an available date.
        /// </summary>
        public void ConvertToSerialNumberAndInvLotObjs(out InvSerialNumber serialNum, out InvLot invLot)
        {
            serialNum = new InvSerialNumber();
            serialNum.Id = this.SerialNumId;
            serialNum.InvLotId = this.SerialNumInvLotId;
            serialNum.SerialNum = this.SerialNumStr;
            serialNum.Status = this.SerialNumStatus;
            serialNum.ITJour = this.SerialNumITJour;
            serialNum.Source = this.SerialNumSource;
            serialNum.TrfLoc = this.SerialNumTrfLoc;
            serialNum.AuditStamp = this.AuditStamp;

            invLot = new InvLot();
            invLot.InventId = this.InventId;
            invLot.InvLocId = this.InvLocationId;
            invLot.Id = this.InvLotId;
            invLot.UnitCost = this.UnitCost;
            invLot.EntDate = this.EntDate;
        }
        #endregion
    }

    public class SerialNumberRefreshAssignWindowDataList : TransientEntityList<SerialNumberRefreshAssignWindowData>
    {
        #region Load
        /// <summary>
        /// serialNumIdList goes to the DLO unchanged. This method neither reads nor changes it.
        /// </summary>
        public void Load(IList serialNumIdList)
        {
            SerialNumberRefreshAssignWindowDLO dlo = new SerialNumberRefreshAssignWindowDLO();
            this.TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, serialNumIdList));
        }
        #endregion

        #region TransformDHO
        /// <summary>
        /// Casts and wraps one DHO. Any other type throws InvalidCastException.
        /// </summary>
        protected override SerialNumberRefreshAssignWindowData TransformDHO(TransientDHO dho)
        {
            SerialNumberRefreshAssignWindowDHO myDHO = (SerialNumberRefreshAssignWindowDHO)dho;
            return new SerialNumberRefreshAssignWindowData(myDHO);
        }
        #endregion
    }
}
