using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{/// <summary>
    /// Instances of class ProjectDetAmount are read-only data 
    /// transient entities that can be used to load LINQ to SQL 
    /// entity views of project amounts at the project account
    /// and project dept levels. The views are defined as SQL
    /// user views on GL transaction tables.
    /// </summary>
    public class ProjectDetAmount : TransientEntity
    {
        /// <summary>
        /// A new instance gets its own empty DHO so the mapped properties have storage.
        /// </summary>
        public ProjectDetAmount() : base()
        {
            ProjectDetAmountDHO dho = new ProjectDetAmountDHO();
            this.TransientDHO = dho;
        }
        public ProjectDetAmount( ProjectDetAmountDHO dho )
            : base( dho )
        { }

        #region Mapped DHO properties

        public int ID
        {
            get { return this.MyTransientDHO.ID; }
            set { this.MyTransientDHO.ID = value; }
        }

        public int AcctNum
        {
            get { return this.MyTransientDHO.AcctNum; }
            set { this.MyTransientDHO.AcctNum = value; }
        }

        public int DeptID
        {
            get { return this.MyTransientDHO.DeptID; }
            set { this.MyTransientDHO.DeptID = value; }
        }

        public int JournalID
        {
            get { return this.MyTransientDHO.JournalID; }
            set { this.MyTransientDHO.JournalID = value; }
        }

        public DateTime? JournalDate
        {
            get { return this.MyTransientDHO.JournalDate; }
            set { this.MyTransientDHO.JournalDate = value; }
        }

        public short Module
        {
            get { return this.MyTransientDHO.Module; }
            set { this.MyTransientDHO.Module = value; }
        }

        public short Type
        {
            get { return this.MyTransientDHO.Type; }
            set { this.MyTransientDHO.Type = value; }
        }

        public string Source
        {
            get { return this.MyTransientDHO.Source; }
            set { this.MyTransientDHO.Source = value; }
        }

        public string Comment
        {
            get { return this.MyTransientDHO.Comment; }
            set { this.MyTransientDHO.Comment = value; }
        }

        public int RecID
        {
            get { return this.MyTransientDHO.RecID; }
            set { this.MyTransientDHO.RecID = value; }
        }

        public short PaymentClass
        {
            get { return this.MyTransientDHO.PaymentClass; }
            set { this.MyTransientDHO.PaymentClass = value; }
        }

        public double Total
        {
            get { return this.MyTransientDHO.Total; }
            set { this.MyTransientDHO.Total = value; }
        }

        public int CurrId
        {
            get { return this.MyTransientDHO.CurrId; }
            set { this.MyTransientDHO.CurrId = value; }
        }
        #endregion

        #region Convenience Accessor Methods
        /// <summary>
        /// Convenience accessor for instance of ProjectDetAmountDHO used by TransientEntity.
        /// </summary>
        public ProjectDetAmountDHO MyTransientDHO
        {
            // Returns null if TransientDHO holds another type, making the mapped properties throw.
            get { return this.TransientDHO as ProjectDetAmountDHO; }
        }
        #endregion
    }

    public class ProjectDetAmountList : TransientEntityList<ProjectDetAmount>
    {
        /// <summary>
        /// Calls the LINQ class method to filter and load all instances of
        /// ProjectDetAmount in the LINQ entity database context. Classification
        /// filter criteria passed as values in a IBasicList collection are 
        /// applied to filter selected data. All classification filter criteria
        /// are joined using logical OR.
        /// </summary>
        /// <param name="yearIndex">Fiscal year index: 1000 for current year, 1001 for prior year</param>
        /// <param name="projectId">Project internal database identifier.</param>
        /// <param name="start">Starting date of range to filter data.</param>
        /// <param name="end">Ending date of range to filter data.</param>
        /// <param name="acctIDs">List of account IDs to filter by.</param>
        /// <param name="incCorrections">Bool property to filter out or include correcting/transfer journal entries.</param>
        /// <param name="reversalJourType">Integer value of REVERSAL_JOUR type.</param>
        /// <param name="reversedJourType">Integer value of REVERSED_JOUR type.</param>
        /// <param name="adjustJourType">Integer value of ADJUST_JOUR type.</param>
        /// <param name="filterCriteria">Classification filter criteria expressed as a collection of ObjectDataType values.</param>
        public void LoadDept
        ( 
            int yearIndex, int projectId, DateTime? start, DateTime? end, System.Collections.IList acctIDs,
            bool incCorrections, int reversalJourType, int reversedJourType, int adjustJourType,
            IBasicList filterCriteria 
        )
        {
            // A new data-layer object is made for each call; the shared global operation supplies
            // the connection.
            ProjectDetAmountDLO prjDetAmountDLO = new ProjectDetAmountDLO();
            // Rows are appended through TransformDHOList, which wraps each DHO in a
            // ProjectDetAmount.
            TransformDHOList
            (prjDetAmountDLO.LoadDept( ConnectionManager.Instance.GlobalOperation, yearIndex, projectId, start, end, 
                                       acctIDs, incCorrections, reversalJourType, reversedJourType, adjustJourType,
                                       filterCriteria) );
        }

		protected override ProjectDetAmount TransformDHO( Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho )
		{
            // The cast throws if the data layer returns a DHO of another type.
            ProjectDetAmountDHO prjDetAmountDHO = ( ProjectDetAmountDHO )dho;
            return new ProjectDetAmount( prjDetAmountDHO );
		}
    }
}
