/*
 * Represents one report row made of an item id, an amount, an employee record id, a date, a cheque
 * id, a source and a job category id. Each property is read and written through the
 * DedExpRptDataDHO in MyTransientDHO, under the same name as its DHO member. MyTransientDHO also
 * has a setter, so the backing DHO can be swapped after construction.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Summary description for DedExpRptData.
    /// </summary>
    [Serializable]
    public class DedExpRptData : TransientEntity
    {
        // Make sure these two lines are in every collection entity class
        public DedExpRptData()
        {
            // Create a database handling object for entity to use for load/save
            DedExpRptDataDHO dho = new DedExpRptDataDHO();						
            // Set the entity to use the database handling object
            this.TransientDHO = dho;
        }
        /// <summary>
        /// Wraps a DHO that already holds values; DedExpRptDataList.TransformDHO uses it for each
        /// loaded DHO.
        /// </summary>
        public DedExpRptData(DedExpRptDataDHO dho) : base(dho)
        {
        }
        public int lItemId
        {
            get
            {
                return MyTransientDHO.lItemId;
            }
            set
            {
                MyTransientDHO.lItemId = value;
            }
        }
        public double dAmt
        {
            get
            {
                return MyTransientDHO.dAmt;
            }
            set
            {
                MyTransientDHO.dAmt = value;
            }
        }
        public int lEmpRecId
        {
            get
            {
                return MyTransientDHO.lEmpRecId;
            }
            set
            {
                MyTransientDHO.lEmpRecId = value;
            }
        }
        /// <summary>
        /// Nullable, so a row can carry no date, and reading .Value without checking HasValue
        /// throws InvalidOperationException.
        /// </summary>
        public Nullable<DateTime> dtDate
        {
            get
            {
                return MyTransientDHO.dtDate;
            }
            set
            {
                MyTransientDHO.dtDate = value;
            }
        }
        public int lChqId
        {
            get
            {
                return MyTransientDHO.lChqId;
            }
            set
            {
                MyTransientDHO.lChqId = value;
            }
        }
        public string sSource
        {
            get
            {
                return MyTransientDHO.sSource;
            }
            set
            {
                MyTransientDHO.sSource = value;
            }
        }
        public int lJobCatId
        {
            get
            {
                return MyTransientDHO.lJobCatId;
            }
            set
            {
                MyTransientDHO.lJobCatId = value;
            }
        }

        /// <summary>
        /// Assigning replaces TransientDHO, after which every property reads and writes the new
        /// DHO. If null or a DHO of another type is assigned, the getter returns null and the
        /// properties throw NullReferenceException.
        /// </summary>
        public DedExpRptDataDHO MyTransientDHO
        {
            get
            {
                return this.TransientDHO as DedExpRptDataDHO;
            }
            set
            {
                this.TransientDHO = value;
            }
        }

    }
}
