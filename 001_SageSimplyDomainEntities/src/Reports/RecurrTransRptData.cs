/*
 * Represents one row of the recurring transactions report and loads those rows. Each
 * RecurrTransRptData reads and writes an RecurrTransRptDataDHO through MyTransientDHO, adds a text
 * form of the frequency and an audit stamp, and answers report field lookups by name.
 * RecurrTransRptDataList.Load first turns each chosen recurring entry into a report SQL string
 * from the data service for its journal type, then passes those strings with the date and grouping
 * options to RecurrTransRptDataDLO and wraps each returned DHO.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Summary description for RecurrTransRptData.
    /// </summary>
    public class RecurrTransRptData : TransientEntity, IPropValLookup
    {
        /// <summary>
        /// Creates an empty DHO so the pass-through properties below have a backing object.
        /// </summary>
        public RecurrTransRptData()
        {
            RecurrTransRptDataDHO dho = new RecurrTransRptDataDHO();
            this.TransientDHO = dho;
        }
        /// <summary>
        /// Used by RecurrTransRptDataList.TransformDHO to wrap each loaded row.
        /// </summary>
        public RecurrTransRptData(RecurrTransRptDataDHO dho)
            : base(dho)
		{

		}
        public string RCType
        {
            get { return this.MyTransientDHO.RCType; }
            set { this.MyTransientDHO.RCType = value; }
        }
        public int JourNum
        {
            get { return this.MyTransientDHO.JourNum; }
            set { this.MyTransientDHO.JourNum = value; }
        }
        public int ID
        {
            get { return this.MyTransientDHO.lId; }
            set { this.MyTransientDHO.lId = value; }
        }
        public DateTime? NextDue
        {
            get { return this.MyTransientDHO.dtNextDue; }
            set { this.MyTransientDHO.dtNextDue = value; }
        }
        public DateTime? ASDate
        {
            get { return this.MyTransientDHO.dtASDate; }
            set { this.MyTransientDHO.dtASDate = value; }
        }
        public DateTime? ASTime
        {
            get { return this.MyTransientDHO.tmASTime; }
            set { this.MyTransientDHO.tmASTime = value; }
        }
        public string RCName
        {
            get { return this.MyTransientDHO.sRCName; }
            set { this.MyTransientDHO.sRCName = value; }
        }
        public DateTime? LastPost
        {
            get { return this.MyTransientDHO.dtLastPost; }
            set { this.MyTransientDHO.dtLastPost = value; }
        }
        public bool EndMonth
        {
            get { return this.MyTransientDHO.bEndMonth; }
            set { this.MyTransientDHO.bEndMonth = value; }
        }
        public short Frequency
        {
            get { return this.MyTransientDHO.nFrequency; }
            set { this.MyTransientDHO.nFrequency = value; }
        }
        /// <summary>
        /// Casts the stored short straight to RC_FREQUENCY_TYPES with no range check, then asks
        /// RcFrequency for the display text. It is recomputed on every read.
        /// </summary>
        public string FrequencyString
        {
            get
            {
                return RcFrequency.Create((RC_FREQUENCY_TYPES)Frequency).GetFrequencyString();
            }
        }
        /// <summary>
        /// Returns null if TransientDHO is not a RecurrTransRptDataDHO, and every property then
        /// throws.
        /// </summary>
        public RecurrTransRptDataDHO MyTransientDHO
		{
            get { return this.TransientDHO as RecurrTransRptDataDHO; }
		}
        /// <summary>
        /// Matches exact, case-sensitive names. Being virtual, a derived report row can extend the
        /// list of names.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "RCType": return RCType;
                case "JourNum": return JourNum;
                case "ID": return ID;
                case "NextDue": return NextDue;
                case "ASDate": return ASDate;
                case "ASTime": return ASTime;
                case "RCName": return RCName;
                case "LastPost": return LastPost;
                case "EndMonth": return EndMonth;
                case "Frequency": return Frequency;
                case "FrequencyString": return FrequencyString;

                // Any name not listed goes to
                // PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert with this entity
                // and the name.
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        /// <summary>
        /// Combines the date and time properties with user and organisation ids that are read
        /// directly from the DHO, since they have no property here.
        /// </summary>
        public AuditStamp GetAuditStamp()
        {
            return new AuditStamp(ASDate, ASTime, MyTransientDHO.sASUserId, MyTransientDHO.sASOrgId);
        }
    }

	/// <summary>
	/// Summary description for RecurrTransRptDataList.
	/// </summary>
	public class RecurrTransRptDataList : TransientEntityList<RecurrTransRptData>
	{
        /// <summary>
        /// The items in coll select which recurring entries to report. The remaining options and
        /// the sort and filter criteria go unchanged to the data layer.
        /// </summary>
        public void Load(IBasicList coll, bool limitDate, DateTime? dueDate, bool inclRand, bool groupByTrans,
                        int randRcFreqType, DateTime? endDate, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // create the SQL WHERE statement for the list
            IBasicList whereList = new BasicList<string>();
            // Each element must be an IRcListItem or the foreach cast throws. An empty coll gives
            // an empty where list.
            foreach (IRcListItem iter in coll)
            {
                // A new data service is created for each item from its JournalType, so items of
                // different journal types each get their own SQL form. The strings are added in
                // coll order.
                IRcEntryData dataService = RcEntryDataService.Create(iter.JournalType);
                whereList.Add(dataService.GetReportSQLString(iter));
            }

            // Runs on the shared global operation, and the rows come back as DHOs for
            // TransformDHOList.
            var dataList = new RecurrTransRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation,
            whereList, limitDate, dueDate, inclRand, groupByTrans, randRcFreqType, endDate, sortCriteria, filterCriteria);
            TransformDHOList(dataList);
        }

        public override object Clone()
        {
            RecurrTransRptDataList list = new RecurrTransRptDataList();
            this.CopyTo(list);
            return list;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other DHO type.
        /// </summary>
        protected override RecurrTransRptData TransformDHO(TransientDHO dho)
        {
            RecurrTransRptDataDHO tdho = (RecurrTransRptDataDHO)dho;
            return new RecurrTransRptData(tdho);
        }
	}

}
