/*
 * Project allocation rows, each a SalesJournalProjectAllocations entity whose project id, bill
 * amount and percent are stored in a SalesJournalProjectAllocationsDHO. The list's Load forwards a
 * timeslips record id, a line number and optional start and end dates to the DLO over the global
 * operation. TransformDHO then wraps each returned DHO.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.Domain.Entities
{
    public class SalesJournalProjectAllocations : TransientEntity
    {
        #region Constructors
        public SalesJournalProjectAllocations()
        {
            // A new entity gets a new DHO. The DHO constructor instead wraps an existing one,
            // which is how TransformDHO builds rows.
            this.TransientDHO = new SalesJournalProjectAllocationsDHO();
        }

        public SalesJournalProjectAllocations(SalesJournalProjectAllocationsDHO dho) : base(dho)
        {
        }
        #endregion

        #region MyTransientDHO
        /// <summary>
        /// Uses as, so a TransientDHO of another type yields null, and the properties then throw
        /// NullReferenceException.
        /// </summary>
        public SalesJournalProjectAllocationsDHO MyTransientDHO
        {
            get { return this.TransientDHO as SalesJournalProjectAllocationsDHO; }
        }
        #endregion

        #region Transient properties

        public int ProjId
        {
            set { MyTransientDHO.lProjId = value; }
            get { return MyTransientDHO.lProjId; }
        }

        public double BillAmt
        {
            set { MyTransientDHO.dBillAmt = value; }
            get { return MyTransientDHO.dBillAmt; }
        }

        public double Percent
        {
            set { MyTransientDHO.dPercent = value; }
            get { return MyTransientDHO.dPercent; }
        }
        #endregion
    }

    public class SalesJournalProjectAllocationsList : TransientEntityList<SalesJournalProjectAllocations>
    {
        #region Load
        /// <summary>
        /// start and end are nullable and are passed on unchanged. How a null bound is treated is
        /// left to SalesJournalProjectAllocationsDLO.
        /// </summary>
        public void Load(int timeslipsRecordId, short timeslipLineNumber, DateTime? start, DateTime? end)
        {
            SalesJournalProjectAllocationsDLO dlo = new SalesJournalProjectAllocationsDLO();
            this.TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, timeslipsRecordId, timeslipLineNumber, start, end));
        }
        #endregion

        #region TransformDHO
        /// <summary>
        /// Casts and wraps one DHO. Any other DHO type makes the cast throw InvalidCastException.
        /// </summary>
        protected override SalesJournalProjectAllocations TransformDHO(TransientDHO dho)
        {
            SalesJournalProjectAllocationsDHO myDHO = (SalesJournalProjectAllocationsDHO)dho;
            return new SalesJournalProjectAllocations(myDHO);
        }
        #endregion
    }
}
