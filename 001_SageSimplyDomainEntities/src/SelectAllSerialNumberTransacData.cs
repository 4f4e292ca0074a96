/*
 * Serial number rows, each a SelectAllSerialNumberTransacData entity whose fields live in a
 * SelectAllSerialNumberForTransacDHO. The audit stamp is spread over four DHO fields and is
 * rebuilt or split apart on each access. ConvertToSerialNumberObj copies a row into a new
 * InvSerialNumber. The list loads either by item and location together with four caller-supplied
 * lists, or by item, serial string and status. Both paths go through
 * SelectAllSerialNumberForTransacDLO over ConnectionManager.Instance.GlobalOperation.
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
    public class SelectAllSerialNumberTransacData : TransientEntity
    {
        #region Constructors
        /// <summary>
        /// The default constructor creates a new DHO for a new row. The other constructor wraps an
        /// existing DHO and is the one TransformDHO uses.
        /// </summary>
        public SelectAllSerialNumberTransacData()
        {
            this.TransientDHO = new SelectAllSerialNumberForTransacDHO();
        }

        public SelectAllSerialNumberTransacData(SelectAllSerialNumberForTransacDHO dho)
            : base(dho)
        {
        }
        #endregion

        #region MyTransientDHO
        /// <summary>
        /// Uses as, so this is null when TransientDHO is of another type, and every property below
        /// then throws NullReferenceException.
        /// </summary>
        public SelectAllSerialNumberForTransacDHO MyTransientDHO
        {
            get { return this.TransientDHO as SelectAllSerialNumberForTransacDHO; }
        }
        #endregion

        #region Transient properties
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

        public int SerialNumInvLotId
        {
            set { MyTransientDHO.SerialNumInvLotId = value; }
            get { return MyTransientDHO.SerialNumInvLotId; }
        }

        /// <summary>
        /// Each read builds a new AuditStamp from the four DHO fields, so changing the returned
        /// object does not change this row; assign a stamp back to store it. The setter splits
        /// Date, Time, UserId and OrgId into those fields and throws NullReferenceException when
        /// given null.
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
        /// Copies the serial fields into a new InvSerialNumber, with EntDate going to
        /// AvailableDate. The audit stamp is not copied.
        /// </summary>
        public InvSerialNumber ConvertToSerialNumberObj()
        {
            InvSerialNumber serialNum = new InvSerialNumber();
            serialNum.Id = this.SerialNumId;
            serialNum.InvLotId = this.SerialNumInvLotId;
            serialNum.SerialNum = this.SerialNumStr;
            serialNum.Status = this.SerialNumStatus;
            serialNum.ITJour = this.SerialNumITJour;
            serialNum.Source = this.SerialNumSource;
            serialNum.TrfLoc = this.SerialNumTrfLoc;
            serialNum.AvailableDate = this.EntDate;
            return serialNum;
        }
        #endregion
    }

    public class SelectAllSerialNumberTransacDataList : TransientEntityList<SelectAllSerialNumberTransacData>
    {
        #region Load
        /// <summary>
        /// The four lists go to the DLO untouched. This method neither reads nor changes them.
        /// </summary>
        public void Load(int inventId, int invLocId,
                            IList serialNumListEntered, IList serialNumListSelected, IList serialNumIdListEntered, IList serialNumIdListSelected)
        {
            SelectAllSerialNumberForTransacDLO dlo = new SelectAllSerialNumberForTransacDLO();
            this.TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, 
                                            inventId, invLocId,
                                            serialNumListEntered, serialNumListSelected, serialNumIdListEntered, serialNumIdListSelected));
        }

        /// <summary>
        /// Loads by item id, serial number string and status instead of by location. Like Load, it
        /// passes the DHOs the DLO returns to TransformDHOList.
        /// </summary>
        public void LoadByInventIdAndSerialNumStatus(int inventId, string serialNum, short status)
        {
            SelectAllSerialNumberForTransacDLO dlo = new SelectAllSerialNumberForTransacDLO();
            this.TransformDHOList(dlo.LoadByInventIdAndSerialNumStatus(ConnectionManager.Instance.GlobalOperation,
                                            inventId, serialNum, status));
        }
        #endregion

        #region TransformDHO
        /// <summary>
        /// Casts and wraps one DHO. Any other type throws InvalidCastException.
        /// </summary>
        protected override SelectAllSerialNumberTransacData TransformDHO(TransientDHO dho)
        {
            SelectAllSerialNumberForTransacDHO myDHO = (SelectAllSerialNumberForTransacDHO)dho;
            return new SelectAllSerialNumberTransacData(myDHO);
        }
        #endregion
    }
}
