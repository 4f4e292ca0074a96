/*
 * Exposes the fields of an ITCntRecordDHO as typed properties. Each getter and setter reads or
 * writes the matching field on the object returned by MyTransientDHO, so the entity keeps no
 * values of its own. The parameterless constructor creates a fresh ITCntRecordDHO and stores it in
 * TransientDHO, while the other constructor passes an existing one to the base class.
 */
using System;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class ITCntRecord : Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransientEntity
    {
        public ITCntRecord()
        {
            ITCntRecordDHO itCntRecordDHO = new ITCntRecordDHO();
            TransientDHO = itCntRecordDHO;
        }

        public ITCntRecord(ITCntRecordDHO dho)
            : base(dho)
        {
        }

        public int Id
        {
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }

        /// <summary>
        /// Nullable, so a record can exist without a journal date.
        /// </summary>
        public DateTime? JournalDate
        {
            get { return MyTransientDHO.dtJournal; }
            set { MyTransientDHO.dtJournal = value; }
        }


        public string Source1
        {
            get { return MyTransientDHO.sSource1; }
            set { MyTransientDHO.sSource1 = value; }
        }

        public string Source2
        {
            get { return MyTransientDHO.sSource2; }
            set { MyTransientDHO.sSource2 = value; }
        }

        public string Source3
        {
            get { return MyTransientDHO.sSource3; }
            set { MyTransientDHO.sSource3 = value; }
        }

        public int JourId
        {
            get { return MyTransientDHO.lJourId; }
            set { MyTransientDHO.lJourId = value; }
        }

        public double InvAmt
        {
            get { return MyTransientDHO.dInvAmt; }
            set { MyTransientDHO.dInvAmt = value; }
        }

        public int CurIdUsed
        {
            get { return MyTransientDHO.lCurIdUsed; }
            set { MyTransientDHO.lCurIdUsed = value; }
        }

        public string Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        /// <summary>
        /// Casts TransientDHO with as, so if it holds any other type this returns null and every
        /// property above throws NullReferenceException.
        /// </summary>
        public ITCntRecordDHO MyTransientDHO
        {
            get { return TransientDHO as ITCntRecordDHO; }
        }
    }
}
