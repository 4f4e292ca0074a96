/*
 * Row model for the report: it wraps one loaded ProjHoursByEmpRptData record and exposes its
 * fields by name through GetPropertyValue for the viewer columns. Hours sit in an indexed list
 * where slots 6 to 28 hold regular, two overtime and twenty lettered income amounts, and
 * TotalHours is their sum computed at construction. A record whose regular hours are NaN counts as
 * not hour-allocated: its hours stay zero and its Note shows an asterisk. AddSummaryData folds
 * another row with the same project and employee into this one, which the summary builder uses to
 * merge rows.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectHoursByEmployeeReport
{
    /// <summary>
    /// Report data model for each row
    /// </summary>
    [Serializable]
    public class ProjHoursByEmpReportData : IPropValLookup
    {
        private int m_nEmployeeId;
        private DateTime? m_dtDate;
        private bool m_bHourAllocated;
        private int m_nProjectId;
        private int m_nJourId;
        private double m_dExpense;
        private double m_dTotalHours;
        /// <summary>
        /// Sized by Initialize; indices below 6 are not written anywhere in this class.
        /// </summary>
        private List<double> m_hours = new List<double>();

        /// <summary>
        /// Also used by the summary builder as an empty accumulator, with every hour at zero and
        /// IsHourAllocated false.
        /// </summary>
        public ProjHoursByEmpReportData()
        {
            Initialize();
        }

        public ProjHoursByEmpReportData(ProjHoursByEmpRptData data):this()
        {
            EmployeeId = data.EmpId;
            Date = data.JourDate;
            ProjectId = data.ProjId;
            Expense = data.Expense;
            JourId = data.JourId;
            // NaN regular hours mark a record with no hour allocation; such a row keeps every slot
            // at zero, so TotalHours ends at 0.
            IsHourAllocated = !double.IsNaN(data.RegHrs);
            if (IsHourAllocated)
            {
                // Slots up to 28 must exist, so Initialize's list length must be at least 29,
                // which needs at least 23 system type settings; otherwise these assignments throw.
                HourList[6] = data.RegHrs;
                HourList[7] = data.OT1Hrs;
                HourList[8] = data.OT2Hrs;
                HourList[9] = data.IncAHrs;
                HourList[10] = data.IncBHrs;
                HourList[11] = data.IncCHrs;
                HourList[12] = data.IncDHrs;
                HourList[13] = data.IncEHrs;
                HourList[14] = data.IncFHrs;
                HourList[15] = data.IncGHrs;
                HourList[16] = data.IncHHrs;
                HourList[17] = data.IncIHrs;
                HourList[18] = data.IncJHrs;
                HourList[19] = data.IncKHrs;
                HourList[20] = data.IncLHrs;
                HourList[21] = data.IncMHrs;
                HourList[22] = data.IncNHrs;
                HourList[23] = data.IncOHrs;
                HourList[24] = data.IncPHrs;
                HourList[25] = data.IncQHrs;
                HourList[26] = data.IncRHrs;
                HourList[27] = data.IncSHrs;
                HourList[28] = data.IncTHrs;
            }
            TotalHours = CalculateTotalHours();
        }

        #region Properties
        public int EmployeeId
        {
            get { return m_nEmployeeId; }
            set { m_nEmployeeId = value; }
        }

        /// <summary>
        /// Looked up from the ID on every read rather than stored.
        /// </summary>
        public string EmployeeName
        {
            get { return ReportPayrollUtil.GetEmployeeName(EmployeeId); }
        }

        public DateTime? Date
        {
            get { return m_dtDate; }
            set { m_dtDate = value; }
        }

        public bool IsHourAllocated
        {
            get { return m_bHourAllocated; }
            set { m_bHourAllocated = value; }
        }

        /// <summary>
        /// The asterisk flags rows without hour allocation; the summary report shows it in its Note
        /// column.
        /// </summary>
        public string Note
        {
            get 
            { 
                if (!IsHourAllocated)
                    return "*";
                else
                    return String.Empty;
            }
        }

        public int ProjectId
        {
            get { return m_nProjectId; }
            set { m_nProjectId = value; }
        }

        public string ProjectName
        {
            get { return ReportProjectUtil.GetProjectName(ProjectId); }
        }

        public int JourId
        {
            get { return m_nJourId; }
            set { m_nJourId = value; }
        }

        public double Expense
        {
            get { return m_dExpense; }
            set { m_dExpense = value; }
        }

        public double TotalHours
        {
            get { return m_dTotalHours; }
            set { m_dTotalHours = value; }
        }

        public List<double> HourList
        {
            get { return m_hours; }
        }
        #endregion


        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "EmployeeId":
                    return EmployeeId;
                case "EmployeeName":
                    return EmployeeName;
                case "Date":
                    return Date;
                case "IsHourAllocated":
                    return IsHourAllocated;
                case "Note":
                    return Note;
                case "ProjectId":
                    return ProjectId;
                case "ProjectName":
                    return ProjectName;
                case "JourId":
                    return JourId;
                case "Expense":
                    return Expense;
                case "TotalHours":
                    return TotalHours;
                case "HourList":
                    return HourList;
                default:
                    // Any name not listed above falls back to a reflection lookup.
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }

        }

        /// <summary>
        /// incType is used directly as a list index; the summary builder passes column IDs, so ID 6
        /// reads regular hours.
        /// </summary>
        public double GetIncomeHours(int incType)
        {
            return HourList[incType];
        }

        /// <summary>
        /// Sums only slots 6 to 28; for example, 7.5 in slot 6 and 1.5 in slot 7 with the rest zero
        /// gives 9.0.
        /// </summary>
        public double CalculateTotalHours()
        {
            double total = 0.0;
            for (int i = 6; i <= 28; ++i)
            {
                total += GetIncomeHours(i);
            }
            return total;
        }

        #region Sum Data
        public void AddSummaryData(ProjHoursByEmpReportData rptData)
        {
            // Null input, or a row from a different project or employee, is ignored without error.
            if (rptData == null || rptData.ProjectId != ProjectId || rptData.EmployeeId != EmployeeId)
            {
                return;
            }
            Expense += rptData.Expense;
            // TotalHours is added directly rather than recalculated, so it stays equal to the sum
            // of the merged slots.
            TotalHours += rptData.TotalHours;
            for (int i = 6; i <= 28; ++i)
            {
                HourList[i] += rptData.HourList[i];
            }

            // The flag is overwritten, not combined, so after merging it reflects the last row
            // added.
            IsHourAllocated = rptData.IsHourAllocated;
        }
        #endregion

        private void Initialize()
        {
            m_hours.Clear();
            // Length is six plus the number of income system type settings, read again on every
            // construction.
            int listSize = IncomePrlSettings.Instance.GetSystemTypeSettings().Count + 6; // List includes overtime and hours
            for (int i = 0; i < listSize; ++i)
            {
                m_hours.Add(0);
            }
        }
        
    }
}
