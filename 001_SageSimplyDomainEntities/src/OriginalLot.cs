/*
 * Lot rows fetched by a record id and a line number, each exposed as an OriginalLot whose six
 * properties read and write an OriginalLotDHO directly. OriginalLotList.Load passes both keys,
 * together with ConnectionManager.Instance.GlobalOperation, to OriginalLotDLO. It then hands the
 * resulting DHOs to TransformDHOList, and TransformDHO wraps one DHO at a time.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.Domain.Entities
{
    public class OriginalLot : TransientEntity
    {
        #region Constructors
        /// <summary>
        /// Creates a new DHO so the setters have storage. The other constructor, used by
        /// TransformDHO, wraps an existing one.
        /// </summary>
        public OriginalLot()
        {
            this.TransientDHO = new OriginalLotDHO();
        }

        public OriginalLot(OriginalLotDHO dho) : base(dho)
        {
        }
        #endregion

        #region MyTransientDHO
        /// <summary>
        /// Null when TransientDHO is not an OriginalLotDHO, in which case every property below
        /// throws NullReferenceException.
        /// </summary>
        public OriginalLotDHO MyTransientDHO
        {
            get { return this.TransientDHO as OriginalLotDHO; }
        }
        #endregion

        #region Transient properties
        public int Id
        {
            set { MyTransientDHO.lId = value; }
            get { return MyTransientDHO.lId; }
        }

        public int InventId
        {
            set { MyTransientDHO.lInventId = value; }
            get { return MyTransientDHO.lInventId; }
        }

        public int InvLocId
        {
            set { MyTransientDHO.lInvLocId = value; }
            get { return MyTransientDHO.lInvLocId; }
        }

        public double Qty
        {
            set { MyTransientDHO.dQty = value; }
            get { return MyTransientDHO.dQty; }
        }

        public double UnitCost
        {
            set { MyTransientDHO.dUnitCost = value; }
            get { return MyTransientDHO.dUnitCost; }
        }

        public DateTime? Journal
        {
            set { MyTransientDHO.dtJournal = value; }
            get { return MyTransientDHO.dtJournal; }
        }
        #endregion
    }

    public class OriginalLotList : TransientEntityList<OriginalLot>
    {
        #region Transient Methods

        #region Load
        /// <summary>
        /// Both keys go to the DLO unchanged. No filtering happens in this method.
        /// </summary>
        public void Load(int itRecordID, short lineNum)
        {
            OriginalLotDLO dlo = new OriginalLotDLO();
            this.TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, itRecordID, lineNum));
        }
        #endregion

        #region TransformDHO
        /// <summary>
        /// Casts and wraps one DHO. Any other DHO type makes the cast throw InvalidCastException.
        /// </summary>
        protected override OriginalLot TransformDHO(TransientDHO dho)
        {
            OriginalLotDHO myDHO = (OriginalLotDHO)dho;
            return new OriginalLot(myDHO);
        }
        #endregion

        #endregion
    }
}
