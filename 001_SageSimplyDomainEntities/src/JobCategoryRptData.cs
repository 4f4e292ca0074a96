/*
 * Represents one job category row for a report, exposing the fields of a JobCategoryRptDataDHO
 * through MyTransientDHO. NameToUse chooses the English or alternate name at read time. Rows come
 * from JobCategoryRptDataList, or, around a new empty DHO, from the parameterless constructor.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Summary description for JobCategoryRptData.
    /// </summary>
    public class JobCategoryRptData : TransientEntity
    {
        // Make sure these two lines are in every collection entity class
        public JobCategoryRptData()
        {
            // Create a database handling object for entity to use for load/save
            JobCategoryRptDataDHO dho = new JobCategoryRptDataDHO();						
            // Set the entity to use the database handling object
            this.TransientDHO = dho;
        }
        public JobCategoryRptData(JobCategoryRptDataDHO dho) : base(dho)
        {
        }
        /// <summary>
        /// Returns Name when UseEnglish() is true and NameF otherwise, and the choice is made on
        /// every read.
        /// </summary>
        public string NameToUse
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return this.Name;
                else
                    return this.NameF;
            }
        }

        public int Id
        {
            get
            {
                return this.MyTransientDHO.lId;
            }
            set
            {
                this.MyTransientDHO.lId = value;
            }
        }
        public String Name
        {
            get
            {
                return this.MyTransientDHO.sName;
            }
            set
            {
                this.MyTransientDHO.sName = value;
            }
        }
        public String NameF
        {
            get
            {
                return this.MyTransientDHO.sNameF;
            }
            set
            {
                this.MyTransientDHO.sNameF = value;
            }
        }
        /// <summary>
        /// PenAdj, EmployeeID and ProvNum map to DHO members of the same name, without the type
        /// prefix that lId, sName and sNameF carry.
        /// </summary>
        public double PenAdj
        {
            get
            {
                return this.MyTransientDHO.PenAdj;
            }
            set
            {
                this.MyTransientDHO.PenAdj = value;
            }
        }
        public int EmployeeID
        {
            get
            {
                return this.MyTransientDHO.EmployeeID;
            }
            set
            {
                this.MyTransientDHO.EmployeeID = value;
            }
        }
        public Int16 ProvNum
        {
            get
            {
                return this.MyTransientDHO.ProvNum;
            }
            set
            {
                this.MyTransientDHO.ProvNum = value;
            }
        }

        /// <summary>
        /// Because of the as cast, a TransientDHO of another type makes this null, and every
        /// property here then throws NullReferenceException.
        /// </summary>
        public JobCategoryRptDataDHO MyTransientDHO
        {
            get
            {
                return this.TransientDHO as JobCategoryRptDataDHO;
            }

        }



    }
}
